/*
 * Drives a fixed-size start window through nested choice pages: a top page of modes (Learn,
 * Compete, ICooL, Assessment), an age-group page, a paged library of map packs for Learn only,
 * then a list of map configs, and finally an optional programming-language page. Button images are
 * sliced from per-platform, per-language sprite sheets into shared static holders. They are bound
 * to PictureBoxes through PicBoxCtrl tags, which pick normal, hover, locked or disabled art.
 * Compete, ICooL and Assessment skip the library and go straight from the age group to a
 * preselected config, which they confirm at once. Confirming unpacks the chosen map into the
 * System folder, publishes its field data, saves the default choice and closes with OK; any other
 * close ends the process. A worker thread started on Load fetches notices from a message server
 * and merges them with a cached list for the message button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CS.NorleFen.Lib.CFG2018;
using CS.NorleFen.Lib;
using CS.Base.Doc;
using CBase;
using BRASAREL;
using CS.Core;
using static CS.Base.Doc.GP_SYS;

namespace CS.NorleFen
{
    public partial class MapSelectForm : Form
    {
        #region Var

        /// <summary>
        /// Win32 imports: ReleaseCapture and SendMessage let a click on the client area start a
        /// window drag, and GetDeviceCaps reads the screen resolution for ResetLocation.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(System.IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(System.IntPtr hdc, int nIndex);

        /// <summary>
        /// Message and hit-test codes sent together so that Windows treats a mouse-down as a press
        /// on the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// Indices passed to GetDeviceCaps: VERTRES gives the logical (scaled) screen height,
        /// DESKTOPVERTRES the physical one.
        /// </summary>
        public enum DeviceCap
        {
            VERTRES = 10,
            DESKTOPVERTRES = 117
        }

        /// <summary>
        /// Attached in the constructor. A left press on the form's own surface releases the capture
        /// and fakes a caption press, so the user can drag the window as if by its title bar.
        /// Presses on child controls do not reach this handler.
        /// </summary>
        private void ScoreBoardForm_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Notices behind the message button. Init_MSG fills this list on a worker thread, and the
        /// UI thread reads it. bHasNewMSG selects the new-message art.
        /// </summary>
        List<MSG_Item> MSGs = null;
        bool bHasNewMSG = false;
        /// <summary>
        /// One notice. A server record gives ID, Title, Web and Time in that order. bViewed
        /// survives a refresh because merging updates only the other fields.
        /// </summary>
        public class MSG_Item
        {
            public string ID;
            public int Time;
            public string Web = "";
            public string Title = "";
            public bool bViewed = false;
        }
        /// <summary>
        /// Raises bHasNewMSG when any notice meant for the current help language is unread. IDs
        /// containing EN count only while iLanHelp is 0, and IDs containing CN only while it is
        /// Chinese; other IDs always count. The flag is only raised here; it is cleared only when
        /// the list is null.
        /// </summary>
        void UpdateMSGStaus()
        {
            if (MSGs == null)
            {
                bHasNewMSG = false;
                return;
            }

            foreach (MSG_Item mi in MSGs)
            {
                if (mi == null) continue;
                if (mi.ID.Contains("EN") && LanHelp.iLanHelp != 0) continue;
                if (mi.ID.Contains("CN") && LanHelp.iLanHelp != LanguageID.Chinese) continue;
                if (mi.bViewed == false)
                {
                    bHasNewMSG = true;
			        break;
                }
            }
        }
        public delegate void MsgDelegate();
        /// <summary>
        /// Called from the worker thread that runs Init_MSG, so it first re-enters itself on the UI
        /// thread through Invoke before touching controls. There it recomputes the unread flag,
        /// enables the message button and repaints its icon through the MouseLeave handler, which
        /// ignores its arguments. Failures, such as an Invoke after the form is gone, are logged
        /// and swallowed.
        /// </summary>
        private void StartMSG()
        {
            try
            {
                if(this.InvokeRequired)
                {
                    this.Invoke(new MsgDelegate(StartMSG));
                }
                else
                { 
                    UpdateMSGStaus();
                    bt_Message.Enabled = true;
                    bt_Message_MouseLeave(null, null);
                }
            }
            catch (Exception e)
            {
                Archive.Log(e.Message);
            }
        }

        /// <summary>
        /// Runs on the thread started in MapSelectForm_Load. It reads the cached notices from
        /// User\MSG.DAT and fetches the server list for the current help language. It merges the
        /// two by ID, drops old notices and finally calls StartMSG. Any exception, including a
        /// timeout or a malformed record, is logged, and StartMSG still runs with whatever list
        /// exists at that moment.
        /// </summary>
        private void Init_MSG()
        {
            string err = "";
            // Starts empty so that, without a cache file, merging just appends the server items.
            // If Load_XMLObj yields null, the merge loop adopts the server list instead.
            MSGs = new List<MSG_Item>();
            List<MSG_Item> mixMSG = new List<MSG_Item>();

            try
            {
                string MGF = CSF.Get(CSFolder.User) + "MSG.DAT";
                if(System.IO.File.Exists(MGF)) MSGs = (List<MSG_Item>)Archive.Load_XMLObj(MGF, MSGs.GetType());

                string Url = "http://www.alreren.com/api/index/getMSG?lan=";
                // The setting User\MSG.URL, when present, names the message server instead.
                string fnUrl = CSF.Get(CSFolder.User) + "MSG.URL";
                if(System.IO.File.Exists(fnUrl)) Url = System.IO.File.ReadAllText(fnUrl).Trim();
                // The language code and a platform parameter are appended to whichever URL was
                // chosen, so a URL read from MSG.URL must end just where the lan value begins.
                if(LanHelp.iLanHelp == LanguageID.Chinese) Url += "CN&platform=GP"; else Url += "EN&platform=GP";

                string msg = "";

                // Clearing Proxy keeps the request off the system default proxy. The 16000 ms
                // timeout bounds how long this worker thread waits before the catch path enables
                // the button.
                System.Net.HttpWebRequest myReq = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(Url);
                myReq.Proxy = null;
                myReq.Timeout = 16000;
                System.Net.HttpWebResponse HttpWResp = (System.Net.HttpWebResponse)myReq.GetResponse();
                System.IO.StreamReader myStreamReader = new System.IO.StreamReader(HttpWResp.GetResponseStream(), System.Text.Encoding.GetEncoding("utf-8"));
                msg = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                HttpWResp.Close();

                // The reply is a run of records separated by "||", each holding fields separated
                // by "|". For example, "A7|Hello|page|123" gives ID A7, Title Hello, Web page and
                // Time 123. Empty records between separators are dropped.
                string[] spS = { "||" };
                string[] viaL = msg.Split(spS, StringSplitOptions.RemoveEmptyEntries);
                if(viaL == null) return;

                spS = new string[] { "|" };
                foreach(string oneL in viaL)
                {
                    string[] oneI = oneL.Split(spS, StringSplitOptions.RemoveEmptyEntries);
                    // Records without exactly four non-empty fields are skipped. A non-numeric
                    // fourth field makes Convert.ToInt32 throw, which abandons the rest of the
                    // merge through the catch block.
                    if(oneI.Length != 4) continue;
                    MSG_Item in_oneI = new MSG_Item();
                    in_oneI.ID = oneI[0];
                    in_oneI.Title = oneI[1];
                    in_oneI.Web = oneI[2];
                    in_oneI.Time = Convert.ToInt32(oneI[3]);
                    in_oneI.bViewed = false;
                    mixMSG.Add(in_oneI);
                }

                // Merges by ID. A known ID gets its title, time and link refreshed but keeps its
                // bViewed flag, and an unknown ID is appended. Cached entries with a null ID are
                // ignored when matching.
                foreach(MSG_Item ixI in mixMSG)
                {
                    bool bIDInList = false;

                    // Reached only when the cache file deserialized to null: the server list
                    // becomes the whole list and merging stops.
                    if(MSGs == null)
                    {
                        MSGs = mixMSG;
                        break;
                    }

                    foreach (MSG_Item msgI in MSGs)
                    {
                        if(msgI == null || msgI.ID == null) continue;
                        if(msgI.ID.Equals(ixI.ID))
                        {
                            msgI.Title = ixI.Title;
                            msgI.Time = ixI.Time;
                            msgI.Web = ixI.Web;
                            bIDInList = true;
                            break;
                        }
                    }
                    if(bIDInList) continue;

                    MSGs.Add(ixI);
                }

                // With no cached items and no server items, the method returns here before
                // StartMSG, so the message button keeps its disabled designer state.
                if(MSGs == null || MSGs.Count == 0) return;

                // Today as a number of the form year*10000 + month*100 + day, so the 5th of March
                // of year Y reads Y0305.
                int curD = DateTime.Now.Year*10000 + DateTime.Now.Month*100 + DateTime.Now.Day;

                List<MSG_Item> msgL2 = new List<MSG_Item>();
                foreach(MSG_Item msgI in MSGs)
                {
                    // Marks notices whose Time is more than 10000 below today's number. With Time
                    // in the same form, that means older than one calendar year: on Y0305,
                    // (Y-1)0305 (difference 10000) is kept and (Y-1)0304 (difference 10001) is
                    // dropped.
                    if(curD - msgI.Time > 10000)
                        msgL2.Add(msgI);
                }

                // Removal happens in a second pass because changing MSGs inside its own foreach
                // would throw.
                foreach(MSG_Item msgI in msgL2) MSGs.Remove(msgI);

                UpdateMSGStaus();
                StartMSG();
            }
            catch (Exception e)
            {
                err = e.Message;
                Archive.Log(err);

                StartMSG();
            }
        }
        /// <summary>
        /// Opens the notice dialog modally. TopMost is dropped first so the dialog is not hidden
        /// behind this always-on-top window. It is restored afterwards only when the dialog's
        /// bShowMSG is false. The unread flag is then recomputed from MSGs and the icon repainted.
        /// </summary>
        private void bt_Message_Click(object sender, EventArgs e)
        {
            if(MSGs == null) return;

            TopMost = false;

            MsgForm mf = new MsgForm(MSGs);
            mf.ShowDialog();
            if(mf.bShowMSG == false) TopMost = true;

            UpdateMSGStaus();
            bt_Message_MouseLeave(null, null);
        }
        /// <summary>
        /// Hover and leave art for the message button depend only on bHasNewMSG: the SMS images
        /// when an unread notice exists, the NoSMS images otherwise.
        /// </summary>
        private void bt_Message_MouseHover(object sender, EventArgs e)
        {
            if (bHasNewMSG)
                bt_Message.BackgroundImage = Properties.Resources.Message_SMS_HL;
            else
                bt_Message.BackgroundImage = Properties.Resources.Message_NoSMS_HL;
        }
        private void bt_Message_MouseLeave(object sender, EventArgs e)
        {
            if(bHasNewMSG)
                bt_Message.BackgroundImage = Properties.Resources.Message_SMS;
            else
                bt_Message.BackgroundImage = Properties.Resources.Message_NoSMS;
        }


        private void InitMapCfgs(List<DraneBexConfig> ccgs)
        {
        }

        /// <summary>
        /// Hides the map list and every control tracked in Bt_Ctls, PB_Platforms and PB_Packs, but
        /// leaves the title, message and quit buttons alone. Each page loader calls it and then
        /// shows only its own controls. The arrays are built in MapSelectForm_Load, so this must
        /// not run before Load.
        /// </summary>
        private void DisableAll()
        {
            listBox_Map.Visible = false;
            foreach (Button bt in Bt_Ctls) bt.Visible = false;
            foreach (PictureBox pb in PB_Platforms) pb.Visible = false;
            foreach (PictureBox pb in PB_Packs) pb.Visible = false;
        }

        /// <summary>
        /// The full config list last loaded from a CFL file, including configs of other MapIDs that
        /// were not shown. SaveMapLib writes this whole list back, so the other configs are kept.
        /// </summary>
        List<DraneBexConfig> incfgs = null;

        /// <summary>
        /// Owning simulator window, stopped in FormClosing when the form closes without OK.
        /// </summary>
        DRANEBEXSimForm dranebexSimForm = null;
        public bool bReInit = false;
        /// <summary>
        /// The config the list box currently selects, or null after an out-of-date pick;
        /// bt_Map_OK_Click acts on it.
        /// </summary>
        public DraneBexConfig curMapCfg = null;
        /// <summary>
        /// Summary of the confirmed choice (app, display name, file name), set when OK is pressed.
        /// </summary>
        public static string curMapInfo = "";

        /// <summary>
        /// Deadline of the last config whose date was checked; both list loaders and the selection
        /// handler set it.
        /// </summary>
        public static DateTime MapDateTime = DateTime.Now;

        /// <summary>
        /// Mode chosen on the top page. Assessment has no value of its own: it uses ICooL together
        /// with CSF.bAssessment.
        /// </summary>
        private enum GUI_Lev0 { Learn = 0, Compete = 1, ICooL = 2};
        private GUI_Lev0 iLearnComputeExp = GUI_Lev0.Learn;

        /// <summary>
        /// App chosen on the age-group page. It starts as -1, which ButtonBMPs.Init treats as
        /// GP_FS. It indexes the platform array, so it must hold a real app before a pack page or
        /// the compete path loads.
        /// </summary>
        GP_AppID SelectedApp = (GP_AppID)(-1);

        /// <summary>
        /// Platform and pack in use. curMapLib is set only by pack clicks, so it stays null on the
        /// Compete, ICooL and Assessment paths.
        /// </summary>
        GP_Platform curPlatform = null;
        GP_Map curMapLib = null;

        /// <summary>
        /// Button images cut from one sprite sheet for one language and platform. Five instances
        /// exist (normal, highlighted, their locked variants and disabled), and each page takes the
        /// same member from all five.
        /// </summary>
        private class OnePicBmps
        {
            /// <summary>
            /// Sixteen slots, but Init creates only the first 13; the rest stay null and are
            /// skipped while slicing.
            /// </summary>
            public Bitmap[] Packs = new Bitmap[16];

            #region Button Bitmaps

            public Bitmap Learn;
            public Bitmap Compete;
            public Bitmap ICooL;
            public Bitmap Assessment;
            public Bitmap CProg;
            public Bitmap PythonProg;
            
            public Bitmap Learn_L1;
            public Bitmap Learn_L2;
            public Bitmap Learn_L3;
            public Bitmap Compete_FS;
            public Bitmap Compete_U12;
            public Bitmap Compete_U19;

            #endregion

            /// <summary>
            /// Cuts the sheet into 280x46 cells. Each entry of srcP is the top-left corner of a
            /// cell, and the entry at the same position in dstBMP receives it, so the two arrays
            /// must stay aligned. For example, Compete comes from (0,46), Learn_L1 from (280,0),
            /// Compete_FS from (280,230) and Packs[0] from (560,0). A missing file returns early
            /// and keeps the images this instance already held.
            /// </summary>
            public void Init(string fn)
            {
                if (!System.IO.File.Exists(fn)) return;

                // The full path makes a relative name resolve against the current directory. The
                // sheet is disposed once all cells are copied.
                Bitmap bmp = new Bitmap(System.IO.Path.GetFullPath(fn));
                if (bmp == null) return;

                int w = 280;
                int h = 46;
                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(w, h));

                Learn = new Bitmap(w, h);
                Compete = new Bitmap(w, h);
                ICooL = new Bitmap(w, h);
                Assessment = new Bitmap(w, h);
                Compete_FS = new Bitmap(w, h);
                Compete_U12 = new Bitmap(w, h);
                Compete_U19 = new Bitmap(w, h);
                Learn_L1 = new Bitmap(w, h);
                Learn_L2 = new Bitmap(w, h);
                Learn_L3 = new Bitmap(w, h);
               
                // Only Packs[0] to Packs[12] get a canvas, matching the 13 pack boxes.
                for (int i = 0; i < 13; i++) Packs[i] = new Bitmap(w, h);

                // Column 0 holds the four top-page buttons. Column 1 holds the three Learn levels
                // in rows 0-2 and the three age-group buttons in rows 5-7. Columns 2 and 3 hold
                // pack buttons row by row: Packs[0]-Packs[7] in column 2 and Packs[8]-Packs[15] in
                // column 3.
                Point[] srcP = new Point[]{
                    new Point(0, 0),    new Point(0, h),    new Point(0, 2*h),  new Point(0, 3*h),
                    new Point(w, 0),    new Point(w, h),    new Point(w, 2*h),  new Point(w, 5*h),
                    new Point(w, 6*h),  new Point(w, 7*h),
                    new Point(2*w, 0),  new Point(2*w, h),  new Point(2*w, 2*h),new Point(2*w, 3*h),

                    new Point(2*w, 4*h),new Point(2*w, 5*h),new Point(2*w, 6*h),new Point(2*w, 7*h),
                    new Point(3*w, 0),new Point(3*w, h),new Point(3*w, 2*h),new Point(3*w, 3*h),
                    new Point(3*w, 4*h),new Point(3*w, 5*h),new Point(3*w, 6*h),new Point(3*w, 7*h),
                };

                Bitmap[] dstBMP = new Bitmap[] {
                    Learn, Compete, ICooL, Assessment, Learn_L1, Learn_L2, Learn_L3, Compete_FS, Compete_U12, Compete_U19,
                    Packs[0], Packs[1], Packs[2], Packs[3], Packs[4], Packs[5], Packs[6], Packs[7], Packs[8], Packs[9],
                    Packs[10], Packs[11], Packs[12], Packs[13], Packs[14], Packs[15],
                };

                Size dstSz = new Size(w, h);
                for(int i = 0; i < srcP.Length; ++i)
                {
                    // Skips the null Packs[13]-Packs[15], so the last three corners in srcP are
                    // never read.
                    if(dstBMP[i] == null) continue;

                    Graphics gp = Graphics.FromImage(dstBMP[i]);
                    // Copies the w by h block at the corner onto the whole canvas, one source
                    // pixel to one destination pixel.
                    gp.DrawImage(bmp, srcRect, srcP[i].X, srcP[i].Y, dstSz.Width, dstSz.Height, GraphicsUnit.Pixel);
                    gp.Dispose();
                }

                bmp.Dispose();
            }

            public void Init_ProgramLan_BMP(string fn, int line) 
            {     
                if (!System.IO.File.Exists(fn)) return;

                Bitmap bmp = new Bitmap(System.IO.Path.GetFullPath(fn));
                if (bmp == null) return;

                int w = 280;
                int h = 60;
                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(w, h));

                CProg = new Bitmap(w, h);
                PythonProg = new Bitmap(w, h);
                int lineH = line * h;  
                Point[] srcP = new Point[]{
                    new Point(0, lineH),    new Point(w, lineH),  
                };
                Bitmap[] dstBMP = new Bitmap[] {
                    CProg, PythonProg, 
                };

                Size dstSz = new Size(w, h);
                for(int i = 0; i < srcP.Length; ++i)
                {
                    if(dstBMP[i] == null) continue;

                    Graphics gp = Graphics.FromImage(dstBMP[i]);
                    gp.DrawImage(bmp, srcRect, srcP[i].X, srcP[i].Y, dstSz.Width, dstSz.Height, GraphicsUnit.Pixel);
                    gp.Dispose();
                }

                bmp.Dispose();
            }
        }

        /// <summary>
        /// Per-PictureBox state stored in its Tag. bAdded decides whether a platform button is
        /// enabled or shows the disabled image, and bRegged chooses between the normal and the
        /// locked images. map and platform carry what a click acts on.
        /// </summary>
        private class PicBoxCtrl
        {
            public Bitmap Normal;
            public Bitmap Hover;
            public Bitmap NormalLocked;
            public Bitmap HoverLocked;
            public Bitmap Disabled;

            public GP_Map map = null;
            public GP_Platform platform = null;

            public bool bRegged = false;
            public bool bAdded = false;

            /// <summary>
            /// Argument order is normal, hover, locked normal, locked hover, disabled. Callers pass
            /// the same member of the five ButtonBMPs holders in that order.
            /// </summary>
            public PicBoxCtrl(Bitmap nm, Bitmap hv, Bitmap nm_locked, Bitmap hv_locked, Bitmap grey) 
            {
                Normal = nm;
                Hover = hv;
                Disabled = grey;

                NormalLocked = nm_locked;
                HoverLocked = hv_locked;
            }
        }

        /// <summary>
        /// Static image holders shared by every MapSelectForm, so slices survive between openings
        /// until the next Init overwrites them.
        /// </summary>
        private static class ButtonBMPs
        {
            public static OnePicBmps NMBmp = new OnePicBmps();
            public static OnePicBmps HLBmp = new OnePicBmps();
            public static OnePicBmps NMBmp_Locked = new OnePicBmps();
            public static OnePicBmps HLBmp_Locked = new OnePicBmps();
            public static OnePicBmps DiabledBmp = new OnePicBmps();

            /// <summary>
            /// Reloads all five sheets for one app and the current display language from
            /// User\Platform\&lt;app&gt;\, then the programming-language sheet and the titles. -1
            /// becomes GP_FS, and the L1 apps reuse the art of their GP counterparts; for example,
            /// L1_U12 reads the GP_U12 folder. It is called again whenever the display language or
            /// the selected app changes, because the art depends on both.
            /// </summary>
            public static void Init(GP_AppID appID)
            {
                if((int)appID == -1) appID = GP_AppID.GP_FS;
                
                if(appID == GP_AppID.L1_FS) appID = GP_AppID.GP_FS;
                if(appID == GP_AppID.L1_U12) appID = GP_AppID.GP_U12;
                if(appID == GP_AppID.L1_U19) appID = GP_AppID.GP_U19;

                string fh = CSF.Get(CSFolder.User) + "Platform\\" + appID.ToString() + "\\";
                if(LanHelp.iLanShow == LanguageID.Chinese) 
                {
                    NMBmp.Init(fh + "CN_Normal.bmp");
                    HLBmp.Init(fh + "CN_HL.bmp");
                    NMBmp_Locked.Init(fh + "CN_Normal_Locked.bmp");
                    HLBmp_Locked.Init(fh + "CN_HL_Locked.bmp");
                    DiabledBmp.Init(fh + "CN_Disabled.bmp");
                }
                else 
                {
                    NMBmp.Init(fh + "EN_Normal.bmp");
                    HLBmp.Init(fh + "EN_HL.bmp");
                    NMBmp_Locked.Init(fh + "EN_Normal_Locked.bmp");
                    HLBmp_Locked.Init(fh + "EN_HL_Locked.bmp");
                    DiabledBmp.Init(fh + "EN_Disabled.bmp");
                }

                string fc = CSF.Get(CSFolder.User) + "Py\\Assessment_Code.bmp";
                NMBmp.Init_ProgramLan_BMP(fc, 1);
                HLBmp.Init_ProgramLan_BMP(fc, 0);
                NMBmp_Locked.Init_ProgramLan_BMP(fc, 1);
                HLBmp_Locked.Init_ProgramLan_BMP(fc, 0);
                DiabledBmp.Init_ProgramLan_BMP(fc, 0);

                // Titles are re-sliced here too, so they follow any language change.
                TitleBMPs.InitTeldenoBMPS();
            }
        }

        /// <summary>
        /// Title strips sliced from one sheet of 280x40 cells with a one-pixel border, so each
        /// slice is 278x38.
        /// </summary>
        private static class TitleBMPs
        {
            static private int w = 280;
            static private int h = 40;

            #region Title BMPs

            /// <summary>
            /// Top-level and mode titles, filled from column 0 of the sheet.
            /// </summary>
            public static Bitmap GPT = new Bitmap(w-2, h-2);
            public static Bitmap GPT_Learn = new Bitmap(w-2, h-2); 		
            public static Bitmap GPT_Compete = new Bitmap(w-2, h-2);			
            public static Bitmap GPT_iCooL = new Bitmap(w-2, h-2);			
            public static Bitmap GPT_Assessment = new Bitmap(w-2, h-2);			

            public static Bitmap GPT_Learn_L1 = new Bitmap(w-2, h-2);
            public static Bitmap GPT_Learn_L2 = new Bitmap(w-2, h-2);
            public static Bitmap GPT_Learn_L3 = new Bitmap(w-2, h-2);
            
            /// <summary>
            /// Per-pack titles for the three Learn levels, taken from columns 1, 2 and 3. Index i
            /// matches position i in GP_SYS.MapIDs_FS, MapIDs_U12 and MapIDs_U19.
            /// </summary>
            public static Bitmap[] GPT_Learn_L1_Pack = new Bitmap[13];
            public static Bitmap[] GPT_Learn_L2_Pack = new Bitmap[13];
            public static Bitmap[] GPT_Learn_L3_Pack = new Bitmap[13];

            /// <summary>
            /// Walks 13 rows of the sheet. Row i of column 0 goes to the i-th entry of dstBMP,
            /// where rows 8-12 are null and skipped. Row i of columns 1-3 goes to the Learn pack
            /// title arrays, whose bitmaps are created on first use and redrawn on later calls. For
            /// i = 2, GPT_Compete is copied from (1,81) and GPT_Learn_L2_Pack[2] from (561,81). A
            /// missing sheet returns early and leaves older titles in place.
            /// </summary>
            public static void InitTeldenoBMPS()
            {
                string fn2 = CSF.Get(CSFolder.User) + "Platform\\";

                if(LanHelp.iLanShow == LanguageID.Chinese) fn2 += "CN_Title.bmp"; else fn2 += "EN_Title.bmp";

                if(!System.IO.File.Exists(fn2)) return;

                Bitmap bmp = new Bitmap(System.IO.Path.GetFullPath(fn2));
                if(bmp == null) return;

                int w_adj = 278;
                int h_adj = 38;
                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(w_adj, h_adj));
                Bitmap[] dstBMP = new Bitmap[] {
                    GPT,                GPT_Learn,          GPT_Compete,    GPT_iCooL,  GPT_Assessment, GPT_Learn_L1,   
                    GPT_Learn_L2,       GPT_Learn_L3, null, null, null, null, null,
                };
                for (int i = 0; i < dstBMP.Length; i++)
                {
                    if(dstBMP[i] != null)
                    {
                        Graphics gp = Graphics.FromImage(dstBMP[i]);
                        gp.DrawImage(bmp, srcRect, 1, h*i+1, w_adj, h_adj, GraphicsUnit.Pixel);
                        gp.Dispose();
                    }

                    if (GPT_Learn_L1_Pack[i] == null) GPT_Learn_L1_Pack[i] = new Bitmap(w_adj, h_adj);
                    Graphics gp3 = Graphics.FromImage(GPT_Learn_L1_Pack[i]);
                    gp3.DrawImage(bmp, srcRect, w+1, h*i+1, w_adj, h_adj, GraphicsUnit.Pixel);
                    gp3.Dispose();

                    if (GPT_Learn_L2_Pack[i] == null) GPT_Learn_L2_Pack[i] = new Bitmap(w_adj, h_adj);
                    Graphics gp4 = Graphics.FromImage(GPT_Learn_L2_Pack[i]);
                    gp4.DrawImage(bmp, srcRect, 2*w+1, h*i+1, w_adj, h_adj, GraphicsUnit.Pixel);
                    gp4.Dispose();

                    if (GPT_Learn_L3_Pack[i] == null) GPT_Learn_L3_Pack[i] = new Bitmap(w_adj, h_adj);
                    Graphics gp5 = Graphics.FromImage(GPT_Learn_L3_Pack[i]);
                    gp5.DrawImage(bmp, srcRect, 3*w+1, h*i+1, w_adj, h_adj, GraphicsUnit.Pixel);
                    gp5.Dispose();
                }

                bmp.Dispose();
            }

            #endregion
        }

        /// Maps Lib 
        /// 
        List<PictureBox> MapLib_PBs = new List<PictureBox>();
        /// <summary>
        /// Current page of the pack library; each page shows three packs.
        /// </summary>
        int MapLib_curPage = 0;
        /// <summary>
        /// The 13 pack boxes in slot order. A map's slot is its position in the platform's MapID
        /// list (FindMapIndex).
        /// </summary>
        PictureBox[] PB_Packs = null;
        /// <summary>
        /// Top-page, age-group and programming-language boxes; all get platform hover handling in
        /// Load.
        /// </summary>
        PictureBox[] PB_Platforms = null;
        /// <summary>
        /// Buttons that DisableAll hides between pages.
        /// </summary>
        Button[] Bt_Ctls = null;
        /// <summary>
        /// All slots sit at x 163. PB_Bt_Locations gives four rows 58 pixels apart; the top page
        /// uses all four and the pack pages the first three. The 3Bts set spaces three age buttons
        /// 64 apart, and the 2Bts set spaces two buttons 100 apart.
        /// </summary>
        Point[] PB_Bt_Locations = new Point[]{new Point(163, 144), new Point(163, 202), new Point(163, 260),new Point(163, 318) };
        Point[] PB_Bt_Locations_3Bts = new Point[]{new Point(163, 155), new Point(163, 219), new Point(163, 283)};
        Point[] PB_Bt_Locations_2Bts = new Point[]{new Point(163, 166), new Point(163, 266)};

        /// <summary>
        /// CFL path passed to the last LoadMapListBox_EXP call; outside Learn mode bt_Map_OK_Click
        /// saves to it.
        /// </summary>
        string CFL_NAME_EXP = null;

        #endregion

        #region Event

        /// <summary>
        /// Keeps the simulator window so FormClosing can stop it, then attaches the drag handler.
        /// </summary>
        public MapSelectForm(DRANEBEXSimForm csrsForm)
        {
            this.dranebexSimForm = csrsForm;

            InitializeComponent();

            this.MouseDown += new MouseEventHandler(ScoreBoardForm_MouseDown);
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies only when the source exists and the target does not, so an existing target file
        /// is never replaced despite the overwrite flag.
        /// </summary>
        private void CopeFile(string source, string target)
        {
            if (!System.IO.File.Exists(source)) return;
            if (System.IO.File.Exists(target)) return;
            System.IO.File.Copy(source, target, true);
        }
        /// <summary>
        /// Copies only the top-level *.CFA and *.ENC files of Source_DIR. Each target path is made
        /// by replacing Source_DIR inside the file's full name, so Source_DIR must be written
        /// exactly as the file system reports it, with the same case and separators.
        /// </summary>
        private void CopyDirectory(string Source_DIR,  string Target_DIR)
        {
            System.IO.Directory.CreateDirectory(Target_DIR);

            System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(Source_DIR);
            System.IO.FileInfo[] fils = d.GetFiles("*.CFA");
            foreach (System.IO.FileInfo fi in fils)
            {
                string target = fi.FullName.Replace(Source_DIR, Target_DIR);
                CopeFile(fi.FullName, target);
            }

            fils = d.GetFiles("*.ENC");
            foreach (System.IO.FileInfo fi in fils)
            {
                string target = fi.FullName.Replace(Source_DIR, Target_DIR);
                CopeFile(fi.FullName, target);
            }
        }
        #endregion

        /// <summary>
        /// Chooses the image for a mode or age-group box from its PicBoxCtrl. A box that is not
        /// added shows the disabled image and is disabled. An added box shows hover or normal art,
        /// in the locked variant when not registered. Boxes without a PicBoxCtrl tag are left as
        /// they are.
        /// </summary>
        private void UpdatePB_Platform(PictureBox pb, bool bHover)
        {
            if (pb == null) return;
            PicBoxCtrl pbc = pb.Tag as PicBoxCtrl;
            if (pbc == null) return;

            if (pbc.bAdded)
            {
                if(bHover)
                {
                    if(pbc.bRegged)
                        pb.Image = pbc.Hover;
                    else 
                        pb.Image = pbc.HoverLocked;
                }
                else
                {
                    if(pbc.bRegged)
                        pb.Image = pbc.Normal;
                    else 
                        pb.Image = pbc.NormalLocked;
                }

                pb.Enabled = true;
            }
            else
            {
                pb.Image = pbc.Disabled;
                pb.Enabled = false;
            }

            pb.Invalidate();
        }
        /// <summary>
        /// Same choice for pack boxes, except that bAdded is ignored: only hover and registration
        /// pick the image.
        /// </summary>
        private void UpdatePB_Package(PictureBox pb, bool bHover)
        {
            if (pb == null) return;
            PicBoxCtrl pbc = pb.Tag as PicBoxCtrl;
            if (pbc == null) return;

            if (bHover)
            {
                if(pbc.bRegged)
                    pb.Image = pbc.Hover;
                else 
                    pb.Image = pbc.HoverLocked;
            }
            else
            {
                if(pbc.bRegged)
                    pb.Image = pbc.Normal;
                else 
                    pb.Image = pbc.NormalLocked;
            }

            pb.Invalidate();
        }
        /// <summary>
        /// Hover and leave handlers attached in Load. The pack pair ignores bAdded; the platform
        /// pair honours it.
        /// </summary>
        private void PicBox_MouseHover_Pack(object sender, EventArgs e)
        {
            UpdatePB_Package(sender as PictureBox, true);
        }
        private void PicBox_MouseLeave_Pack(object sender, EventArgs e)
        {
            UpdatePB_Package(sender as PictureBox, false);
        }
        private void PicBox_MouseHover_Platform(object sender, EventArgs e)
        {
            UpdatePB_Platform(sender as PictureBox, true);
        }
        private void PicBox_MouseLeave_Platform(object sender, EventArgs e)
        {
            UpdatePB_Platform(sender as PictureBox, false);
        }

        /// <summary>
        /// Fills the list with the configs of one MapID and preselects the one flagged default, or
        /// else the first. Returns a localized message if no config has that MapID or the chosen
        /// config is past its deadline, and null otherwise.
        /// </summary>
        private string LoadMapListBox_EXP(string MapID, string CFL_Name, LanguageID lanID)
        {
            // index stays 0 unless a config is flagged default; when several are flagged, the last
            // one wins.
            int index = 0;
            CFL_NAME_EXP = CFL_Name;
            listBox_Map.Items.Clear();
            List<DraneBexConfig> cfgs = LoadMapLib(CFL_Name, lanID); 
            if(cfgs != null)
            {
                if(cfgs.Count > 0)
                {
                    listBox_Map.Items.Clear();
                    foreach (DraneBexConfig config in cfgs)
                    {
                        if(config.MapID == null) continue;
                        if(!config.MapID.Equals(MapID)) continue;

                        config.Field.CheckStartPoints();

	                    listBox_Map.Items.Add(config);
                        if (config.bDeafault) index = listBox_Map.Items.Count - 1;
                    }
                }
                // When no config has this MapID, the list stays empty and an error text naming the
                // CFL file is returned for the caller to show.
                if(listBox_Map.Items.Count <= 0)
                    return LanHelp.Get("Error in loading " + CFL_Name + " - IF.", "无法加载文件" + CFL_Name + " - IF。");

                curMapCfg = (DraneBexConfig)listBox_Map.Items[index];

                // The deadline is the midnight that starts DL_Year/DL_Month/DL_Day, so a config
                // counts as expired from that midnight on. An impossible date makes the DateTime
                // constructor throw.
                DateTime dt = new DateTime(curMapCfg.DL_Year, curMapCfg.DL_Month, curMapCfg.DL_Day);
                MapDateTime = dt;
                // An expired preselection is both shown here and returned, and curMapCfg is left
                // null so OK does nothing.
                if(dt.Ticks < DateTime.Now.Ticks) 
                {
                    string ERR = GP_SYS.Get(curMapCfg.ToString() + " is OUT-OF-DATE", curMapCfg.ToString() + "已过期");
                    GP_SYS.Show(curMapCfg.ToString() + " is OUT-OF-DATE", curMapCfg.ToString() + "已过期");
                    listBox_Map.SelectedItem = null;
                    curMapCfg = null;
                    return ERR;
                }
                // Setting SelectedIndex raises listBox_Map_SelectedIndexChanged, which sets
                // curMapCfg again and repeats the deadline check.
                listBox_Map.SelectedIndex = index;

                if (listBox_Map.SelectedIndex > 0)
                    curMapCfg = (DraneBexConfig)listBox_Map.Items[listBox_Map.SelectedIndex];

                incfgs = cfgs;
            }
            else
                LanHelp.Show("Error in loading " + CFL_Name + ".", "无法加载文件" + CFL_Name + "。");

            // Even when the CFL could not be loaded, the list page is shown empty and null is
            // returned, so the caller receives no error text.
            DisableAll();

            listBox_Map.Visible = true;
            bt_Map_OK.Visible = true;
            bt_Back_OnContentPage.Visible = true;
            return null;
        }
        /// <summary>
        /// Finds the pack title for a Learn map: the MapID's position in the app's MapID list picks
        /// the same position in the matching title array. Apps other than the three GP ones give
        /// null, and the caller then keeps the current title.
        /// </summary>
        private Bitmap FindMapLib_BkBMmp(GP_AppID appID, string MapID)
        {
            Bitmap[] bmpL = null;

            string[] MapIDs = null;
            if (appID == GP_AppID.GP_FS) 
            {
                bmpL = TitleBMPs.GPT_Learn_L1_Pack;
                MapIDs = GP_SYS.MapIDs_FS;
            }
            else if(appID == GP_AppID.GP_U12)
            {
                bmpL = TitleBMPs.GPT_Learn_L2_Pack;
                MapIDs = GP_SYS.MapIDs_U12;
            }
            else if(appID == GP_AppID.GP_U19)
            {
                bmpL = TitleBMPs.GPT_Learn_L3_Pack;
                MapIDs = GP_SYS.MapIDs_U19;
            }
            else return null;

            for(int i = 0; i < bmpL.Length; ++i)
            {
                if(MapIDs[i].Equals(MapID) && i < bmpL.Length)
                    return bmpL[i];
            }
            return null;
        }

        /// <summary>
        /// Builds the map list for one pack. Unlike LoadMapListBox_EXP, it drops expired configs
        /// instead of rejecting the default. It preselects the last non-expired config flagged
        /// default, or else the first, and shows the list page with the pack's title. If every
        /// matching config is expired, it shows a message and returns with the previous page still
        /// visible.
        /// </summary>
        private void LoadMapListBox(GP_Map map)
        {
            if (map == null) return;

            List<DraneBexConfig> cfgs = LoadMapLib(map.CFL_Name, map.GetLanguage()); 

            if(cfgs != null)
            {
                int index = 0;
                if(cfgs.Count > 0)
                {
                    listBox_Map.Items.Clear();
                    foreach (DraneBexConfig config in cfgs)
                    {
                        if(config.MapID == null) continue;
                        if(!config.MapID.Equals(map.MapID)) continue;

                        config.Field.CheckStartPoints();

                        DateTime dt = new DateTime(config.DL_Year, config.DL_Month, config.DL_Day);
                        // MapDateTime ends up holding the deadline of the last matching config
                        // examined, expired or not.
                        MapDateTime = dt;
                        if(dt.Ticks < DateTime.Now.Ticks) continue;
	                    listBox_Map.Items.Add(config);
                        if (config.bDeafault) index = listBox_Map.Items.Count - 1;
                    }
                }

                if(listBox_Map.Items.Count <= 0)
                {
                    GP_SYS.Show("All maps in this package are out of date,please update it.", "该地图包下的所有地图已经过期，请更新地图包。");
                    return;
                }

                // Setting the index raises the selection handler, which also sets curMapCfg; the
                // assignment below repeats it.
                listBox_Map.SelectedIndex = index;
                if(listBox_Map.SelectedIndex >=0) curMapCfg = (DraneBexConfig)listBox_Map.Items[listBox_Map.SelectedIndex];

                incfgs = cfgs;
            }

            DisableAll();

            listBox_Map.Visible = true;
            bt_Map_OK.Visible = true;
            bt_Back_OnContentPage.Visible = true;

            // The pack title needs both the platform and the pack; without them the title is left
            // unchanged.
            if(curMapLib == null || curPlatform == null) return;

            Bitmap bk_bmp = FindMapLib_BkBMmp(curPlatform.AppID, curMapLib.MapID);
            if (bk_bmp != null) bt_MyTitle.BackgroundImage = bk_bmp;
        }

        /// <summary>
        /// Linear search of the platform's packs by MapID, returning the first match. A null
        /// platform or one without packs gives false here and null in GetMap.
        /// </summary>
        private bool HasMap(GP_Platform curPF, string mapID)
        {
            if(curPF == null) return false;
            if(curPF.Maps == null || curPF.Maps.Count == 0) return false;

            foreach(GP_Map map_i in curPF.Maps)
            {
                if(map_i.MapID.Equals(mapID)) return true;
            }
            return false;
        }
        private GP_Map GetMap(GP_Platform curPF, string mapID)
        {
            if(curPF == null) return null;
            if(curPF.Maps == null || curPF.Maps.Count == 0) return null;

            foreach(GP_Map map_i in curPF.Maps)
            {
                if(map_i.MapID.Equals(mapID)) return map_i;
            }
            return null;
        }

        /// <summary>
        /// Slot of a MapID in the app's fixed MapID list, used to pick both the pack box and its
        /// images. Unknown apps and unknown MapIDs return 0, so they land in the first slot.
        /// </summary>
        private int FindMapIndex(GP_AppID appID, string MapID)
        {
            string[] MapIDs = null;
            if(appID == GP_AppID.GP_FS) MapIDs = GP_SYS.MapIDs_FS;
            if(appID == GP_AppID.GP_U12) MapIDs = GP_SYS.MapIDs_U12;
            if(appID == GP_AppID.GP_U19) MapIDs = GP_SYS.MapIDs_U19;

            PictureBox[] pbs = PB_Packs;
            if (MapIDs == null) return 0;

            for(int i = 0; i < MapIDs.Length; ++i)
            {
                if(MapIDs[i].Equals(MapID)) return i;
            }
            return 0;
        }

        /// <summary>
        /// Shows one page of three pack boxes and clamps a page past the end to the last page. With
        /// 7 packs, page 5 gives start 15, which becomes page (7-1)/3 = 2 and start 6, showing only
        /// pack 6. The arrows are hidden for three packs or fewer. Otherwise Next is disabled once
        /// the page reaches the last three packs (6 &gt;= 7-3), and Previous when the page starts
        /// at 0.
        /// </summary>
        private void Load_GUILV3_MapLib_Fields(int page)
        {
            if (MapLib_PBs.Count <= 0) return;

            int startIdx = page * 3;
            if(startIdx >= MapLib_PBs.Count)
            {
                page = (MapLib_PBs.Count-1) / 3;
                startIdx = page * 3;
            }

            MapLib_curPage = page;

            // All boxes are hidden first so boxes from the previous page do not stay on screen.
            for(int i = 0; i < MapLib_PBs.Count; i++) MapLib_PBs[i].Visible = false;
            for(int i = 0; i < 3; i++)
            {
                int pIdx = startIdx + i;
                if(pIdx >= MapLib_PBs.Count) break;
                
                PictureBox pb = MapLib_PBs[pIdx];
                pb.Location = PB_Bt_Locations[i];
                pb.Visible = true;
                UpdatePB_Package(pb, false);
            }


            if(MapLib_PBs.Count <= 3)
            {
                bt_MapLib_Pre.Visible = false;
                bt_MapLib_Next.Visible = false;
            }
            else
            {
                bt_MapLib_Pre.Visible = true;
                bt_MapLib_Next.Visible = true;

                MapLib_curPage = startIdx/3;
                if(startIdx >= MapLib_PBs.Count-3)
                {
                    bt_MapLib_Next.Enabled = false;
                    bt_MapLib_Next.BackgroundImage = Properties.Resources.Arrow_Next_Disable;
                }
                else 
                {
                    bt_MapLib_Next.Enabled = true;
                    bt_MapLib_Next.BackgroundImage = Properties.Resources.Arrow_Next_Normal;
                }

                if(startIdx > 0)
                {
                    bt_MapLib_Pre.Enabled = true;
                    bt_MapLib_Pre.BackgroundImage = Properties.Resources.Arrow_Pre_Normal;
                }
                else 
                {
                    bt_MapLib_Pre.Enabled = false;
                    bt_MapLib_Pre.BackgroundImage = Properties.Resources.Arrow_Pre_Disable;
                }
            }
        }
        /// <summary>
        /// Picks the single map package opened directly outside Learn: KC* for Compete, KA* for
        /// ICooL with assessment and KI* otherwise. The suffix is 2, P or S for GP_FS, GP_U12 and
        /// GP_U19. For example, Compete with GP_U19 gives KCS; any other app keeps KC2.
        /// </summary>
        private string LoadOneMap_GetMapID()
        {
            string MapID = "KC2";
            if(iLearnComputeExp == GUI_Lev0.Compete)
            {
                if(SelectedApp == GP_AppID.GP_FS) MapID = "KC2";
                if(SelectedApp == GP_AppID.GP_U12) MapID = "KCP";
                if(SelectedApp == GP_AppID.GP_U19) MapID = "KCS";
            }
            else if(iLearnComputeExp == GUI_Lev0.ICooL && CSF.bAssessment)
            {
                if(SelectedApp == GP_AppID.GP_FS) MapID = "KA2";
                if(SelectedApp == GP_AppID.GP_U12) MapID = "KAP";
                if(SelectedApp == GP_AppID.GP_U19) MapID = "KAS";

            }
            else 
            {
                if(SelectedApp == GP_AppID.GP_FS) MapID = "KI2";
                if(SelectedApp == GP_AppID.GP_U12) MapID = "KIP";
                if(SelectedApp == GP_AppID.GP_U19) MapID = "KIS";
            }
            return MapID;
        }
        private void LoadOneMap_LoadAssessmentTask(string MID)
        {
        }
        /// <summary>
        /// Direct path for Compete, ICooL and Assessment. It forces English display and loads
        /// Maps\&lt;MapID&gt;\DEF.CFL filtered to that MapID. On success it presses OK itself, so
        /// the list never waits for a choice. In assessment mode the package's DEF.TSK task file is
        /// loaded first.
        /// </summary>
        private void Start_Compute()
        {
            LanHelp.iLanShow = LanguageID.English;

            string MapID = LoadOneMap_GetMapID();
            string es_menu_str = LoadMapListBox_EXP(MapID, MapID + "\\DEF.CFL", LanHelp.iLanShow);
            if (es_menu_str != null && es_menu_str.Length > 0)
            {
                MessageBox.Show(es_menu_str);
            }
            else
            {
                if(CSF.bAssessment)
                {
                    LoadOneMap_LoadAssessmentTask(MapID);
                    string fn = CSF.Get(CSFolder.Maps) + MapID + "\\DEF.TSK";
                    ICh_Task_Manager.LoadTask(fn);
                }
                bt_Map_OK_Click(bt_Map_OK, null);
            }
        }

        /// <summary>
        /// Entered after an age group is accepted; modes other than Learn leave at once through
        /// Start_Compute. Learn builds the pack library: each map of the platform gets its slot's
        /// box, wired to a PicBoxCtrl with that slot's pack images and registration state. The
        /// boxes are collected in platform order and page 0 is shown.
        /// </summary>
        private void Load_GUILV2_Buttons_MapLib()
        {
            // Platforms are indexed by the numeric app ID, so SelectedApp must be a real app here.
            // curPlatform is also what OK reports later.
            curPlatform = GP_SYS.GetSysInfo().platforms[(int)SelectedApp];

            if(iLearnComputeExp != GUI_Lev0.Learn)
            {
                Start_Compute();
                return;
            }
            
            if(curPlatform.Maps == null || curPlatform.Maps.Count < 1)
            {
                LanHelp.Show("No Maps in current plarform", "当前平台没有地图");
                return;
            }

            if(SelectedApp == GP_AppID.GP_FS) bt_MyTitle.BackgroundImage = TitleBMPs.GPT_Learn_L1;
            else if(SelectedApp == GP_AppID.GP_U12) bt_MyTitle.BackgroundImage = TitleBMPs.GPT_Learn_L2;
            else if(SelectedApp == GP_AppID.GP_U19) bt_MyTitle.BackgroundImage = TitleBMPs.GPT_Learn_L3;

            bool isRegged = false;
            MapLib_PBs.Clear();
            for(int i = 0; i < curPlatform.Maps.Count; ++i)
            {
                isRegged = false;
                // Registration here only chooses locked or unlocked art; locked packs stay
                // clickable and start registration when clicked.
                if (GP_SYS.GetPackageStatus(curPlatform.AppID, curPlatform.Maps[i].MapID) == GP_Status.Regged)
                    isRegged = true;
                int idx = FindMapIndex(curPlatform.AppID, curPlatform.Maps[i].MapID);
                PicBoxCtrl pbc = new PicBoxCtrl(
                    ButtonBMPs.NMBmp.Packs[idx],
                    ButtonBMPs.HLBmp.Packs[idx],
                    ButtonBMPs.NMBmp_Locked.Packs[idx],
                    ButtonBMPs.HLBmp_Locked.Packs[idx],
                    ButtonBMPs.DiabledBmp.Packs[idx]);

                pbc.bAdded = true;

                pbc.bRegged = isRegged;
                pbc.map = curPlatform.Maps[i];
                // Maps that resolve to the same slot share one box, and the later map's tag
                // replaces the earlier one.
                PictureBox pb = PB_Packs[idx];
                pb.Tag = pbc;

                UpdatePB_Package(pb, false);
                {
                    MapLib_PBs.Add(pb);
                }

            }

            {

                MapLib_curPage = 0;
                DisableAll();
                Load_GUILV3_MapLib_Fields(0);

                bt_Back_OnMapLibPage.Visible = true;
            }
        }

        /// <summary>
        /// Puts page boxes on their slots. In assessment mode the FS button is hidden, so U12 and
        /// U19 move to the two-button slots. The C and Python boxes always use the two-button
        /// slots.
        /// </summary>
        private void UpdateButtonPosition()
        {
            pB_Learn.Location = PB_Bt_Locations[0];
            pB_Compete.Location = PB_Bt_Locations[1];
            pB_ICooL.Location = PB_Bt_Locations[2];
            pB_Assessment.Location = PB_Bt_Locations[3];
            pB_FS.Location = PB_Bt_Locations_3Bts[0];
            pB_U12.Location = PB_Bt_Locations_3Bts[1];
            pB_U19.Location = PB_Bt_Locations_3Bts[2];

            if(CSF.bAssessment)
            {
                pB_U12.Location = PB_Bt_Locations_2Bts[0];
                pB_U19.Location = PB_Bt_Locations_2Bts[1];
            }

            pictureBox_C.Location = PB_Bt_Locations_2Bts[0];
            pictureBox_Python.Location = PB_Bt_Locations_2Bts[1];
        }

        /// <summary>
        /// Places the form vertically from the logical screen height and keeps its X. For a logical
        /// height of 1080 and a form height of 398: t1 = 345, y = (1080 - 398 - 40 - 345) / 2 =
        /// 148, and the new top is 345 + 74 = 419.
        /// </summary>
        private void ResetLocation()
        {
            Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
            IntPtr desktop = graphics.GetHdc();
            int LogicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCap.VERTRES);
            int PhysicalScreenHeight = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPVERTRES);
            float ScreenScalingFactor = (float)PhysicalScreenHeight / (float)LogicalScreenHeight;

            int t1 = (int)(LogicalScreenHeight*0.32f);

            int y = (LogicalScreenHeight - this.Height - 40 - t1)/2;
            
            t1 = t1 + y/2;
            this.Location = new Point(this.Location.X, t1);
        }

        /// <summary>
        /// Display language at load time, restored when leaving the age-group page after a mode
        /// forced another language.
        /// </summary>
        LanguageID SLanID;
        /// <summary>
        /// Wires the pages once. It starts the notice thread, fills the control arrays used by
        /// DisableAll and the pack pages, and attaches hover and click handlers. It resizes the
        /// boxes to the sprite cell size, overwriting the designer sizes: 280x46, or 280x60 for C
        /// and Python. Finally it places the boxes, loads the art and shows the top page.
        /// </summary>
        private void MapSelectForm_Load(object sender, EventArgs e)
        {
            pictureBox_C.Visible = false;
            pictureBox_Python.Visible = false;

            GP_SYS.bBrasarelExp = false;

            // Notices are fetched on a separate thread so the HTTP request, which may take up to
            // 16 s, does not block the window. Results come back through StartMSG.
            System.Threading.Thread thrd = new System.Threading.Thread(Init_MSG);
            thrd.Start();

            SLanID = LanHelp.iLanShow;
            Bt_Ctls =  new Button[]{
                bt_Map_OK, bt_MapLib_Pre, bt_MapLib_Next, 
                bt_Back_OnAgePage, bt_Back_OnContentPage, bt_Back_OnMapLibPage,
            };

            PB_Packs = new PictureBox[]{
                pB_Pack1, pB_Pack2, pB_Pack3, pB_Pack4, pB_Pack5, pB_Pack6, pB_Pack7, pB_Pack8, pB_Pack9, pB_Pack10, pB_Pack11, pB_Pack12, pB_Pack13,
            };

            PB_Platforms = new PictureBox[]{
               pB_Learn, pB_Compete, pB_ICooL, pB_Assessment, pB_FS, pB_U12, pB_U19, pictureBox_C, pictureBox_Python, 
            };
            foreach(PictureBox pb in PB_Platforms)
            {
                pb.MouseHover += PicBox_MouseHover_Platform;
                pb.MouseLeave += PicBox_MouseLeave_Platform;
                pb.Size = new System.Drawing.Size(280, 46);
            }
            foreach(PictureBox pb in PB_Packs)
            {
                pb.MouseHover += PicBox_MouseHover_Pack;
                pb.MouseLeave += PicBox_MouseLeave_Pack;

                // Every pack click goes through PicBox_Pack_Click, which forwards to the
                // registration variant while bInCompeteReg is set.
                pb.Click += PicBox_Pack_Click;
                
                pb.Size = new System.Drawing.Size(280, 46);
            }
            pictureBox_C.Size = new System.Drawing.Size(280, 60);
            pictureBox_Python.Size = new System.Drawing.Size(280, 60);

            UpdateButtonPosition();

            ButtonBMPs.Init(GP_AppID.GP_NONE);

            Load_GUILV0_Buttons();

            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Finds the names file for a CFL: DEFCN.enc for Chinese, falling back to DEF.enc, and
        /// DEF.enc otherwise. The .enc file is unzipped with the Archive key, and the matching DEF
        /// or DEFCN .txt in the same folder is returned. The result is null when the archive is
        /// missing, extraction fails, the text is absent or anything throws.
        /// </summary>
        private string GetMapNameTextFile(System.IO.FileInfo fi, CBase.LanguageID lan)
        {
            try
            {
                string fn1 = fi.Directory.FullName + "\\DEF.enc";
                if(lan == LanguageID.Chinese)
                {
                    fn1 = fi.Directory.FullName + "\\DEFCN.enc";
                    if(!System.IO.File.Exists(fn1))
                    {
                        if(System.IO.File.Exists(fi.Directory.FullName + "\\DEF.enc"))  fn1 = fi.Directory.FullName + "\\DEF.enc";
                    }
                }

                if (System.IO.File.Exists(fn1))
                {
                    if (!Archive.UnZipFile(fn1, Archive.GetMap()))
                        return null;
                }
                else
                    return null;

                string fn2 = fi.Directory.FullName + "\\DEF.txt";
                if(lan == LanguageID.Chinese)
                {
                    fn2 = fi.Directory.FullName + "\\DEFCN.txt";
                    if(!System.IO.File.Exists(fn2))
                    {
                        if(System.IO.File.Exists(fi.Directory.FullName + "\\DEF.txt")) fn2 = fi.Directory.FullName + "\\DEF.txt";
                    }
                }
                if (System.IO.File.Exists(fn2)) return fn2;

                return null;
            }
            catch(Exception ex)
            {
                Archive.Log(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Deserializes the config list from Maps\&lt;ML_File&gt; with the Archive key, then
        /// renames configs from the names file. Each line is split on ',' or ';'. Token 0 finds the
        /// first config whose FileName contains it, token 1 becomes its display and field name, and
        /// the rest name its bot views in order. The extracted text file is deleted afterwards; any
        /// exception is shown and yields null.
        /// </summary>
        private List<DraneBexConfig> LoadMapLib(string ML_File, CBase.LanguageID lan)
        {
            try
            {
                string fn = CSF.Get(CSFolder.Maps) + ML_File;

                if (!System.IO.File.Exists(fn))
                    return null;
        

                List<DraneBexConfig> cfgs = (List<DraneBexConfig>)Archive.LoadObj(fn, typeof(List<DraneBexConfig>), Archive.GetMap());// Load field

                System.IO.FileInfo fi = new System.IO.FileInfo(CSF.Get(CSFolder.Maps) + ML_File);
                string fnName = GetMapNameTextFile(fi, lan);
                // Without a names file, the configs keep their stored names.
                if(fnName == null) return cfgs;

                string[] names = System.IO.File.ReadAllLines(fnName);
                if(names == null || names.Length < 1) return cfgs;

                foreach(string name_oneLine in names)
                {
                    string[] spS = {",", ";"};
                    string[] nm = name_oneLine.Split(spS, StringSplitOptions.RemoveEmptyEntries);
                    if(nm == null || nm.Length < 2) continue;

                    DraneBexConfig cfg = null;
                    foreach(DraneBexConfig c in cfgs)
                    {
                        // This is a substring match: a short key such as A1 also matches A10, and
                        // the first config in list order wins.
                        if(c.FileName.Contains(nm[0]))
                        {
                            cfg = c;
                            break;
                        }
                    }
                    if (cfg == null)
                    {
                        MessageBox.Show(GP_SYS.Get("Please check the Map File:" + nm[0] + ".", "请检查地图名字文件" + nm[0] + "。"));
                        continue;
                    }

                    cfg.DisplayName = nm[1];
                    cfg.Field.Name = nm[1];

                    // Bot views are renamed only when the line has at least as many extra tokens
                    // as there are views. With "A1,Town,Car1,Car2", two views are renamed but
                    // three views are left untouched; the display name is set in both cases.
                    if(cfg.Field.BotAndViews == null || cfg.Field.BotAndViews.Count > (nm.Length-2)) continue;
                    
                    for(int i = 2; i < nm.Length && i-2 < cfg.Field.BotAndViews.Count; ++i)
                    {
                        cfg.Field.BotAndViews[i-2].Name = nm[i];
                    }
                }

                System.IO.File.Delete(fnName);

                return cfgs;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Marks the current config as the only default in the whole loaded list and writes that
        /// list back, so the next opening preselects it. The choice is also recorded per app:
        /// MapIDs EP2/P21, EPP/PP1 and EPS/PS1 go under the L1 apps, all others under the current
        /// platform's app. It needs incfgs and curMapCfg, and failures are shown rather than
        /// thrown.
        /// </summary>
        private void SaveMapLib(string ML_File)
        {
            try
            {
                
                string fn = CSF.Get(CSFolder.Maps) + ML_File;

                foreach (DraneBexConfig cfg in incfgs) 
                    cfg.bDeafault = false;

                curMapCfg.bDeafault = true;
                Archive.SaveObj(incfgs, typeof(List<DraneBexConfig>), fn, Archive.GetMap()) ;
                if(curPlatform != null && curMapCfg != null)
                {
                    if(curMapCfg.MapID == "EP2" || curMapCfg.MapID == "P21") GP_SYS.SaveDeafaultInfo(GP_AppID.L1_FS, curMapCfg.MapID);
                    else if (curMapCfg.MapID == "EPP" || curMapCfg.MapID == "PP1") GP_SYS.SaveDeafaultInfo(GP_AppID.L1_U12, curMapCfg.MapID);
                    else if (curMapCfg.MapID == "EPS" || curMapCfg.MapID == "PS1") GP_SYS.SaveDeafaultInfo(GP_AppID.L1_U19, curMapCfg.MapID);
                    else GP_SYS.SaveDeafaultInfo(curPlatform.AppID, curMapCfg.MapID);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Ctrl+V shows the version numbers. Ctrl+M adds the registration details of the current
        /// pack, or asks for a pack when none is chosen. KeyPreview is on, so these work whichever
        /// control has focus.
        /// </summary>
        private void MapSelectForm_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                GP_SYS.Show(
                        "ZalleRa Robot - Platform Version : " + CSF.CoreVersion + "\r\n" +
                        "ZalleRa Robot - Auto-Driving Challenge Version : " + GP_SYS.GPVersion + "\r\n\r\n",
                        "酷思倍机器人 -- 平台版本号 : " + CSF.CoreVersion + "\r\n" +
                        "酷思倍机器人 -- 智能驾驶挑战版本号 : " + GP_SYS.GPVersion + "\r\n\r\n"
                    );
            }
            if(e.Modifiers == Keys.Control && e.KeyCode == Keys.M)
            {
                if(curMapLib == null)
                    MessageBox.Show(GP_SYS.Get("Please select a content library", "请选择一个内容库"));
                else
                {
                    string msg = GP_SYS.Get(
                            "ZalleRa Robot - Platform Version : " + CSF.CoreVersion + "\r\n" +
                            "ZalleRa Robot - Auto-Driving Challenge Version : " + GP_SYS.GPVersion+ "\r\n\r\n",
                            "酷思倍机器人 -- 平台版本号 : " + CSF.CoreVersion + "\r\n" +
                        "酷思倍机器人 -- 智能驾驶挑战版本号 : " + GP_SYS.GPVersion + "\r\n\r\n"
                        );
                    msg += GP_SYS.GetRegInfo(curMapLib.MapID);
                    MessageBox.Show(msg);
                }
            }
        }

        #region Internal Functions

        #endregion

        /// <summary>
        /// Goes back from the pack library to the age-group page; in an instanced session it
        /// continues on to the top page.
        /// </summary>
        private void bt_Back_MapLibPage_Click(object sender, EventArgs e)
        {
            Load_GUILV1_Buttons_AgeGroup();

            if(GP_SYS.bIsGPInstanced)
            {
                bt_Back_AgePage_Click(null, null);
            }
        }

        /// <summary>
        /// Goes back from the map list. Learn returns to its pack library. Compete returns to the
        /// top page in an instanced session, or else to the age groups. ICooL, which Assessment
        /// also uses, returns to the top page.
        /// </summary>
        private void bt_Back_ContentPage_Click(object sender, EventArgs e)
        {
            if(iLearnComputeExp == GUI_Lev0.Learn)
                Load_GUILV2_Buttons_MapLib();
            else if(iLearnComputeExp == GUI_Lev0.Compete)
            {
                if(GP_SYS.bIsGPInstanced)
                    Load_GUILV0_Buttons();
                else 
                    Load_GUILV1_Buttons_AgeGroup();
            }
            else if(iLearnComputeExp == GUI_Lev0.ICooL)
                Load_GUILV0_Buttons();
        }

        /// <summary>
        /// Goes back to the top page. Modes force the display language, so the language saved at
        /// load is restored and the art reloaded when the two differ.
        /// </summary>
        private void bt_Back_AgePage_Click(object sender, EventArgs e)
        {
            if(SLanID != LanHelp.iLanShow)
            {
                LanHelp.iLanShow = SLanID;
                ButtonBMPs.Init(GP_AppID.GP_NONE);
            }

            Load_GUILV0_Buttons();
        }

        /// <summary>
        /// Shows the top page and resets assessment mode. Every top-page box and the C and Python
        /// boxes get a PicBoxCtrl that is added and registered, so they always show enabled,
        /// unlocked art. C and Python stay hidden until SetProgramLan shows them. Titles are
        /// re-sliced because the language may have changed.
        /// </summary>
        private void Load_GUILV0_Buttons()
        {
            CSF.bAssessment = false;
            
            PicBoxCtrl pbc;

            pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.Learn, ButtonBMPs.HLBmp.Learn,  ButtonBMPs.NMBmp_Locked.Learn, ButtonBMPs.HLBmp_Locked.Learn, ButtonBMPs.DiabledBmp.Learn);
            pbc.bRegged = true; pbc.bAdded = true;
            pB_Learn.Tag = pbc;
            UpdatePB_Platform(pB_Learn, false);

            pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.Compete, ButtonBMPs.HLBmp.Compete,  ButtonBMPs.NMBmp_Locked.Compete, ButtonBMPs.HLBmp_Locked.Compete, ButtonBMPs.DiabledBmp.Compete);
            pbc.bRegged = true; pbc.bAdded = true;
            pB_Compete.Tag = pbc;
            UpdatePB_Platform(pB_Compete, false);

            pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.ICooL, ButtonBMPs.HLBmp.ICooL,  ButtonBMPs.NMBmp_Locked.ICooL, ButtonBMPs.HLBmp_Locked.ICooL, ButtonBMPs.DiabledBmp.ICooL);
            pbc.bRegged = true; pbc.bAdded = true;
            pB_ICooL.Tag = pbc;
            UpdatePB_Platform(pB_ICooL, false);

            pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.Assessment, ButtonBMPs.HLBmp.Assessment,  ButtonBMPs.NMBmp_Locked.Assessment, ButtonBMPs.HLBmp_Locked.Assessment, ButtonBMPs.DiabledBmp.Assessment);
            pbc.bRegged = true; pbc.bAdded = true;
            pB_Assessment.Tag = pbc;
            UpdatePB_Platform(pB_Assessment, false);

            pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.CProg, ButtonBMPs.HLBmp.CProg,  ButtonBMPs.NMBmp_Locked.CProg, ButtonBMPs.HLBmp_Locked.CProg, ButtonBMPs.DiabledBmp.CProg);
            pbc.bRegged = true; pbc.bAdded = true;
            pictureBox_C.Tag = pbc;
            UpdatePB_Platform(pictureBox_C, false);

            pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.PythonProg, ButtonBMPs.HLBmp.PythonProg,  ButtonBMPs.NMBmp_Locked.PythonProg, ButtonBMPs.HLBmp_Locked.PythonProg, ButtonBMPs.DiabledBmp.PythonProg);
            pbc.bRegged = true; pbc.bAdded = true;
            pictureBox_Python.Tag = pbc;
            UpdatePB_Platform(pictureBox_Python, false);

            DisableAll();

            pB_Learn.Visible = true;
            pB_Compete.Visible = true;
            pB_ICooL.Visible = true;
            pB_Assessment.Visible = true;

            TitleBMPs.InitTeldenoBMPS();
            bt_MyTitle.BackgroundImage = TitleBMPs.GPT;
        }

        /// <summary>
        /// Fills an age-group button's platform and flags for the current mode. For added, Learn
        /// checks the app's learn package, Compete the compete MapID and ICooL the ICooL MapID. For
        /// registered, assessment checks the assessment MapID and Learn always counts. Other modes
        /// accept the learn package or, for Compete, the compete package. For example, Compete with
        /// GP_U12 gives added = KCP added and registered = learn package registered or KCP
        /// registered.
        /// </summary>
        private void GUILV1_Updated_pbc(ref PicBoxCtrl pbc, GP_AppID appID, string mapC, string mapI, string mapA)
        {
            pbc.platform = GP_SYS.GetSysInfo().platforms[(int)appID];
            pbc.bAdded = false;
            if(iLearnComputeExp == GUI_Lev0.Learn)
                pbc.bAdded = GP_SYS.IsLearnPackageAdded(appID);
            else if(iLearnComputeExp == GUI_Lev0.Compete) 
                pbc.bAdded = GP_SYS.IsPackageAdded(mapC);
            else if(iLearnComputeExp == GUI_Lev0.ICooL) 
                pbc.bAdded = GP_SYS.IsPackageAdded(mapI);
            else 
                pbc.bAdded = GP_SYS.IsPackageAdded(mapA);

            pbc.bRegged = true;

            if(CSF.bAssessment) 
                pbc.bRegged = GP_SYS.IsPackageRegged(mapA);
            else if(iLearnComputeExp == GUI_Lev0.Learn)
                pbc.bRegged = true;
            else
            {
                pbc.bRegged = GP_SYS.IsLearnPackageRegged(appID);
                if(!pbc.bRegged && iLearnComputeExp == GUI_Lev0.Compete)
                    pbc.bRegged = GP_SYS.IsPackageRegged(mapC);
            }
        }

        /// <summary>
        /// Shows the age-group page with the title for the mode. Learn uses the level art and the
        /// other modes use the age-group art. Each button's state comes from GUILV1_Updated_pbc
        /// with its three MapIDs. In assessment mode FS is hidden and disabled, and the other two
        /// buttons are repositioned.
        /// </summary>
        private void Load_GUILV1_Buttons_AgeGroup()
        {
            bt_MyTitle.BackgroundImage = TitleBMPs.GPT_Learn;
            if(iLearnComputeExp == GUI_Lev0.Compete) bt_MyTitle.BackgroundImage = TitleBMPs.GPT_Compete;
            if(iLearnComputeExp == GUI_Lev0.ICooL)  
                if(CSF.bAssessment) bt_MyTitle.BackgroundImage = TitleBMPs.GPT_Assessment;
                else bt_MyTitle.BackgroundImage = TitleBMPs.GPT_iCooL;

            PicBoxCtrl pbc = null;
            if(iLearnComputeExp == GUI_Lev0.Learn)
                pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.Learn_L1, ButtonBMPs.HLBmp.Learn_L1,  ButtonBMPs.NMBmp_Locked.Learn_L1, ButtonBMPs.HLBmp_Locked.Learn_L1, ButtonBMPs.DiabledBmp.Learn_L1);
            else
                pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.Compete_FS, ButtonBMPs.HLBmp.Compete_FS,  ButtonBMPs.NMBmp_Locked.Compete_FS, ButtonBMPs.HLBmp_Locked.Compete_FS, ButtonBMPs.DiabledBmp.Compete_FS);
            GUILV1_Updated_pbc(ref pbc, GP_AppID.GP_FS, "KC2", "KI2", "KA2");
            pB_FS.Tag = pbc;
            UpdatePB_Platform(pB_FS, false);

            if(iLearnComputeExp == GUI_Lev0.Learn)
                pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.Learn_L2, ButtonBMPs.HLBmp.Learn_L2,  ButtonBMPs.NMBmp_Locked.Learn_L2, ButtonBMPs.HLBmp_Locked.Learn_L2, ButtonBMPs.DiabledBmp.Learn_L2);
            else
                pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.Compete_U12, ButtonBMPs.HLBmp.Compete_U12,  ButtonBMPs.NMBmp_Locked.Compete_U12, ButtonBMPs.HLBmp_Locked.Compete_U12, ButtonBMPs.DiabledBmp.Compete_U12);
            GUILV1_Updated_pbc(ref pbc, GP_AppID.GP_U12, "KCP", "KIP", "KAP");
            pB_U12.Tag = pbc;
            UpdatePB_Platform(pB_U12, false);

            if(iLearnComputeExp == GUI_Lev0.Learn)
                pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.Learn_L3, ButtonBMPs.HLBmp.Learn_L3,  ButtonBMPs.NMBmp_Locked.Learn_L3, ButtonBMPs.HLBmp_Locked.Learn_L3, ButtonBMPs.DiabledBmp.Learn_L3);
            else
                pbc = new PicBoxCtrl(ButtonBMPs.NMBmp.Compete_U19, ButtonBMPs.HLBmp.Compete_U19,  ButtonBMPs.NMBmp_Locked.Compete_U19, ButtonBMPs.HLBmp_Locked.Compete_U19, ButtonBMPs.DiabledBmp.Compete_U19);
            GUILV1_Updated_pbc(ref pbc, GP_AppID.GP_U19, "KCS", "KIS", "KAS");
            pB_U19.Tag = pbc;
            UpdatePB_Platform(pB_U19, false);

            DisableAll();

            pB_U19.Visible = true;
            pB_U12.Visible = true;
            pB_FS.Visible = true;
            bt_Back_OnAgePage.Visible = true;

            if(CSF.bAssessment)
            {
                pB_FS.Visible = false;
                pB_FS.Enabled = false;
            }

            UpdateButtonPosition();
        }

        /// <summary>
        /// Learn displays the help language, reloading the art if the current display differs. In
        /// an instanced session the age group matching GP_Category is clicked automatically; those
        /// handlers do not use the sender passed.
        /// </summary>
        private void pB_Learn_Click(object sender, EventArgs e)
        {
            iLearnComputeExp = GUI_Lev0.Learn;
            if(LanHelp.iLanHelp != LanHelp.iLanShow)
            {
                LanHelp.iLanShow = LanHelp.iLanHelp;
                ButtonBMPs.Init(GP_AppID.GP_NONE);
            }

            Load_GUILV1_Buttons_AgeGroup();

            if(GP_SYS.bIsGPInstanced)
            {
                if(GP_SYS.GP_Category == GP_Cat.FS_Learn || GP_SYS.GP_Category == GP_Cat.FS_Compete)
                    pB_FS_Click(pB_FS, null);
                if(GP_SYS.GP_Category == GP_Cat.U12_Learn)
                    pB_U12_Click(pB_FS, null);
                if(GP_SYS.GP_Category == GP_Cat.U19_Learn)
                    pB_U19_Click(pB_FS, null);
            }
        }

        /// <summary>
        /// Compete always displays English. Otherwise it works like Learn, including the automatic
        /// age-group click in an instanced session.
        /// </summary>
        private void pB_Compete_Click(object sender, EventArgs e)
        {
            iLearnComputeExp = GUI_Lev0.Compete;
            if(LanHelp.iLanShow != LanguageID.English)
            {
                LanHelp.iLanShow = LanguageID.English;
                ButtonBMPs.Init(GP_AppID.GP_NONE);
            }

            Load_GUILV1_Buttons_AgeGroup();

            if(GP_SYS.bIsGPInstanced)
            {
            if(GP_SYS.GP_Category == GP_Cat.FS_Learn || GP_SYS.GP_Category == GP_Cat.FS_Compete)
                pB_FS_Click(pB_FS, null);
            if(GP_SYS.GP_Category == GP_Cat.U12_Learn)
                pB_U12_Click(pB_FS, null);
            if(GP_SYS.GP_Category == GP_Cat.U19_Learn)
                pB_U19_Click(pB_FS, null);
            }
        }

        /// <summary>
        /// ICooL also sets CSF.bICooL before the same English switch and age-group flow.
        /// </summary>
        private void pB_ICooL_Click(object sender, EventArgs e)
        {
            iLearnComputeExp = GUI_Lev0.ICooL;
            CSF.bICooL = true;
            
            if(LanHelp.iLanShow != LanguageID.English)
            {
                LanHelp.iLanShow = LanguageID.English;
                ButtonBMPs.Init(GP_AppID.GP_NONE);
            }

            Load_GUILV1_Buttons_AgeGroup();

            if(GP_SYS.bIsGPInstanced)
            {
            if(GP_SYS.GP_Category == GP_Cat.FS_Learn || GP_SYS.GP_Category == GP_Cat.FS_Compete)
                pB_FS_Click(pB_FS, null);
            if(GP_SYS.GP_Category == GP_Cat.U12_Learn)
                pB_U12_Click(pB_FS, null);
            if(GP_SYS.GP_Category == GP_Cat.U19_Learn)
                pB_U19_Click(pB_FS, null);
            }
        }
        
        /// <summary>
        /// Set when an age group is chosen without registration. While it is true, every pack click
        /// goes to PicBox_Pack_InCompeteReg_Click, which reads PbcInCompeteReg.
        /// </summary>
        bool bInCompeteReg = false;
        PicBoxCtrl PbcInCompeteReg = null;
        /// <summary>
        /// Only shows a prompt to register a package; the pack boxes keep handling clicks.
        /// </summary>
        private void Load_Compete_RegPage()
        {
            if(!bInCompeteReg) return;

            GP_SYS.Show("Register any T&L package to activate.", "注册任一教学包激活平台");
        }

        /// <summary>
        /// Checks the licence days for a standalone package. 15 days or more counts as registered.
        /// From 0 to 14 days it asks whether to renew, and No keeps it registered. A negative
        /// count, or Yes, runs registration, and a non-negative result counts as registered. For
        /// example, 7 days, Yes and a registration result of -1 give Added, and the caller stops.
        /// </summary>
        private GP_Status CheckAndRegIndependentMap(string MapID)
        {
            string t = MapID + " 8900";
            int d = Core.System.Get_CSC_DayInfo(t);
            if(d >= 15) return GP_Status.Regged;

            if(d >= 0)
            {
                if(MessageBox.Show(LanHelp.Get("Your package will expire in " + d.ToString() + "days.\r\n\r\nUpdate your license?", "你的地图包将在" + d.ToString() + "天内过期\r\n\r\n更新地图包注册？"),
                    LanHelp.Get("Update License?", "更新注册？"), MessageBoxButtons.YesNo) == DialogResult.No)
                    return GP_Status.Regged;
            }


            d = Core.System.Reg_CSC(t);
            if(d >= 0) return GP_Status.Regged;
            
            return GP_Status.Added;
        }

        /// <summary>
        /// Common handler for the three age buttons. It remembers the app, reloads that app's art,
        /// and needs the button's PicBoxCtrl with a platform. Assessment must pass the assessment
        /// package check, and an unregistered Compete button the compete package check. A failed
        /// check returns with nothing else changed. A registered button opens the next level;
        /// otherwise the registration state is entered.
        /// </summary>
        private void AgeGroupButtonClick(GP_AppID appID, ref PictureBox pB, string MapAssessmentID, string MapComputeID)
        {
            SelectedApp = appID;
            // Pack images live in the app's folder, so they must be reloaded before the pack page
            // builds its boxes.
            ButtonBMPs.Init(SelectedApp);

            PicBoxCtrl pbc = pB.Tag as PicBoxCtrl;
            if (pbc == null || pbc.platform == null) return;

            if(CSF.bAssessment)
            {
                if(CheckAndRegIndependentMap(MapAssessmentID) != GP_Status.Regged) return;
                pbc.bRegged = true;
            }

            if(iLearnComputeExp == GUI_Lev0.Compete && !pbc.bRegged)
            {
                if(CheckAndRegIndependentMap(MapComputeID) != GP_Status.Regged) return;
                pbc.bRegged = true;
            }

            if (pbc.bRegged)
            {
                Load_GUILV2_Buttons_MapLib();
            }
            else
            {
                bInCompeteReg = true;
                PbcInCompeteReg = pbc;
                Load_Compete_RegPage();
            }

        }
        private void pB_FS_Click(object sender, EventArgs e)
        {
            AgeGroupButtonClick(GP_AppID.GP_FS, ref pB_FS, "KA2", "KC2");
        }

        private void pB_U12_Click(object sender, EventArgs e)
        {
            AgeGroupButtonClick(GP_AppID.GP_U12, ref pB_U12, "KAP", "KCP");

        }
        private void pB_U19_Click(object sender, EventArgs e)
        {
            AgeGroupButtonClick(GP_AppID.GP_U19, ref pB_U19, "KAS", "KCS");
        }

        /// <summary>
        /// Warns when the package has at most 15 days left, counting today: GetPackageDays 14 shows
        /// 15 days and prompts, while 15 shows 16 and does not. Yes re-registers curMapLib, which
        /// RegMap may replace.
        /// </summary>
        public void Remind_RenewPackRegistration(string MapID)
        {
            int days = GP_SYS.GetPackageDays(SelectedApp, MapID);
            days++;
            if(days <= 15)
            {
                if(MessageBox.Show(GP_SYS.Get("Your package will expire in " + days.ToString() + "days.\r\n\r\nUpdate your license?", "你的地图包将在" + days.ToString() + "天内过期\r\n\r\n更新地图包注册？"),
                        GP_SYS.Get("Update License?", "更新注册？"), MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                GP_SYS.RegMap(ref curMapLib);
            }
        }

        /// <summary>
        /// Pack click while in the registration state. If the platform already has non-negative
        /// days, the stored button is marked registered and the pack page loads. Otherwise the
        /// clicked pack goes through renewal or registration, and on success the map list is built
        /// from the platform's first map.
        /// </summary>
        private void PicBox_Pack_InCompeteReg_Click(object sender, EventArgs e)
        {
            if(PbcInCompeteReg.platform.Days >= 0)
            {
                PbcInCompeteReg.bRegged = true;
                Load_GUILV2_Buttons_MapLib();
                bInCompeteReg = false;
                return;
            }

            if(sender == null) return;
            PictureBox pb_pbc = (PictureBox)sender;
            PicBoxCtrl pbc= pb_pbc.Tag as PicBoxCtrl;
            if(pbc == null || pbc.map == null) return;

            curPlatform = GP_SYS.GetSysInfo().platforms[(int)SelectedApp];
            curMapLib = pbc.map;

            string MapID = curMapLib.MapID;
            if(MapID == null) return;

            if (GP_SYS.GetPackageStatus(SelectedApp, MapID) == GP_Status.Regged)
                Remind_RenewPackRegistration(MapID);
            else
                GP_SYS.RegMap(ref curMapLib);
            if(curMapLib.Status == GP_Status.Regged)
            {
                curMapLib = curPlatform.Maps[0];
                curPlatform.Maps[0].Days = curMapLib.Days;
                curPlatform.Maps[0].Status = curMapLib.Status;
                LoadMapListBox(curMapLib);
            }
        }
        /// <summary>
        /// Normal pack click: it remembers the platform and the pack, renews or registers as
        /// needed, and opens the map list only when the pack ends up registered. RegMap takes
        /// curMapLib by ref and may replace it before the status check.
        /// </summary>
        private void PicBox_Pack_Click(object sender, EventArgs e)
        {
            if(bInCompeteReg)
            {
                PicBox_Pack_InCompeteReg_Click(sender, e);
                return;
            }
            if(sender == null) return;
            PictureBox pb = (PictureBox)sender;
            PicBoxCtrl pbc = pb.Tag as PicBoxCtrl;
            if (pbc == null || pbc.map == null) return;

            curPlatform = GP_SYS.GetSysInfo().platforms[(int)SelectedApp];
            curMapLib = pbc.map;

            string MapID = curMapLib.MapID;
            if(MapID == null) return;

            if (GP_SYS.GetPackageStatus(SelectedApp, MapID) == GP_Status.Regged)
                Remind_RenewPackRegistration(MapID);
            else
                GP_SYS.RegMap(ref curMapLib);
            if(curMapLib.Status == GP_Status.Regged)
            {
                LoadMapListBox(curMapLib);
            }
        }

        /// <summary>
        /// Resets the selection to the first bot view with both directions at 0, saves the default
        /// into the pack's CFL and closes. It needs curMapCfg and curMapLib.
        /// </summary>
        private void bt_Map_OK_EXP_Click(object sender, EventArgs e)
        {
            curMapCfg.Field.SelBVIdx = 0;
            CBotAndView bv = curMapCfg.Field.BotAndViews[curMapCfg.Field.SelBVIdx];
            bv.StP.SlectedDiretion = 0;
            bv.EndP.SlectedDiretion = 0;

            SaveMapLib(curMapLib.CFL_Name);

            Close();
        }

        /// <summary>
        /// Page arrows. Next stops at page 4, and Load_GUILV3_MapLib_Fields clamps further to the
        /// real last page.
        /// </summary>
        private void bt_MapLib_Pri_Click(object sender, EventArgs e)
        {
            if(MapLib_curPage > 0) MapLib_curPage--;
            Load_GUILV3_MapLib_Fields(MapLib_curPage);
        }

        private void bt_MapLib_Next_Click(object sender, EventArgs e)
        {
            if(MapLib_curPage < 4) MapLib_curPage++;
            Load_GUILV3_MapLib_Fields(MapLib_curPage);
        }

        /// <summary>
        /// Closing without DialogResult OK makes FormClosing stop the simulator and end the
        /// process.
        /// </summary>
        private void bt_Quit_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region SaveCurField
        /// <summary>
        /// Writes the current config as XML to System\System.CFG; the editor path of
        /// bt_Map_OK_Click reads it back.
        /// </summary>
        private void SaveCurField(string mapName, int mapIdx)
        {
            try
            {
                string fn = CSF.Get(CSFolder.System);

                if(curMapCfg != null )
                    Archive.Save_XMLObj(curMapCfg, curMapCfg.GetType(), fn + "System.CFG");
            }
            catch(Exception ex)
            {
                GP_SYS.Show(ex.Message, "保存当前场地信息出错.\r\n\r\n" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Empties a folder but keeps the folder itself; files or subfolders that cannot be deleted
        /// are skipped silently.
        /// </summary>
        private static void DeleteDirectory(string target_dir)
        {
            try
            {
                if (!System.IO.Directory.Exists(target_dir)) return;
                System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(target_dir);
                foreach (System.IO.FileInfo fi in dirInfo.GetFiles())
                {
                    try { fi.Delete(); }
                    catch { }
                }
                foreach (System.IO.DirectoryInfo di in dirInfo.GetDirectories())
                {
                    try { di.Delete(true); }
                    catch { }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Confirms the selected config and prepares the map for the simulator. It saves the config
        /// as default and loads display parameters from disp&lt;n&gt;.cse, where n is the 1-based
        /// list position. It then either loads an editor config or unpacks the map into the System
        /// folder and publishes its field data. It ends with SetProgramLan, which closes with OK or
        /// shows the language page, and then marks the session instanced.
        /// </summary>
        private void bt_Map_OK_Click(object sender, EventArgs e)
        {
            // The chosen platform is the one GP_SYS reports on (GetAllMapInfo for the submission file).
            GP_SYS.curPltfm = curPlatform;
            if(curMapCfg == null) return;
            // Requires at least one bot view; the first is selected and its start and end
            // directions are reset.
            curMapCfg.Field.SelBVIdx = 0;
            CBotAndView bv = curMapCfg.Field.BotAndViews[curMapCfg.Field.SelBVIdx];
            bv.StP.SlectedDiretion = 0;
            bv.EndP.SlectedDiretion = 0;

            // Outside Learn, the list came from LoadMapListBox_EXP and curMapLib is not set, so
            // the CFL recorded there is saved instead.
            if (iLearnComputeExp != GUI_Lev0.Learn)  SaveMapLib(CFL_NAME_EXP);
            else SaveMapLib(curMapLib.CFL_Name);
            
            curMapInfo = "AppID:" + curPlatform.AppID.ToString() 
                + "; DispName:" + curMapCfg.DisplayName 
                + "; FileName:" + curMapCfg.FileName;

            // 1-based position: for MapID KC2, the third list item reads disp3.cse and publishes
            // KC2.map3.
            int setIdx = listBox_Map.SelectedIndex + 1;

            string fn = CSF.Get(CSFolder.Maps) + curMapCfg.MapID + "\\disp" + setIdx.ToString() +".cse";
            CSRS_Help.LoadMapParaEncrypt(fn);

            string tMapID = curMapCfg.MapID;

            bool bEditorMap = false;

            string pathPGS = CSF.Get(CSFolder.User);

            // Editor mode needs a fixed marker file and LanHelp.bEditor, and a failed password
            // turns it off. With a second marker file present, the config is rebuilt from the
            // saved System.cfg. It keeps this config's MapID, stop flag, default flag and a clone
            // of its robot description, and the prepared field data is used as it is.
            if(System.IO.File.Exists("C:\\ZalleRa\\Pass\\Editor.sys") && LanHelp.bEditor)
            {
                PasswordForm pf = new PasswordForm();
                pf.ShowDialog();
                if(!pf.bOK) LanHelp.bEditor = false;
                if(pf.bOK)
                {
                    if(System.IO.File.Exists("C:\\ZalleRa\\Pass\\adc.sys"))
                    {
                        GP_SYS.U3D_AssetBundle_Name = "adc.map";
                        DraneBexConfig curMapCfgEx = (DraneBexConfig)Archive.Load_XMLObj(CSF.Get(CSFolder.System)+ "System.cfg", curMapCfg.GetType());
                        curMapCfgEx.MapID = tMapID;
                        curMapCfgEx.bStopAtStation = curMapCfg.bStopAtStation;
                        curMapCfgEx.bDeafault = curMapCfg.bDeafault;
                        curMapCfgEx.RobDesp = (MBotDesp)curMapCfg.RobDesp.Clone();
                        curMapCfg = curMapCfgEx;
                        bEditorMap = true;

                        CSF.bPowerUser = true;
                    }
                }

            }

            // Normal path: the System folder is emptied and refilled from the map archive. Its
            // Field.dat is copied to Pub\CSRS_Map\<MapID>.map<n>, and that file is also copied
            // over adc.map.
            if(!bEditorMap)
            {
                DeleteDirectory(CSF.Get(CSFolder.System));

                /// unzip map
                Archive.UnZipFolder(CSF.Get(CSFolder.Maps) + curMapCfg.MapID + "\\" + curMapCfg.FileName, CSF.Get(CSFolder.System), Archive.GetMap());// Load field

                // path into the map field data.
                string path = curMapCfg.MapID + ".map" + (listBox_Map.SelectedIndex + 1).ToString();
                string fcfg_t = CSF.Get(CSFolder.System) + "Field.dat";
                if (System.IO.File.Exists(fcfg_t)) System.IO.File.Copy(fcfg_t, CSF.Get(CSFolder.Pub) + "CSRS_Map\\" + path, true);

                // Saved after extraction so that System.CFG is not lost in the folder wipe.
                SaveCurField(curMapCfg.MapID, setIdx);
                GP_SYS.U3D_AssetBundle_Name = path;
                System.IO.File.Copy(CSF.Get(CSFolder.Pub) + "CSRS_Map\\" + path, CSF.Get(CSFolder.Pub) + "CSRS_Map\\adc.map", true);
            }

            if(iLearnComputeExp == GUI_Lev0.Learn)
                Core.System.InitAppLanCode(curMapCfg.MapID + " 8900");

            SetProgramLan();

            // Set after SetProgramLan, so a later opening skips the language page and closes
            // straight away.
            GP_SYS.bIsGPInstanced = true;
        }

        /// <summary>
        /// Keeps curMapCfg in step with the selection. An expired pick is reported and cleared.
        /// Clearing raises this handler again with no selection, which sets curMapCfg to null.
        /// </summary>
        private void listBox_Map_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(listBox_Map.SelectedItem == null)
            {
                curMapCfg = null;
                return;
            }

            curMapCfg = (DraneBexConfig)listBox_Map.SelectedItem;

            DateTime dt = new DateTime(curMapCfg.DL_Year, curMapCfg.DL_Month, curMapCfg.DL_Day);
            MapDateTime = dt;
            if(dt.Ticks < DateTime.Now.Ticks) 
            {
                GP_SYS.Show(curMapCfg.ToString() + " is OUT-OF-DATE", curMapCfg.ToString() + "已过期");
                listBox_Map.SelectedItem = null;
                curMapCfg = null;
            }
        }

        #region Control's Event

        /// <summary>
        /// Hover and leave art for the back, OK and quit buttons; the sender must be a Button.
        /// </summary>
        private void bt_Back_ContentPage_MouseHover(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.Undo_H;
        }

        private void bt_Back_ContentPage_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.Undo_O;
        }

        private void bt_Map_OK_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.OK_O;
        }

        private void bt_Map_OK_MouseHover(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.OK_H;
        }

        private void bt_Quit_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.Quit_O;
        }

        private void bt_Quit_MouseHover(object sender, EventArgs e)
        {
            if (sender == null) return;
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.Quit_H;
        }
        #endregion

        /// <summary>
        /// Double-click confirms the same way as OK, but only when an item is selected.
        /// </summary>
        private void listBox_Map_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if(listBox_Map.SelectedItem == null) return;
            bt_Map_OK_Click(null, null);
        }

        /// <summary>
        /// Any close without DialogResult OK, including Quit, stops the simulator and terminates
        /// the whole process with exit code 0.
        /// </summary>
        private void MapSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(DialogResult != DialogResult.OK) 
            {
                if (dranebexSimForm != null) dranebexSimForm.StopCSRS();
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Language page choices: each sets the program language and closes with OK, so FormClosing
        /// lets the application continue.
        /// </summary>
        private void pictureBox_C_Click(object sender, EventArgs e)
        {
            LanHelp.iProgLan = ProgramLan.Cpp;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void pictureBox_Python_Click(object sender, EventArgs e)
        {
            LanHelp.iProgLan = ProgramLan.Python;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Last step after OK. An instanced session closes with OK at once. Outside the U19_Learn
        /// category, the program language is left undefined and the form closes. For U19_Learn it
        /// swaps in the language page background when the file exists, hides the other controls and
        /// shows the C and Python boxes.
        /// </summary>
        void SetProgramLan()
        {
            bool bFS = GP_SYS.GP_Category == GP_Cat.U19_Learn;

            if(GP_SYS.bIsGPInstanced)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            if(bFS == false)
            {
                LanHelp.iProgLan = ProgramLan.NotDef;
                DialogResult = DialogResult.OK;
                Close();
                GP_SYS.bIsGPInstanced = true;
                return;
            }

            string fn = CSF.Get(CSFolder.User) + "Py\\PreferLanPage_MapSelecton.bmp";
            if(System.IO.File.Exists(fn))
            {
                Bitmap bmp = new Bitmap(System.IO.Path.GetFullPath(fn));
                if(bmp != null) this.BackgroundImage = bmp;
            }

            DisableAll();
            bt_Message.Visible = false;
            bt_MyTitle.Visible = false;
            pictureBox_C.Visible = true;
            pictureBox_Python.Visible = true;
        }

        /// <summary>
        /// Assessment runs in ICooL mode with CSF.bAssessment and CSF.bICooL set. The display is
        /// forced to English and the age-group page follows, with automatic selection in an
        /// instanced session.
        /// </summary>
        private void pB_Assessment_Click(object sender, EventArgs e)
        {
            iLearnComputeExp = GUI_Lev0.ICooL;
            CSF.bAssessment = true;
            CSF.bICooL = true;
            
            if(LanHelp.iLanShow != LanguageID.English)
            {
                LanHelp.iLanShow = LanguageID.English;
                ButtonBMPs.Init(GP_AppID.GP_NONE);
            }

            Load_GUILV1_Buttons_AgeGroup();

            if(GP_SYS.bIsGPInstanced)
            {
                if(GP_SYS.GP_Category == GP_Cat.FS_Learn || GP_SYS.GP_Category == GP_Cat.FS_Compete)
                    pB_FS_Click(pB_FS, null);
                if(GP_SYS.GP_Category == GP_Cat.U12_Learn)
                    pB_U12_Click(pB_FS, null);
                if(GP_SYS.GP_Category == GP_Cat.U19_Learn)
                    pB_U19_Click(pB_FS, null);
            }
        }
    }
}

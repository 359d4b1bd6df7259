using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using CS.Base.Doc;
using System.IO;
using System.Runtime.InteropServices;

using System.Threading;
using System.Security.Cryptography;

using PK = CBase;
using CS.Base.RobotDesign;
using DRANEBEX.AI;
using System.ComponentModel;

namespace CS.AI.StateMachine.GP
{
    public partial class RED_StateMachineForm : Form
    {
        #region Update Camea Data

        public ControlFormAction_AfterAIFormClose TeldenoFrmAction_AftAIClose;
        public void AP_BK_BMP_Handler(Bitmap CamBMP, bool bClone)
        {
            try
            {
                if (bIsActive == false) return;//Do not update GUI if inactive
                if (CamBMP == null) return;
                if (CamBMP.Width > 640 || CamBMP.Height > 480) return;
                Bitmap bmp_t = null;
                if (bClone)
                {
                    bmp_t = (Bitmap)CamBMP.Clone();
                }
                else
                {
                    bmp_t = CamBMP;
                }
                if (this.InvokeRequired)
                {
                    if (bIsActive == true)
                    {
                        this.Invoke(new Delegate_AppCamUpdate(AP_BK_BMP_Handler), new object[] { bmp_t, false });
                    }
                }
                else
                {
                    if (bmp_t == null) return;
                    if (bIsActive == true)
                    {
                        CameraImage = bmp_t;
                    }
                }
            }
            catch (Exception ex)
            {
                BRASAREL.Archive.Log(ex.Message + ex);
            }
        }

        public Delegate_StateMachineFormSatusUpdate MyActiveSatusUpdate;

        private bool bIsActive = false;
        private Bitmap _cameraImage;
        public Bitmap CameraImage
        {
            get { return _cameraImage; }
            set
            {
                _cameraImage = value;
                Image LastImage = picCamera.BackgroundImage;
                picCamera.BackgroundImage = value;
                if (LastImage != null)
                {
                    LastImage.Dispose();
                    LastImage = null;
                }
            }
        }
        #endregion
        public bool bActionTest = false;
        public int AP_SpeedLeft = 0;
        public int AP_SpeedRight = 0;
        public int AP_LED = 0;

        public void UpdateActionPreviewButton()
        {
            bt_ActionPreview.Enabled = !bActionTest;
            bt_AllButtons_MouseLeave(bt_ActionPreview, null);
        }

        private void InitializeComponent_Inner()
        {
            if (CBase.LanHelp.iLanShow == CBase.LanguageID.EN)
            {
                if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.FS)
                {
                    InitializeComponent_EN_FS();
                }
                else if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.F1_P)
                {
                    InitializeComponent_EN_U12();
                }
                else
                {
                    InitializeComponent_EN_U19();
                }
            }
            else
            {
                if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.FS)
                {
                    InitializeComponent_CN_FS();
                }
                else if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.F1_P)
                {
                    InitializeComponent_CN_U12();
                }
                else
                {
                    InitializeComponent_CN_U19();
                }
            }

            UpdateControlsPositionStart();
            InitPicBoxCtrl();
        }

        MBotProperty _mBotProp = null;
        MBotProperty _mBotProp_Hardware = null;
        private const string MyKey = "MY_KEY_PLACEHOLDER";
        private bool _bState;
        private Bitmap GetLevelBMP(Bitmap bmp)
        {
            if (bmp == null)
            {
                return new Bitmap(32, 32);
            }
            Bitmap bmp_t = (Bitmap)bmp.Clone();

            ColorMap[] colorMap = new ColorMap[] { new ColorMap() };
            colorMap[0].OldColor = Color.FromArgb(128, 128, 128);
            colorMap[0].NewColor = tree_Strategy.BackColor;
            ImageAttributes attr = new ImageAttributes();
            attr.SetRemapTable(colorMap);
            Rectangle recI = new Rectangle(0, 0, bmp_t.Width, bmp_t.Height);
            Graphics imgGraphics = Graphics.FromImage(bmp_t);
            imgGraphics.DrawImage(bmp_t, recI, 0, 0, recI.Width, recI.Height, GraphicsUnit.Pixel, attr);
            imgGraphics.Dispose();

            return bmp_t;
        }

        private static void DeleteDirectory(string target_dir)
        {
            try
            {
                if (Directory.Exists(target_dir) == false) return;
                DirectoryInfo direction = new DirectoryInfo(target_dir);

                FileInfo[] files = direction.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    try
                    {
                        files[i].Delete();
                    }
                    catch { }
                }

                DirectoryInfo[] dirs = direction.GetDirectories();
                for (int j = 0; j < dirs.Length; j++)
                {
                    try
                    {
                        dirs[j].Delete(true);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private static void DeleteLanFiles(DirectoryInfo di, string preLanHead)
        {
            try
            {
                FileInfo[] files = di.GetFiles();
                for (int i = 0; i < files.Length; i++)
                {
                    try
                    {
                        if (files[i].Name.Substring(0, 4).ToUpper().Contains(preLanHead))
                        {
                            files[i].Delete();
                        }
                    }
                    catch { }
                }

                DirectoryInfo[] dirs = di.GetDirectories();
                for (int j = 0; j < dirs.Length; j++)
                {
                    DeleteLanFiles(dirs[j], preLanHead);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void LoadMediaResource()
        {
            try
            {
                string srcFolder = CSF.Get(CSFolder.ADC);
                DeleteDirectory(srcFolder + "AP");
                DeleteDirectory(srcFolder + "Platform");
                DeleteDirectory(srcFolder + "ScoreBar");
                if (File.Exists("C:\\ZalleRa\\PASS\\ADC.CZ.sys") && CBase.LanHelp.bEditor)
                {
                    BRASAREL.Archive.ZipFolder(srcFolder + "ADC.cz", srcFolder + "DevRes\\", BRASAREL.Archive.GetMap());
                }
                BRASAREL.Archive.UnZipFile(srcFolder + "ADC.cz", BRASAREL.Archive.GetMap());
                if (CBase.LanHelp.iLanHelp == CBase.LanguageID.EN)
                {
                    DeleteLanFiles(new DirectoryInfo(srcFolder + "AP"), "CN_");
                    DeleteLanFiles(new DirectoryInfo(srcFolder + "Platform"), "CN_");
                    DeleteLanFiles(new DirectoryInfo(srcFolder + "ScoreBar"), "CN_");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #region Variables
        CopyItemClass CacheItem = new CopyItemClass();

        #region Load Control Form & Start App
        int iStartFromApp = 10;

        string YourKey = "";

        public List<string> TaskStrings = new List<string>();

        private bool bNewProject = true;
        private string OverWrittenFile = "My123sdfjsflksdfsdfsflkj";
        public int RoboTypeID = 1;
        private bool bRemindForCProgram = true;
        private bool bProjectSaved = true;
        private string Form_Title = "";

        public RED_StateMachineForm()
        {

            if (iStartFromApp == 10)
            {
                CS.Base.Doc.GP_SYS.Init("ADC", 6);
                LoadMediaResource();
            }
            InitializeComponent_Inner();
            image_TreeLevel.Images.Add(GetLevelBMP(CS.AI.StateMachine.GP.Properties.Resources.T_root));
            image_TreeLevel.Images.Add(GetLevelBMP(CS.AI.StateMachine.GP.Properties.Resources.T_Normal));
            image_TreeLevel.Images.Add(GetLevelBMP(CS.AI.StateMachine.GP.Properties.Resources.T_Super));
            image_TreeLevel.Images.Add(GetLevelBMP(CS.AI.StateMachine.GP.Properties.Resources.T_NonInterupt));
            image_TreeLevel.Images.Add(GetLevelBMP(CS.AI.StateMachine.GP.Properties.Resources.T_NormalSub));
            image_TreeLevel.Images.Add(GetLevelBMP(CS.AI.StateMachine.GP.Properties.Resources.T_SupperSub));
            image_TreeLevel.Images.Add(GetLevelBMP(CS.AI.StateMachine.GP.Properties.Resources.T_NonInteruptSub));

            DoubleBuffered = true;
            if (Size.Width > 200)
            {
                FullWindowSize = Size;
            }
            SupportScratchProgram();
            InitScratchGUI();
        }

        public void InitSMForm(string AI, MBotProperty mBotProp)
        {
            if (bInited == false)
            {
                _mBotProp = mBotProp;
                _mBotProp_Hardware = (MBotProperty)mBotProp.Clone();
                _mBotProp_Hardware.NorleFen_Type = mBotProp.NorleFen_Type_Hardware;
                YourKey = AI;
                AI_Manager.AI.Init();
            }
        }

        private void InitPBCtrl_One_Button(Control bt, int sw, int px, int py, Bitmap bmp)
        {
            if (bt == null || bmp == null)
            {
                return;
            }
            int disabledBMP_W = bt.Width;
            int disabledBMP_H = bt.Height;
            Bitmap bmp_Normal = new Bitmap(disabledBMP_W, disabledBMP_H);
            Graphics imageGraphics = Graphics.FromImage(bmp_Normal);
            imageGraphics.DrawImage(bmp, new Rectangle(0, 0, disabledBMP_W, disabledBMP_H), px, py, disabledBMP_W, disabledBMP_H, GraphicsUnit.Pixel);
            imageGraphics.Dispose();
            Bitmap bmp_Hover = new Bitmap(disabledBMP_W, disabledBMP_H);
            Graphics imageGraphics_Pic02 = Graphics.FromImage(bmp_Hover);
            imageGraphics_Pic02.DrawImage(bmp, new Rectangle(0, 0, disabledBMP_W, disabledBMP_H), px + sw, py, disabledBMP_W, disabledBMP_H, GraphicsUnit.Pixel);
            imageGraphics_Pic02.Dispose();
            Bitmap bmp_Disable = new Bitmap(disabledBMP_W, disabledBMP_H);
            Graphics imageGraphics_Pic03 = Graphics.FromImage(bmp_Disable);
            imageGraphics_Pic03.DrawImage(bmp, new Rectangle(0, 0, disabledBMP_W, disabledBMP_H), px + sw * 2, py, disabledBMP_W, disabledBMP_H, GraphicsUnit.Pixel);
            imageGraphics_Pic03.Dispose();
            bt.Tag = new ButtonBMPs(bmp_Normal, bmp_Hover, bmp_Disable);
            bt.BackgroundImage = bmp_Normal;
            bt.Invalidate();
        }

        private void InitPBCtrl_One_Button(Bitmap nm, Bitmap hv, Bitmap gy, Control bt)
        {
            if (bt == null)
            {
                return;
            }
            Bitmap bmp_Normal = new Bitmap(bt.Width, bt.Height);
            Rectangle bmp_Normal_Rect = new Rectangle(new Point(0, 0), bt.Size);
            Rectangle Source_Rect = new Rectangle(bt.Location, bt.Size);

            Graphics imageGraphics = Graphics.FromImage(bmp_Normal);
            imageGraphics.DrawImage(nm, bmp_Normal_Rect, Source_Rect.X, Source_Rect.Y, Source_Rect.Width, Source_Rect.Height, GraphicsUnit.Pixel);
            imageGraphics.Dispose();
            Bitmap bmp_Hover = new Bitmap(Source_Rect.Width, Source_Rect.Height);
            Graphics imageGraphics_Pic02 = Graphics.FromImage(bmp_Hover);
            imageGraphics_Pic02.DrawImage(hv, bmp_Normal_Rect, Source_Rect.X, Source_Rect.Y, Source_Rect.Width, Source_Rect.Height, GraphicsUnit.Pixel);
            imageGraphics_Pic02.Dispose();
            Bitmap bmp_Disable = new Bitmap(Source_Rect.Width, Source_Rect.Height);
            Graphics imageGraphics_Pic03 = Graphics.FromImage(bmp_Disable);
            imageGraphics_Pic03.DrawImage(gy, bmp_Normal_Rect, Source_Rect.X, Source_Rect.Y, Source_Rect.Width, Source_Rect.Height, GraphicsUnit.Pixel);
            imageGraphics_Pic03.Dispose();
            bt.Tag = new ButtonBMPs(bmp_Normal, bmp_Hover, bmp_Disable);
            bt.BackgroundImage = bmp_Normal;
        }

        private void InitPicBoxCtrl()
        {
            Bitmap bmp_Normal;
            Bitmap bmp_Gray;
            Bitmap bmp_Highlight;
            if (CBase.LanHelp.iLanShow == CBase.LanguageID.CN)
            {
                if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.FS)
                {
                    bmp_Normal = Properties.Resources.CN_FS_Normal;
                    bmp_Gray = Properties.Resources.CN_FS_Disable;
                    bmp_Highlight = Properties.Resources.CN_FS_Hover;
                }
                else if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.F1_P)
                {
                    bmp_Normal = Properties.Resources.CN_F1P_Normal;
                    bmp_Gray = Properties.Resources.CN_F1P_Disable;
                    bmp_Highlight = Properties.Resources.CN_F1P_Hover;
                }
                else
                {
                    bmp_Normal = Properties.Resources.CN_F1S_Normal;
                    bmp_Gray = Properties.Resources.CN_F1S_Disable;
                    bmp_Highlight = Properties.Resources.CN_F1S_Hover;
                }
            }
            else
            {
                if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.FS)
                {
                    bmp_Normal = Properties.Resources.EN_FS_Normal;
                    bmp_Gray = Properties.Resources.EN_FS_Disable;
                    bmp_Highlight = Properties.Resources.EN_FS_Hover;
                }
                else if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.F1_P)
                {
                    bmp_Normal = Properties.Resources.EN_F1P_Normal;
                    bmp_Gray = Properties.Resources.EN_F1P_Disable;
                    bmp_Highlight = Properties.Resources.EN_F1P_Hover;
                }
                else
                {
                    bmp_Normal = Properties.Resources.EN_F1S_Normal;
                    bmp_Gray = Properties.Resources.EN_F1S_Disable;
                    bmp_Highlight = Properties.Resources.EN_F1S_Hover;
                }
            }

            foreach (Button bt in new Button[] { bt_ActionPreview, bt_Test_Play, bt_UI_SM, bt_UI_Scartch, bt_Add_Var, bt_CSharp, bt_NewProject, bt_Load_Strategy, bt_Save_Strategy, bt_BuildRealAI, bt_Uploader })
            {
                InitPBCtrl_One_Button(bmp_Normal, bmp_Highlight, bmp_Gray, bt);
            }

            foreach (PictureBox bt in new PictureBox[] { pB_ST_Add, pB_ST_Delete, pB_ST_MoveUp, pB_ST_MoveDown, pB_Help })
            {
                InitPBCtrl_One_Button(bmp_Normal, bmp_Highlight, bmp_Gray, bt);
                bt.MouseHover += new EventHandler(bt_AllButtons_MouseHover);
                bt.MouseLeave += new EventHandler(bt_AllButtons_MouseLeave);
            }


            Bitmap bmp_UI_Python = new Bitmap(Path.GetFullPath(CSF.Get(CSFolder.ADC) + "Py\\PyBtFuncBt_OnAIPanel.png"));
            InitPBCtrl_One_Button(pB_UI_Python, 50, 4 + (((int)CS.Base.Doc.GP_SYS.GP_Category) - 1) * 150, 3, bmp_UI_Python);
            pB_UI_Python.MouseHover += new EventHandler(bt_AllButtons_MouseHover);
            pB_UI_Python.MouseLeave += new EventHandler(bt_AllButtons_MouseLeave);
            InitPBCtrl_One_Button(bt_Edit_AIFun, 50, 4 + (((int)CS.Base.Doc.GP_SYS.GP_Category) - 1) * 150, 53, bmp_UI_Python);

            if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.F1_S)
            {
                if (CBase.LanHelp.iProgLan == CBase.ProgramLan.Python)
                {
                    pB_UI_Python.Visible = true;
                    bt_CSharp.Visible = false;
                }
                else
                {
                    pB_UI_Python.Visible = false;
                    bt_CSharp.Visible = true;
                }
                if (CSF.bAssessment)
                {
                    bt_Edit_AIFun.Visible = true;
                }
                else
                {
                    bt_Edit_AIFun.Visible = false;
                }
            }

            pB_Help.Visible = true;
            pB_Help.Enabled = true;
            bt_AdvAct_Edit.Tag =
               new ButtonBMPs((Bitmap)(Properties.Resources.I_edit.Clone()),
               (Bitmap)(Properties.Resources.I_edit_Hover.Clone()),
               (Bitmap)(Properties.Resources.I_edit_Gray.Clone()));
            bt_AdvAct_Edit.MouseHover += bt_AllButtons_MouseHover;
            bt_AdvAct_Edit.MouseLeave += bt_AllButtons_MouseLeave;

            bt_AdvCon_Edit.Tag =
              new ButtonBMPs((Bitmap)(Properties.Resources.I_edit.Clone()),
              (Bitmap)(Properties.Resources.I_edit_Hover.Clone()),
              (Bitmap)(Properties.Resources.I_edit_Gray.Clone()));
            bt_AdvCon_Edit.MouseHover += bt_AllButtons_MouseHover;
            bt_AdvCon_Edit.MouseLeave += bt_AllButtons_MouseLeave;

            bt_Test_Play.Enabled = true;
            ButtonBMPs BMPs_ts = (ButtonBMPs)bt_Test_Play.Tag;
            bt_Test_Play.BackgroundImage = (Image)BMPs_ts.Normal;
        }

        private void NewAI()
        {
            Pre_TreeNode = null;

            AI_Manager.AI.GVariables.Clear();
            VariableDesp vItem_t = new VariableDesp();
            vItem_t.Name = "Duration"; vItem_t.VarType = VariableType.Int;
            vItem_t.ArraryLength = 0; vItem_t.InitialValue = "0";
            AI_Manager.AI.GVariables.Add(vItem_t);

            vItem_t = new VariableDesp();
            vItem_t.Name = "CurAction"; vItem_t.VarType = VariableType.Int;
            vItem_t.ArraryLength = 0; vItem_t.InitialValue = "-1";
            AI_Manager.AI.GVariables.Add(vItem_t);

            vItem_t = new VariableDesp();
            vItem_t.Name = "CurGame"; vItem_t.VarType = VariableType.Int;
            vItem_t.ArraryLength = 0; vItem_t.InitialValue = "0";
            AI_Manager.AI.GVariables.Add(vItem_t);

            AI_Manager.AI.States.Clear();
            AI_Manager.AI.Nodes.Clear();
            AI_Manager.AI.Nodes0.Clear();
            AI_Manager.AI.Nodes1.Clear();
            AI_Manager.AI.Nodes2.Clear();
            AI_Manager.AI.Nodes3.Clear();
            AI_Manager.AI.Nodes4.Clear();
            AI_Manager.AI.Nodes5.Clear();
            AI_Manager.AI.Nodes6.Clear();
        }

        private List<SensorControlComponent> sensorCC = new List<SensorControlComponent>();
        private List<ActuatorControlComponet> actuatorCC = new List<ActuatorControlComponet>();
        private bool bMovePanalAfterSelect = true;


        #endregion


        #region MOUSE HOOK event
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(
        IntPtr hdc,
        int nIndex
        );
        public void SupportScratchProgram()
        {
            if (CS.Base.Doc.GP_SYS.GP_Category == GP_SYS.GP_Cat.FS && CBase.LanHelp.bC6_RCU == false)
            {
                bSupportScratchProgram = true;
            }
            else
            {
                bSupportScratchProgram = false;
            }
        }

        private Point ClickedPt;

        private void LMouseDown(MouseHook.MSLLHOOKSTRUCT mouseStruct)
        {
            Point p = new Point((int)(mouseStruct.pt.x / DisplayScaling), (int)(mouseStruct.pt.y / DisplayScaling));
            ClickedPt = this.panel_Scratch.PointToClient(p);
            timer_SC.Enabled = true;
            pB_Scratch.Invalidate();
        }

        private void SetBackGround_Normal()
        {
            Size = FullWindowSize;
            if (CBase.LanHelp.iLanShow == CBase.LanguageID.CN)
            {
                if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.FS)
                {
                    BackgroundImage = Properties.Resources.CN_FS_Normal;
                }
                else if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.F1_P)
                {
                    BackgroundImage = Properties.Resources.CN_F1P_Normal;
                }
                else
                {
                    BackgroundImage = Properties.Resources.CN_F1S_Normal;
                }
            }
            else
            {
                if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.FS)
                {
                    if (CBase.LanHelp.bC6_RCU)
                    {
                        BackgroundImage = Properties.Resources.EN_FS_Normal_C6;
                    }
                    else
                    {
                        BackgroundImage = Properties.Resources.EN_FS_Normal;
                    }
                }
                else if (CS.Base.Doc.GP_SYS.GP_Category == CS.Base.Doc.GP_SYS.GP_Cat.F1_P)
                {
                    BackgroundImage = Properties.Resources.EN_F1P_Normal;
                }
                else
                {
                    BackgroundImage = Properties.Resources.EN_F1S_Normal;
                }
            }
        }
        #endregion


        #region Control_START_Positions
        private bool bSupportScratchProgram = false;
        private bool bInScratchProgram;
        #endregion

        private float DisplayScaling = 0;
        #endregion
        private Size FullWindowSize;

        private bool bInited = false;
        public bool bReloadMap = false;

        #region File
        int CState = 0;
        TreeNode Pre_TreeNode = null;
        private bool bSuspendDraw = false;

        public bool bUpdateCurTask;
        public AITestFunc AI_Play;
        public bool bAITestPlay;

        public int iCloseCount = 0;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip Tree_Menu;
        private System.Windows.Forms.ToolStripMenuItem addLeafAtSubLevelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeNameToolStripMenuItem;
        private System.Windows.Forms.ImageList image_TreeLevel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip Variables_Menu;
        private System.Windows.Forms.Button bt_Load_Strategy;
        private System.Windows.Forms.Button bt_NewProject;
        private System.Windows.Forms.Button bt_BuildRealAI;
        private System.Windows.Forms.Button bt_Save_Strategy;
        private System.Windows.Forms.TreeView tree_Strategy;
        private System.Windows.Forms.Button bt_Uploader;
        private System.Windows.Forms.ToolStripMenuItem TreeStripMenuItem_Cut;
        private System.Windows.Forms.ToolStripMenuItem TreeStripMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem TreeStripMenuItem_Paste;
        private System.Windows.Forms.NumericUpDown NUD_WheelLeft;
        private System.Windows.Forms.NumericUpDown NUD_WheelRight;
        private System.Windows.Forms.ComboBox cb_Duration;
        private System.Windows.Forms.PictureBox picCamera;
        private System.Windows.Forms.Button bt_ActionPreview;
        private System.Windows.Forms.Button bt_CSharp;
        private System.Windows.Forms.PictureBox pB_IR_L3;
        private System.Windows.Forms.PictureBox pB_IR_L2;
        private System.Windows.Forms.PictureBox pB_IR_L1;
        private System.Windows.Forms.PictureBox pB_IR_R1;
        private System.Windows.Forms.PictureBox pB_IR_R2;
        private System.Windows.Forms.PictureBox pB_IR_R3;
        private System.Windows.Forms.NumericUpDown nUD_Rot_Min;
        private System.Windows.Forms.NumericUpDown nUD_Rot_Max;
        private System.Windows.Forms.NumericUpDown nUD_Tilt_Min;
        private System.Windows.Forms.NumericUpDown nUD_Tilt_Max;
        private System.Windows.Forms.TextBox tb_Adv_State;
        private System.Windows.Forms.ComboBox cb_AddOr;
        private System.Windows.Forms.Button bt_AdvCon_Edit;
        private System.Windows.Forms.TextBox tb_Adv_Action;
        private System.Windows.Forms.NumericUpDown nUD_USF_Min;
        private System.Windows.Forms.NumericUpDown nUD_USF_Max;
        private System.Windows.Forms.NumericUpDown nUD_State_Min;
        private System.Windows.Forms.NumericUpDown nUD_State_Max;
        private System.Windows.Forms.NumericUpDown nUD_StateOut;
        private System.Windows.Forms.TextBox tb_Time_Max;
        private System.Windows.Forms.TextBox tb_Time_Min;
        private System.Windows.Forms.NumericUpDown nUD_SideTurn_Min;
        private System.Windows.Forms.NumericUpDown nUD_SideTurn_Max;
        private System.Windows.Forms.TextBox tbCS_G_Min;
        private System.Windows.Forms.PictureBox pbCS_Color;
        private System.Windows.Forms.TextBox tbCS_R_Max;
        private System.Windows.Forms.TextBox tbCS_B_Min;
        private System.Windows.Forms.TextBox tbCS_R_Min;
        private System.Windows.Forms.TextBox tbCS_G_Max;
        private System.Windows.Forms.TextBox tbCS_B_Max;
        private System.Windows.Forms.ComboBox cb_LED;
        private System.Windows.Forms.PictureBox pB_Non_UltraSonic;
        private System.Windows.Forms.Button bt_AdvAct_Edit;
        private System.Windows.Forms.Button bt_Test_Play;
        private System.Windows.Forms.Button bt_UI_SM;
        private System.Windows.Forms.Button bt_UI_Scartch;
        private System.Windows.Forms.Timer timer_SC;
        private System.Windows.Forms.Label label_SC_CurStatement;
        private System.Windows.Forms.Label label_RSpeed;
        private System.Windows.Forms.Label label_LSpeed;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Label label_CS;
        private System.Windows.Forms.Label label_US_Max;
        private System.Windows.Forms.Label label_State;
        private System.Windows.Forms.Label label_LFS;
        private System.Windows.Forms.Label label_US;
        private System.Windows.Forms.Label label_US_Min;
        private System.Windows.Forms.Label label_Adv_Act;
        private System.Windows.Forms.Label label_RotZ;
        private System.Windows.Forms.Label label_RotX;
        private System.Windows.Forms.Label label_Adv_Con;
        private System.Windows.Forms.Label label_Duration;
        private System.Windows.Forms.Label label_SetState;
        private System.Windows.Forms.Label labelLed;
        private System.Windows.Forms.Label label_LFS_IR6;
        private System.Windows.Forms.Button bt_Add_Var;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pB_Scratch;
        private System.Windows.Forms.PictureBox pB_US_Min;
        private System.Windows.Forms.PictureBox pB_US_Max;
        private System.Windows.Forms.PictureBox pB_Time_Min;
        private System.Windows.Forms.PictureBox pB_Left_Speed;
        private System.Windows.Forms.PictureBox pB_LED;
        private System.Windows.Forms.PictureBox pB_Duration;
        private System.Windows.Forms.PictureBox pB_Time_Max;
        private System.Windows.Forms.PictureBox pB_Right_Speed;
        private System.Windows.Forms.PictureBox pB_SC_L3;
        private System.Windows.Forms.PictureBox pB_Start;
        private System.Windows.Forms.PictureBox pB_Add;
        private System.Windows.Forms.PictureBox pB_SC_L2;
        private System.Windows.Forms.PictureBox pB_Delete;
        private System.Windows.Forms.PictureBox pB_Help;
        private System.Windows.Forms.PictureBox pB_SC_L1;
        private System.Windows.Forms.PictureBox pB_SC_R1;
        private System.Windows.Forms.PictureBox pB_SC_R2;
        private System.Windows.Forms.PictureBox pB_SC_R3;
        private CS.Base.Doc.PanelNoScrollOnFocus panel_Scratch;
        private System.Windows.Forms.PictureBox pB_ST_Add;
        private System.Windows.Forms.PictureBox pB_ST_Delete;
        private System.Windows.Forms.PictureBox pB_ST_MoveUp;
        private System.Windows.Forms.PictureBox pB_ST_MoveDown;
        private System.Windows.Forms.Button pB_UI_Python;
        private System.Windows.Forms.Label lb_GUILocation;
        private System.Windows.Forms.Button bt_Edit_AIFun;
        private System.Windows.Forms.ComboBox cB_Task;
        private System.Windows.Forms.PictureBox pB_IR_M0;
    }
}

/*
 * Lets the user choose a platform, then a content library that belongs to that platform, then one
 * content entry (a DraneBexConfig) from that library, and saves that choice as the default. The
 * selection cascades through SelectedIndexChanged handlers. LoadPlatforms fills cB_Platform and
 * selects one entry, cB_Platform_SelectedIndexChanged lists that platform's libraries,
 * cB_ContentLIb_SelectedIndexChanged loads the library file and calls Init, and
 * cB_Maps_SelectedIndexChanged rejects expired content or loads its field views and direction
 * lists. State moves between stages through the fields curPlatform, curMapLib, curMapCfg, incfgs
 * and selected_Fld_View_idx, which each stage resets or refills. bt_OK_Click checks that state,
 * writes it back into the config list, saves the list and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CS.NorleFen.Lib.CFG2018;
using CS.Base;
using System.IO;
using CBase;
using CS.Base.Doc;
using static BRASAREL.Archive;
using static CS.Base.Doc.GP_SYS;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace CS.NorleFen
{
    /// <summary>
    /// Selection dialog whose combo boxes feed one another through their change handlers; the
    /// designer code for it exists twice, once per display language.
    /// </summary>
    public class RobotPositionSelectForm : Form
    {
        /// <summary>
        /// Win32 message for a mouse press in a window's non-client area; ScoreBoardForm_MouseDown
        /// sends it to make the form movable by dragging.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit-test code that marks the press as being on the caption bar, so Windows starts a
        /// window move.
        /// </summary>
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// Config list from the current library file; Init lists its entries in cB_Maps and
        /// SaveMapLib writes the whole list back to the same file, so it must hold the objects that
        /// cB_Maps shows.
        /// </summary>
        private  List<DraneBexConfig> incfgs = null;

        /// <summary>
        /// Content entry currently picked in cB_Maps; it is null when nothing is picked or the
        /// picked entry has passed its deadline, and bt_OK_Click refuses to save while it is null.
        /// </summary>
        public DraneBexConfig curMapCfg = null;
        /// <summary>
        /// Index of the chosen field view in cB_Fields; it is -1 until a view has been selected and
        /// is copied into Field.SelBVIdx when OK is pressed.
        /// </summary>
        private int selected_Fld_View_idx = -1;


        /// <summary>
        /// Platform currently selected in cB_Platform; set only by
        /// cB_Platform_SelectedIndexChanged.
        /// </summary>
        GP_Platform curPlatform = null;
        /// <summary>
        /// Content library currently selected in cB_ContentLIb; cB_Platform_SelectedIndexChanged
        /// resets it to null before it rebuilds the library list.
        /// </summary>
        GP_Map curMapLib = null;

        /// <summary>
        /// Container that Dispose releases when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button bt_OK;
        private System.Windows.Forms.ComboBox cB_Fields;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cB_StartDirection;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cB_EndDirection;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cB_Platform;
        private System.Windows.Forms.Button bt_PtFm_Reg;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cB_ContentLIb;
        private System.Windows.Forms.Button bt_CtLib_Reg;
        private System.Windows.Forms.Button bt_CtLib_Add;
        private System.Windows.Forms.GroupBox group_Content;
        private System.Windows.Forms.ComboBox cB_Maps;
        private System.Windows.Forms.Button bt_PtFm_Add;

        /// <summary>
        /// Win32 SendMessage, used to post the caption press that starts a drag.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Win32 ReleaseCapture; the form must give up mouse capture before Windows can take over
        /// the drag.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Makes the whole client area act as a title bar: a left press releases capture and sends
        /// WM_NCLBUTTONDOWN with HT_CAPTION, and Windows then moves the window with the mouse. Only
        /// the parameterless constructor attaches this handler.
        /// </summary>
        private void ScoreBoardForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and middle presses are ignored, so context handling on other buttons is left
            // alone.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Builds the controls in the layout for the display language; any language other than CN
        /// gets the English layout.
        /// </summary>
        private void InitializeComponent_Inner()
        {
            if (LanHelp.iLanShow != LanguageID.CN)
                this.InitializeComponent_EN();
            else
                this.InitializeComponent_CN();

        }

        /// <summary>
        /// Opens the dialog for one given config, wrapped in a list so it can use Init.
        /// </summary>
        public RobotPositionSelectForm(DraneBexConfig cc)
        {
            // Controls must exist before Init and LoadPlatforms fill them.
            this.InitializeComponent_Inner();

            List<DraneBexConfig> lscc = new List<DraneBexConfig>();
            lscc.Add(cc);

            // curMapLib is still null at this point, so Init only clears cB_Maps; the content list
            // is filled later, once LoadPlatforms' selection runs through to a content library.
            this.Init(lscc);
            // Passing null makes LoadPlatforms choose the default platform, which starts the chain
            // of selection handlers.
            this.LoadPlatforms(null);
        }

        /// <summary>
        /// Fills cB_Maps with those configs whose MapID equals the current library's MapID, and
        /// selects the one flagged bDeafault or else the first. With items A, B, C where only B
        /// matches the library, B is listed at index 0 and selected whatever its flag is.
        /// </summary>
        private void Init(List<DraneBexConfig> ccgs)
        {
            // Index within cB_Maps, not within ccgs, because configs of other libraries are
            // skipped.
            int cur_Map = 0;
            this.cB_Maps.Items.Clear();

            // Without a selected library no config can be matched, so the list stays empty.
            if (this.curMapLib == null)
                return;

            if (ccgs.Count > 0)
            {
                foreach (DraneBexConfig cfg in ccgs)
                {
                    // Configs that belong to another content library are left out of the list.
                    if (!cfg.MapID.Equals(curMapLib.MapID))
                        continue;

                    // Each listed config runs CheckStartPoints on its field before it is shown.
                    cfg.Field.CheckStartPoints();

                    this.cB_Maps.Items.Add(cfg);
                    // When several configs carry bDeafault, the last one listed wins; SaveMapLib
                    // keeps exactly one flag set, so normally only one matches.
                    if (cfg.bDeafault)
                        cur_Map = cB_Maps.Items.Count - 1;

                }
            }

            // After Items.Clear the index is -1, so this assignment is always a change and raises
            // cB_Maps_SelectedIndexChanged, which loads the field views of the chosen config.
            if (cB_Maps.Items.Count > 0)
                cB_Maps.SelectedIndex = cur_Map;

        }


        /// <summary>
        /// Rebuilds the platform list from GP_SYS and selects sel_platform, or, when it is null,
        /// the platform whose AppID is the stored default, or else the first one. Selecting an item
        /// raises cB_Platform_SelectedIndexChanged, which refreshes the library and content lists
        /// below it.
        /// </summary>
        private void LoadPlatforms(GP_SYS.GP_Platform sel_platform )
        {

            // Clearing empties the selection, so selecting an item again counts as a change even
            // when it is the same platform, and the dependent lists are rebuilt.
            this.cB_Platform.Items.Clear();

            foreach (GP_SYS.GP_Platform pt in GP_SYS.GetSysInfo().platforms)
            {
                // Platforms with status NA are not offered at all.
                if (pt.Status == GP_Status.NA)
                    continue;
                this.cB_Platform.Items.Add(pt);

            }
            // With no usable platform nothing is selected, and curPlatform keeps whatever value it
            // had.
            if (this.cB_Platform.Items.Count == 0)
                return;

            if (sel_platform != null)
            {
                // The item is found by its equality with the listed platforms, so sel_platform
                // must be one of the objects GetSysInfo returned for this to select it.
                this.cB_Platform.SelectedItem = sel_platform;
            }
            else
            {
                foreach (object obj in this.cB_Platform.Items)
                {
                    GP_SYS.GP_Platform gpp = (GP_SYS.GP_Platform)obj;

                    // Picks the platform that GP_SYS reports as the default AppID.
                    if (gpp.AppID == GP_SYS.GetDeafault_AppID())
                    {
                        this.cB_Platform.SelectedItem = obj;
                        break;
                    }

                }
                // If no platform matches the default AppID, the first listed platform is selected.
                if (this.cB_Platform.SelectedItem == null && this.cB_Platform.Items.Count > 0)
                    this.cB_Platform.SelectedIndex = 0;

            }
        }

        /// <summary>
        /// Opens the dialog with no config passed in; the content list comes entirely from the
        /// selected library file.
        /// </summary>
        public RobotPositionSelectForm()
        {
            InitializeComponent_Inner();

            // Runs the whole selection chain, so the platform, library and content lists are
            // filled before the form is shown.
            this.LoadPlatforms(null);

            // Drag-to-move is attached here; the other constructor does not attach it.
            this.MouseDown += new MouseEventHandler(ScoreBoardForm_MouseDown);

        }

        /// <summary>
        /// Shows the field views of one content config and prepares the start and end direction
        /// lists. Fixed gantry robot types are held to the first view with a single default
        /// direction, and their three combo boxes are locked; all other types get them unlocked.
        /// </summary>
        private void LoadFieldConfig(CS.NorleFen.Lib.CFG2018.DraneBexConfig cc)
        {
            // A null config leaves curMapCfg and the lists unchanged.
            if (cc == null)
                return;

            this.curMapCfg = cc;

            // Old views are removed so views of the previous content cannot be picked.
            this.cB_Fields.Items.Clear();

            foreach (var fld in cc.Field.BotAndViews)
                this.cB_Fields.Items.Add(fld);

            // Keeps the stored index in range: 5 with three views becomes 0, and -1 becomes 0; an
            // index of 0 is also rewritten as 0, so only values 1 to count-1 survive.
            if (cc.Field.SelBVIdx >= cB_Fields.Items.Count|| cc.Field.SelBVIdx <= 0)
                cc.Field.SelBVIdx = 0;

            // The index was -1 after the clear, so this assignment raises
            // cB_Fields_SelectedIndexChanged, which fills both direction lists from the chosen
            // view.
            this.cB_Fields.SelectedIndex = cc.Field.SelBVIdx;

            // Records the index here as well, so selected_Fld_View_idx is right even when the
            // change event does not set it.
            this.selected_Fld_View_idx = this.cB_Fields.SelectedIndex;

            // Only used by the fixed-type branch, which replaces it with view 0.
            CBotAndView bvs = cc.Field.BotAndViews[cc.Field.SelBVIdx];

            bool bfix = false;
            // The two fixed gantry types are the only ones that get the restricted setup below.
            if (this.curMapCfg.RobDesp.mBotProp.NorleFen_Type == CS.Base.RobotDesign.DraneBexType.DraneBexGantryLd_Fix_CSC ||
            this.curMapCfg.RobDesp.mBotProp.NorleFen_Type == CS.Base.RobotDesign.DraneBexType.DraneBexGantryLd_Fix)
                bfix = true;

            if (bfix)
            { 
                // Setting index 0 may raise cB_Fields_SelectedIndexChanged, which fills the
                // direction lists using the view's original point types; the type change and
                // reload below come after it so that the final lists hold only the single default
                // entry.
                this.cB_Fields.SelectedIndex = 0;
                bvs = cc.Field.BotAndViews[0];
                // This changes the config object itself, so the single-direction type is saved
                // with the list when OK is pressed.
                bvs.StP.SP_Type = StPointType.StPoint_1;
                bvs.EndP.SP_Type = StPointType.StPoint_1;

                // Reloads with the new StPoint_1 type; LoadPointDirection also resets a stored
                // direction that no longer fits to 0.
                this.LoadPointDirection(bvs.StP, this.cB_StartDirection);
                this.LoadPointDirection(bvs.EndP, this.cB_EndDirection);

                // The user cannot change the view or the directions of a fixed type.
                this.cB_Fields.Enabled = false;
                this.cB_StartDirection.Enabled = false;
                this.cB_EndDirection.Enabled = false;
            }
            else
            {
                // Enabled again because the previously selected content may have been a fixed type
                // that disabled these controls.
                this.cB_Fields.Enabled = true;
                this.cB_StartDirection.Enabled = true;
                this.cB_EndDirection.Enabled = true;
            }
        }

        /// <summary>
        /// Empty handler attached to the Click event of the labels in groupBox1.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies one file only when the source exists and the target does not, so an existing
        /// target file is kept.
        /// </summary>
        private void CopeFile(string source, string target)
        {
            if (!File.Exists(source))
                return;

            if (File.Exists(target))
                return;

            File.Copy(source, target, true);
        }
        /// <summary>
        /// Copies the *.CFA and *.ENC files at the top level of Source_DIR into Target_DIR and
        /// creates Target_DIR first; subfolders are not copied.
        /// </summary>
        private void CopyDirectory(string Source_DIR, string Target_DIR)
        {
            Directory.CreateDirectory(Target_DIR);

            DirectoryInfo dirInfo_source = new DirectoryInfo(Source_DIR);

            FileInfo[] files = dirInfo_source.GetFiles("*.CFA");

            foreach (FileInfo file in files)
            {
                // The new path is built by replacing the source folder text inside the full path:
                // with Source_DIR C:\a and Target_DIR D:\b, C:\a\x.CFA becomes D:\b\x.CFA. Replace
                // changes every occurrence of that text in the path.
                string fnew = file.FullName.Replace(Source_DIR, Target_DIR);
                CopeFile(file.FullName, fnew);
            }

            files = dirInfo_source.GetFiles("*.ENC");

            foreach (FileInfo file in files)
            {
                string fnew = file.FullName.Replace(Source_DIR, Target_DIR);
                CopeFile(file.FullName, fnew);
            }

        }

        /// <summary>
        /// Checks the chain platform, library and content in that order, shows a message in both
        /// languages for the first missing step and returns with the form still open. When all
        /// checks pass it writes the chosen view and directions into the config and saves the
        /// library.
        /// </summary>
        private void bt_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Each check returns before Close, so the user can fix the selection and press OK
                // again.
                if (curPlatform == null)
                {
                    CS.Base.Doc.GP_SYS.Show("Please select platform", "请选择平台");
                    return;
                }

                if (!(curPlatform.Status != GP_Status.Registered && curPlatform.Status != GP_Status.GoodToRegister)  || curPlatform.Status == GP_Status.NA )
                {

                    CS.Base.Doc.GP_SYS.Show("Please register platform", "请注册平台");
                    return;
                }
                if (curMapLib == null)
                {
                    // curMapLib is null when the selected platform has no libraries of its own
                    // AppID.
                    CS.Base.Doc.GP_SYS.Show("Please select content library", "请选择内容包");
                    return;
                }

                if ( !(curMapLib.Status != GP_Status.Registered && curMapLib.Status != GP_Status.GoodToRegister) || curMapLib.Status == GP_Status.NA)
                {

                    CS.Base.Doc.GP_SYS.Show("Please register content library", "请注册内容包");
                    return;
                }
                if (curMapCfg == null)
                {
                    // curMapCfg is null when the library has no content for its MapID, or when the
                    // picked content had passed its deadline.
                    CS.Base.Doc.GP_SYS.Show("Please select content", "请选择内容");
                    return;
                }

                // Stores the view chosen in cB_Fields as the config's selected view before that
                // view is looked up.
                curMapCfg.Field.SelBVIdx = this.selected_Fld_View_idx;

                // The start and end points of this view receive the selected directions.
                CBotAndView bvs = curMapCfg.Field.BotAndViews[curMapCfg.Field.SelBVIdx];

                if(cB_StartDirection.SelectedIndex > 0)
                    bvs.StP.SlectedDiretion = this.cB_StartDirection.SelectedIndex;

                if (cB_EndDirection.SelectedIndex > 0)
                    bvs.EndP.SlectedDiretion = this.cB_EndDirection.SelectedIndex;

                // Saves the whole list that holds curMapCfg to the library's file and records the
                // default platform and library.
                this.SaveMapLib(curMapLib.CFL_Name);


            }
            catch (Exception ex)
            {
                // Errors while saving are shown as a message; execution continues to Close below.
                MessageBox.Show(ex.Message);
            }

            // Reached after a successful save and after a caught exception alike, so the form
            // closes in both cases.
            Close();
        }

        /// <summary>
        /// Empty Load handler; all filling is done in the constructors.
        /// </summary>
        private void RobotPositionSelectForm_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Makes the chosen content current, unless its deadline has passed, and then shows its
        /// field views and directions.
        /// </summary>
        private void cB_Maps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cB_Maps.SelectedItem == null)
            {
                // With no content selected, bt_OK_Click will ask for a content choice.
                this.curMapCfg = null;
                return;
            }

            this.curMapCfg = this.cB_Maps.SelectedItem as CS.NorleFen.Lib.CFG2018.DraneBexConfig;

            // The deadline day is built at midnight at its start, so content stops being
            // selectable as soon as that day begins, not when it ends.
            DateTime dt = new DateTime(this.curMapCfg.DL_Year, this.curMapCfg.DL_Month, this.curMapCfg.DL_Day);
            if (dt.Ticks < System.DateTime.Now.Ticks)
            {
                // Clearing the selection can re-enter this handler, which then takes the null
                // branch above.
                this.cB_Maps.SelectedItem = null;
                this.curMapCfg = null;
                return;
            }

            // Content that is still valid is loaded into cB_Fields and the direction lists.
            LoadFieldConfig((CS.NorleFen.Lib.CFG2018.DraneBexConfig)this.cB_Maps.SelectedItem);

        }

        /// <summary>
        /// Stores the chosen view index and rebuilds the start and end direction lists from that
        /// view's points.
        /// </summary>
        private void cB_Fields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared list raises this event with no item; nothing is changed then.
            if (this.cB_Fields.SelectedItem == null)
                return;

            CBotAndView bv = (CBotAndView)cB_Fields.SelectedItem;

            this.selected_Fld_View_idx = this.cB_Fields.SelectedIndex;
            this.LoadPointDirection(bv.StP, this.cB_StartDirection);
            this.LoadPointDirection(bv.EndP, this.cB_EndDirection);

        }

        /// <summary>
        /// Fills cb with the direction names that a point of this type allows, in the display
        /// language, then selects the point's stored direction. StPoint_1 gives one entry,
        /// StPoint_2 four, StPoint_4 eight and StPoint_8 sixteen; any other type leaves the list
        /// empty.
        /// </summary>
        private void LoadPointDirection(StPoint st, ComboBox cb)
        {
            // With no point the list keeps its old entries.
            if (st == null)
                return;

            // The entries set in the designer are replaced here.
            cb.Items.Clear();


            // Both language branches list the same number of entries per type in the same order,
            // so a stored index names the same direction in either language.
            if (LanHelp.iLanShow != LanguageID.CN)
            {

                // The single entry gives index 0 as the only choice.
                if (st.SP_Type == StPointType.StPoint_1)
                    cb.Items.Add("Default");

                else if (st.SP_Type == StPointType.StPoint_2)
                {
                    // Four directions, each a quarter turn counterclockwise from the previous one,
                    // starting at North: index 2 is South.
                    cb.Items.Add("North");
                    cb.Items.Add("West");
                    cb.Items.Add("South");
                    cb.Items.Add("East");


                }
                else if (st.SP_Type == StPointType.StPoint_4)
                {
                    // Eight directions in 45-degree steps counterclockwise from North: index 3 is
                    // South-West, index 7 North-East.
                    cb.Items.Add("North");
                    cb.Items.Add("North-West");
                    cb.Items.Add("West");
                    cb.Items.Add("South-West");
                    cb.Items.Add("South");
                    cb.Items.Add("South-East");
                    cb.Items.Add("East");
                    cb.Items.Add("North-East");
                }
                else if (st.SP_Type == StPointType.StPoint_8)
                {
                    // Sixteen directions in 22.5-degree steps counterclockwise from North: index 4
                    // is West and index 12 is East.
                    cb.Items.Add("North");
                    cb.Items.Add("North-North-West");
                    cb.Items.Add("North-West");
                    cb.Items.Add("West-North-West");
                    cb.Items.Add("West");
                    cb.Items.Add("West-South-West");
                    cb.Items.Add("South-West");
                    cb.Items.Add("South-South-West");
                    cb.Items.Add("South");
                    cb.Items.Add("South-South-East");
                    cb.Items.Add("South-East");
                    cb.Items.Add("East-South-East");
                    cb.Items.Add("East");
                    cb.Items.Add("East-North-East");
                    cb.Items.Add("North-East");
                    cb.Items.Add("North-North-East");

                }

            }
            else
            {

                // Chinese counterpart of the single default entry.
                if (st.SP_Type == StPointType.StPoint_1)
                    cb.Items.Add("默认");

                else if (st.SP_Type == StPointType.StPoint_2)
                {
                    // Same order as the English four-entry list.
                    cb.Items.Add("北");
                    cb.Items.Add("西");
                    cb.Items.Add("南");
                    cb.Items.Add("东");
                }
                else if (st.SP_Type == StPointType.StPoint_4)
                {
                    // Same order as the English eight-entry list.
                    cb.Items.Add("北");
                    cb.Items.Add("西北");
                    cb.Items.Add("西");
                    cb.Items.Add("西南");
                    cb.Items.Add("南");
                    cb.Items.Add("东南");
                    cb.Items.Add("东");
                    cb.Items.Add("东北");

                }
                else if (st.SP_Type == StPointType.StPoint_8)
                {
                    // Same order as the English sixteen-entry list; each in-between name pairs the
                    // nearer diagonal with the nearer main direction.
                    cb.Items.Add("北");
                    cb.Items.Add("西北-北");

                    cb.Items.Add("西北");
                    cb.Items.Add("西北-西");

                    cb.Items.Add("西");
                    cb.Items.Add("西南-西");

                    cb.Items.Add("西南");
                    cb.Items.Add("西南-南");

                    cb.Items.Add("南");
                    cb.Items.Add("东南-南");


                    cb.Items.Add("东南");
                    cb.Items.Add("东南-东");

                    cb.Items.Add("东");
                    cb.Items.Add("东北-东");

                    cb.Items.Add("东北");
                    cb.Items.Add("东北-北");

                }
            }

            // Keeps the stored direction when it fits the new list; otherwise both the list and
            // the stored value are reset to 0. A stored 5 on a StPoint_2 point, with four entries,
            // becomes 0.
            if (cb.Items.Count > st.SlectedDiretion)
                cb.SelectedIndex = st.SlectedDiretion;
            else
                cb.SelectedIndex = st.SlectedDiretion = 0;
        }


        /// <summary>
        /// Empty handler; the selected direction is read only in bt_OK_Click.
        /// </summary>
        private void cB_StartPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Empty handler, like the start position handler above.
        /// </summary>
        private void cB_EndPosition_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler attached to cB_StartDirection; its selection is read when OK is pressed.
        /// </summary>
        private void cB_StartDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
                    }

        /// <summary>
        /// Paints one cB_Fields entry in light yellow text on the dark list. Index -1, which is
        /// used for the closed box with no selection, paints entry 0, and an empty list paints
        /// nothing visible.
        /// </summary>
        private void cB_Fields_DrawItem(object sender, DrawItemEventArgs e)
        {
            int index = e.Index >= 0 ? e.Index : 0;
            System.Drawing.Brush myBrush = System.Drawing.Brushes.LightYellow;

            if (this.cB_Fields.Items.Count>0)
                e.Graphics.DrawString(cB_Fields.Items[index].ToString(), e.Font, myBrush, e.Bounds, System.Drawing.StringFormat.GenericDefault);
            else
                e.Graphics.DrawString("", e.Font, myBrush, e.Bounds, System.Drawing.StringFormat.GenericDefault);

            // Draws the focus frame so keyboard selection stays visible; the background is left as
            // the system prepared it.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Same painting rule as cB_Fields_DrawItem, for the content list.
        /// </summary>
        private void cB_Maps_DrawItem(object sender, DrawItemEventArgs e)
        {

            // Index -1 maps to entry 0, so the closed box shows the first item while nothing is
            // selected.
            int index = e.Index >= 0 ? e.Index : 0;

            System.Drawing.Brush myBrush = System.Drawing.Brushes.LightYellow;

            if (this.cB_Maps.Items.Count > 0)
                e.Graphics.DrawString(cB_Maps.Items[index].ToString(), e.Font, myBrush, e.Bounds, System.Drawing.StringFormat.GenericDefault);
            else
                e.Graphics.DrawString("", e.Font, myBrush, e.Bounds, System.Drawing.StringFormat.GenericDefault);

            e.DrawFocusRectangle();

        }

        /// <summary>
        /// Same painting rule, for the content library list.
        /// </summary>
        private void cB_ContentLIb_DrawItem(object sender, DrawItemEventArgs e)
        {

            int index = e.Index >= 0 ? e.Index : 0;

            System.Drawing.Brush myBrush = System.Drawing.Brushes.LightYellow;
            // The text comes from each GP_Map's ToString.
            if (cB_ContentLIb.Items.Count > 0)
                e.Graphics.DrawString(cB_ContentLIb.Items[index].ToString(), e.Font, myBrush, e.Bounds, System.Drawing.StringFormat.GenericDefault);
            else
                e.Graphics.DrawString("", e.Font, myBrush, e.Bounds, System.Drawing.StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }


        /// <summary>
        /// Same painting rule, for the platform list; the text comes from each platform's ToString.
        /// </summary>
        private void cB_Platform_DrawItem(object sender, DrawItemEventArgs e)
        {
            int index = e.Index >= 0 ? e.Index : 0;
            System.Drawing.Brush myBrush = System.Drawing.Brushes.LightYellow;

            if (this.cB_Platform.Items.Count>0)
                e.Graphics.DrawString(this.cB_Platform.Items[index].ToString(), e.Font, myBrush, e.Bounds, System.Drawing.StringFormat.GenericDefault);
            else
                e.Graphics.DrawString("", e.Font, myBrush, e.Bounds, System.Drawing.StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Makes the chosen platform current, lists only the content libraries with the same AppID,
        /// and selects the library that GP_SYS reports as default for this platform, or else the
        /// first. Selecting a library raises cB_ContentLIb_SelectedIndexChanged, which loads its
        /// content.
        /// </summary>
        private void cB_Platform_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cB_Platform.SelectedItem == null)
                return;

            // A cleared list (null item) returns above and leaves curPlatform as it was.
            this.curPlatform = (CS.Base.Doc.GP_SYS.GP_Platform)this.cB_Platform.SelectedItem;

            // Libraries and field views of the previous platform are removed before the new ones
            // are added.
            this.cB_ContentLIb.Items.Clear();

            this.cB_Fields.Items.Clear();

            // Reset so that OK cannot save against a library of the previous platform.
            this.curMapLib = null;

            // A platform without maps ends with an empty library list and curMapLib null.
            if (this.curPlatform.Maps == null || this.curPlatform.Maps.Count == 0)
                return;

           
            foreach (var cfg in this.curPlatform.Maps)
            {
                // Only maps whose AppID matches the platform are offered.
                if (this.curPlatform.AppID != cfg.AppID)
                    continue;

                this.cB_ContentLIb.Items.Add(cfg);
            }

            if (this.curMapLib != null)
            {
                this.cB_ContentLIb.SelectedItem = this.curMapLib;
                return;
            }

            CS.Base.Doc.GP_SYS.GP_Map defMap = null;
            foreach (object obcfg in this.cB_ContentLIb.Items)
            {
                var cfg = (CS.Base.Doc.GP_SYS.GP_Map)obcfg;

                // The stored default MapID for this platform's AppID decides which library is
                // preselected.
                if (cfg.MapID.Equals(CS.Base.Doc.GP_SYS.GetDeafault_MapID(curPlatform.AppID)))
                {
                    defMap = cfg;
                    break;
                }

            }
            // If no map matched the AppID, nothing is selected and curMapLib stays null.
            if (this.cB_ContentLIb.Items.Count <= 0)
                return;


            // The list was empty after Clear, so either assignment is a change and raises the
            // library handler.
            if (defMap != null)
                this.cB_ContentLIb.SelectedItem = defMap;
            else if (this.cB_ContentLIb.Items.Count > 0)
                this.cB_ContentLIb.SelectedIndex = 0;

        }


        /// <summary>
        /// Reads a content library file from the Recipe folder into a config list, then renames its
        /// entries from a name file in the same folder. Each name-file line is split on commas and
        /// semicolons: the first token is matched against config file names, the second becomes the
        /// display and field name, and the rest name the field views in order. Returns null when
        /// the file is missing or any step throws.
        /// </summary>
        private List<DraneBexConfig> LoadMapLib(string ML_File, CBase.LanguageID lan)
        {
            try
            {
                // The file name is appended directly to the Recipe folder path returned by
                // CSF.Get.
                string mlfile = CS.Base.Doc.CSF.Get(CS.Base.Doc.CSFolder.Recipe) + ML_File;

                // A missing file gives null, and the caller then keeps its current list.
                if (!File.Exists(mlfile))
                    return null;

                // Deserialized through Archive's LoadObj with its type map; the cast assumes the
                // file holds a list of DraneBexConfig.
                List<DraneBexConfig> ret = (List<DraneBexConfig>)LoadObj(mlfile, typeof(List<DraneBexConfig>), BRASAREL.Archive.GetMap());

                //改名

                FileInfo finfo = new FileInfo(CS.Base.Doc.CSF.Get(CS.Base.Doc.CSFolder.Recipe) + ML_File);

                // DEF.txt is the name file used for every language other than CN.
                string deffile = finfo.Directory.FullName + "\\DEF.txt";

                // For CN, DEFCN.txt is preferred, with DEF.txt as the fallback when it does not
                // exist.
                if (lan == LanguageID.CN)
                {
                    deffile = finfo.Directory.FullName + "\\DEFCN.txt";

                    if (!File.Exists(deffile))
                    {
                        deffile = finfo.Directory.FullName + "\\DEF.txt";
                    }
                }


                // Without a name file the configs keep the names stored in the library file.
                if (!File.Exists(deffile))
                    return ret;

                string[] fls = System.IO.File.ReadAllLines(deffile);

                // An empty name file leaves all names unchanged.
                if (fls == null || fls.Length <1)
                    return ret;

                foreach (string line in fls)
                {
                    // Commas and semicolons both separate tokens, and empty tokens are dropped, so
                    // "A12,,Hall" gives two tokens, A12 and Hall.
                    string[] sps = { ",", ";" };

                    string[] toks = line.Split(sps,System.StringSplitOptions.RemoveEmptyEntries);

                    // Lines with fewer than two tokens carry no display name and are skipped.
                    if (toks == null ||toks.Length <2)
                        continue;


                    CS.NorleFen.Lib.CFG2018.DraneBexConfig tar = null;
                    foreach (CS.NorleFen.Lib.CFG2018.DraneBexConfig cfg in ret)
                    {
                        // Matching is by substring and takes the first match, so a token A1 would
                        // also match a config whose FileName contains A12 if that config comes
                        // first in the list.
                        if (cfg.FileName.Contains(toks[0]))
                        {
                            tar = cfg;
                            break;
                        }

                    }

                    // A token that matches no config is reported in the display language and the
                    // line is skipped.
                    if (tar == null)
                    {
                        MessageBox.Show(CS.Base.Doc.GP_SYS.Get("Please check the Map Name File:" + toks[0] + ".", "请检查地图名字文件"+ toks[0] +"。"));
                        continue;

                    }

                    // Display name and field name are both set to the same token.
                    tar.DisplayName = toks[1];

                    tar.Field.Name = toks[1];

                    // The line must name no more views than the field has; for example, four view
                    // tokens require at least four BotAndViews entries.
                    if(tar.Field.BotAndViews == null || tar.Field.BotAndViews.Count < toks.Length - 2 )
                    {
                        break;
                    }
                    for(int i= 2; i < toks.Length; i++ )
                    {
                        // Token i names view i-2: in "A12,Hall,Left,Right", view 0 becomes Left
                        // and view 1 becomes Right.
                        tar.Field.BotAndViews[i - 2].Name = toks[i];
                    }

                }
                return ret;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Any exception is shown to the user and null is returned, so the caller keeps its
                // current list.
                return null;
            }
        }

        /// <summary>
        /// Makes curMapCfg the only config flagged as default, writes the whole list back to the
        /// library file that LoadMapLib read, and passes the platform and library IDs to
        /// GP_SYS.SaveDeafaultInfo.
        /// </summary>
        private void SaveMapLib(string ML_File)
        {
            try
            {
                string mlfile = CS.Base.Doc.CSF.Get(CS.Base.Doc.CSFolder.Recipe) + ML_File;

                // Clearing every flag first leaves exactly one default after the next line, so
                // Init selects that entry next time.
                foreach (var  cfg  in incfgs)
                {
                    cfg.bDeafault = false;
                }
                // curMapCfg comes from cB_Maps, whose items Init took from the same list that is
                // stored in incfgs, so the flag set here is saved with the list.
                this.curMapCfg.bDeafault = true;

                // Serialized with the same type and Archive map that LoadObj uses, so LoadMapLib
                // can read the file back.
                BRASAREL.Archive.SaveObj(this.incfgs, typeof(List<DraneBexConfig>), mlfile, BRASAREL.Archive.GetMap());

                // GP_SYS receives this platform and library pair only when both are selected.
                if (curPlatform != null && curMapLib != null)
                {
                    CS.Base.Doc.GP_SYS.SaveDeafaultInfo(curPlatform.AppID, curMapLib.MapID);

                }
            }
            catch (Exception ex)
            {
                // Save errors are shown, and bt_OK_Click closes the form afterwards.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Makes the chosen library current, loads its content list in the library's language and
        /// shows the entries that belong to this library.
        /// </summary>
        private void cB_ContentLIb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cB_ContentLIb.SelectedItem == null)
                    return;

                // curMapLib is set before loading, because Init filters by its MapID.
                this.curMapLib = ((CS.Base.Doc.GP_SYS.GP_Map)this.cB_ContentLIb.SelectedItem);

                // The library's language decides whether DEFCN.txt or DEF.txt supplies the names.
                var ret = this.LoadMapLib(this.curMapLib.CFL_Name, this.curMapLib.GetLanguage());

                if (ret != null)
                {
                    // Init runs before incfgs is replaced; the handlers it raises use curMapCfg,
                    // and incfgs is read only when saving.
                    this.Init(ret);
                    this.incfgs = ret;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the platform list and keeps the current platform selected, which refreshes the
        /// library and content lists below it.
        /// </summary>
        private void bt_PtFm_Reg_Click(object sender, EventArgs e)
        {
            if (this.curPlatform == null)
            {
                CS.Base.Doc.GP_SYS.Show("Please select a platform", "请选定平台");
                return;
            }

            this.LoadPlatforms(curPlatform);

        }

        /// <summary>
        /// Copies the whole tree under source into target: each subfolder is created under target
        /// with the same name and filled recursively, then the files of the current folder are
        /// copied. CopyTo without an overwrite flag throws when a file of that name already exists,
        /// and the callers catch and show that error.
        /// </summary>
        public static void CopyFilesRecursively(DirectoryInfo source, DirectoryInfo target)
        {
            // Null folders copy nothing.
            if (source == null || target == null)
                return;

            // Comparing the same object with itself ends the copy at once.
            if (source.Equals(target))
                return;

            foreach (DirectoryInfo dir in source.GetDirectories())
                CopyFilesRecursively(dir, target.CreateSubdirectory(dir.Name));

            foreach (FileInfo file in source.GetFiles())
                file.CopyTo(Path.Combine(target.FullName, file.Name));

        }

        /// <summary>
        /// Imports a platform: the user picks a .gpp file, it is read as XML into a GP_Platform,
        /// the whole folder that holds it is copied into the map library folder, registration
        /// status is refreshed, and the imported platform is selected.
        /// </summary>
        private void bt_PtFm_Add_Click(object sender, EventArgs e)
        {
            try
            {

                OpenFileDialog dlg = new OpenFileDialog();

                dlg.Filter = "Auto-Driving Platform(*.gpp)|*.gpp";
                dlg.Title = "Open a Auto-Driving Platform Configure File";

                dlg.RestoreDirectory = true;
                dlg.Multiselect = false;

                // Cancelling the dialog changes nothing.
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                string fname = dlg.FileName;

                // The XML is read mainly for the AppID that selects the platform afterwards.
                GP_Platform pf = (GP_Platform)BRASAREL.Archive.Load_XMLObj(fname, typeof(GP_Platform));

                FileInfo finfo = new FileInfo(fname);

                var sorDir = new DirectoryInfo(finfo.Directory.FullName);

                string n_MAP_dir = GP_SYS.GetMapLibFolder();
                var desDir = new DirectoryInfo(n_MAP_dir);

                // Every file beside the .gpp and in its subfolders is copied, not only the .gpp
                // itself.
                CopyFilesRecursively(sorDir, desDir);

                // Status is refreshed after the copy so the new platform is no longer NA and
                // LoadPlatforms lists it.
                GP_SYS.UpdateRegStatus();

                this.LoadPlatforms(null);
                // The platform list is indexed by the numeric AppID here, so the entry at that
                // position is selected, which in turn fills the library list.
                this.cB_Platform.SelectedItem = GP_SYS.GetSysInfo().platforms[(int)pf.AppID];

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Registers the selected content library through GP_SYS and then rebuilds the lists so the
        /// new status is shown.
        /// </summary>
        private void bt_CtLib_Reg_Click(object sender, EventArgs e)
        {
            if (this.curMapLib == null)
            {
                CS.Base.Doc.GP_SYS.Show("Please select a platform", "请选定平台");
                return;
            }
            // Passed by ref, so RegMap can replace the curMapLib object itself.
            CS.Base.Doc.GP_SYS.RegMap(ref this.curMapLib);

            // Calling the handler directly rebuilds the library list for the current platform and
            // resets curMapLib, even though the platform selection has not changed.
            cB_Platform_SelectedIndexChanged(null, null);

            // A second rebuild starting from the platform list; the library is then preselected
            // again by the stored default or by list position.
            this.LoadPlatforms(curPlatform);

        }

        /// <summary>
        /// Imports a content library: the user picks a .gpm file, the library must belong to the
        /// selected platform and that platform must not be NA, then its folder is copied into the
        /// map library folder and the new library is selected.
        /// </summary>
        private void bt_CtLib_Add_Click(object sender, EventArgs e)
        {

            try
            {
                OpenFileDialog dlg = new OpenFileDialog();

                dlg.Filter = "Auto-Driving Content Library(*.gpm)|*.gpm";
                dlg.Title = "Open a Auto-Driving Content Library";

                dlg.RestoreDirectory = true;
                dlg.Multiselect = false;

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                string fname = dlg.FileName;

                // Read as XML into a GP_Map, whose AppID and MapID drive the checks and the final
                // selection.
                GP_Map mp = (GP_Map)BRASAREL.Archive.Load_XMLObj(fname, typeof(GP_Map));

                // A library made for another platform is refused before anything is copied.
                if (mp.AppID != this.curPlatform.AppID)
                {
                    CS.Base.Doc.GP_SYS.Show("The content is not for the selected platform!", "地图不是当前选定平台的！");
                    return;

                }

                // The platform list is indexed by the numeric AppID to find the platform the
                // library needs.
                string pfname = CS.Base.Doc.GP_SYS.GetSysInfo().platforms[(int)mp.AppID].Name;

                // A platform with status NA is not listed, so the library could not be shown and
                // is refused.
                if ( CS.Base.Doc.GP_SYS.GetSysInfo().platforms[(int)mp.AppID].Status == GP_Status.NA)
                {
                    CS.Base.Doc.GP_SYS.Show("The platorm:\"" + pfname + " required by map is not existing", "地图所需的平台：\"" + pfname + "\" 不存在");

                    return;

                }

                FileInfo finfo = new FileInfo(fname);

                var sorDir = new DirectoryInfo(finfo.Directory.FullName);

                string n_MAP_dir = GP_SYS.GetMapLibFolder();
                var desDir = new DirectoryInfo(n_MAP_dir);

                // The whole folder of the .gpm, with its subfolders, is copied.
                CopyFilesRecursively(sorDir, desDir);


                // Refreshing status after the copy lets the new library show up under its
                // platform.
                GP_SYS.UpdateRegStatus();


                this.LoadPlatforms(null);
                // Selecting the platform rebuilds cB_ContentLIb, so the loop below searches the
                // refreshed list.
                this.cB_Platform.SelectedItem = GP_SYS.GetSysInfo().platforms[(int)mp.AppID];

                foreach (object obj in this.cB_ContentLIb.Items)
                {
                    GP_Map mpp = (GP_Map)obj;

                    // Libraries are matched by MapID; selecting the match loads its content
                    // through cB_ContentLIb_SelectedIndexChanged.
                    if (mpp.MapID.Equals(mp.MapID))
                    {
                        this.cB_ContentLIb.SelectedItem = obj;
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Ctrl+V shows the registration info string that CS.Core.System gives for the selected
        /// platform's AppID, and Ctrl+C does the same for the selected library's MapID, each with
        /// the same fixed suffix. KeyPreview set in the designer lets the form see these keys
        /// before the focused control does.
        /// </summary>
        private void RobotPositionSelectForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                // Without a platform, a prompt in the display language is shown instead.
                if (this.curPlatform == null)
                    MessageBox.Show(GP_SYS.Get("Please select a platform", "请选择一个平台"));
                else
                    MessageBox.Show(CS.Core.System.Get_CSC_RegInfo(curPlatform.AppID.ToString() + " 8900"));

            }

            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                // Without a library, a prompt in the display language is shown instead.
                if (this.curMapLib == null)
                    MessageBox.Show(GP_SYS.Get("Please select a content library", "请选择一个内容库"));
                else
                    MessageBox.Show(CS.Core.System.Get_CSC_RegInfo(curMapLib.MapID + " 8900"));
            }
        }

        /// <summary>
        /// Standard form disposal: the component container is released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// English layout. Only the platform, content library and content groups and the OK button
        /// are visible: the field and direction group and both Add buttons start hidden. It
        /// attaches the same change, paint and click handlers as the Chinese layout, so the
        /// selection logic does not depend on the language.
        /// </summary>
        private void InitializeComponent_EN()
        {
            this.bt_OK = new System.Windows.Forms.Button();
            this.cB_Fields = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cB_StartDirection = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cB_EndDirection = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cB_Platform = new System.Windows.Forms.ComboBox();
            this.bt_PtFm_Reg = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bt_PtFm_Add = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cB_ContentLIb = new System.Windows.Forms.ComboBox();
            this.bt_CtLib_Reg = new System.Windows.Forms.Button();
            this.bt_CtLib_Add = new System.Windows.Forms.Button();
            this.group_Content = new System.Windows.Forms.GroupBox();
            this.cB_Maps = new System.Windows.Forms.ComboBox();
            // Layout is suspended while the controls are configured and resumed at the end, so it
            // is computed once.
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.group_Content.SuspendLayout();
            this.SuspendLayout();

            this.bt_OK.BackColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.bt_OK.FlatAppearance.BorderSize = 0;
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_OK.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.bt_OK.ForeColor = System.Drawing.Color.White;
            this.bt_OK.Location = new System.Drawing.Point(209, 401);
            this.bt_OK.Margin = new System.Windows.Forms.Padding(4);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(196, 37);
            this.bt_OK.TabIndex = 2;
            this.bt_OK.Text = "OK";
            this.bt_OK.UseVisualStyleBackColor = false;
            // OK is the only visible way to save and close, since the control box is turned off
            // below.
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);

            this.cB_Fields.BackColor = System.Drawing.Color.FromArgb(76, 57, 64);
            // Owner drawing sends every item's painting to cB_Fields_DrawItem.
            this.cB_Fields.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            // DropDownList means only listed entries can be chosen; no free text can be typed.
            this.cB_Fields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Fields.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cB_Fields.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_Fields.FormattingEnabled = true;
            this.cB_Fields.Location = new System.Drawing.Point(11, 18);
            this.cB_Fields.Margin = new System.Windows.Forms.Padding(4);
            this.cB_Fields.Name = "cB_Fields";
            this.cB_Fields.Size = new System.Drawing.Size(117, 28);
            this.cB_Fields.TabIndex = 1;
            // The view list is hidden, but LoadFieldConfig still fills it and uses its selection.
            this.cB_Fields.Visible = false;
            this.cB_Fields.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cB_Fields_DrawItem);
            this.cB_Fields.SelectedIndexChanged += new System.EventHandler(this.cB_Fields_SelectedIndexChanged);

            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(148, 15);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 22);
            this.label5.TabIndex = 0;
            this.label5.Text = "终点";
            this.label5.Click += new System.EventHandler(this.label1_Click);

            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(98, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "起点";
            this.label1.Click += new System.EventHandler(this.label1_Click);

            this.cB_StartDirection.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_StartDirection.FormattingEnabled = true;
            // These designer entries are replaced by LoadPointDirection as soon as a view is
            // selected.
            this.cB_StartDirection.Items.AddRange(new object[] {
            "        North   ",
            "        NorthWest",
            "        West",
            "        SouthWest   ",
            "        South       ",
            "        SouthEast",
            "        East",
            "        NorthEast"});
            this.cB_StartDirection.Location = new System.Drawing.Point(9, 38);
            this.cB_StartDirection.Margin = new System.Windows.Forms.Padding(4);
            this.cB_StartDirection.Name = "cB_StartDirection";
            this.cB_StartDirection.Size = new System.Drawing.Size(131, 27);
            this.cB_StartDirection.TabIndex = 1;
            this.cB_StartDirection.SelectedIndexChanged += new System.EventHandler(this.cB_StartDirection_SelectedIndexChanged);

            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(7, 15);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 22);
            this.label3.TabIndex = 0;
            this.label3.Text = "选择方向";
            this.label3.Click += new System.EventHandler(this.label1_Click);

            this.cB_EndDirection.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_EndDirection.FormattingEnabled = true;
            this.cB_EndDirection.Items.AddRange(new object[] {
            "        North   ",
            "        NorthWest",
            "        West",
            "        SouthWest   ",
            "        South       ",
            "        SouthEast",
            "        East",
            "        NorthEast"});
            this.cB_EndDirection.Location = new System.Drawing.Point(33, 14);
            this.cB_EndDirection.Margin = new System.Windows.Forms.Padding(4);
            this.cB_EndDirection.Name = "cB_EndDirection";
            this.cB_EndDirection.Size = new System.Drawing.Size(57, 27);
            // Unlike the start list, this list has no change handler; bt_OK_Click reads its
            // selection.
            this.cB_EndDirection.TabIndex = 1;

            this.groupBox1.Controls.Add(this.cB_EndDirection);
            this.groupBox1.Controls.Add(this.cB_Fields);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cB_StartDirection);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(74, 33);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "场地";
            // Hidden group holding the view list and both direction lists; its controls keep
            // working from code.
            this.groupBox1.Visible = false;

            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(251, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 28);
            this.label2.TabIndex = 4;
            this.label2.Text = "Settings";

            this.cB_Platform.BackColor = System.Drawing.Color.FromArgb(62, 62, 68);
            // Owner drawing sends painting to cB_Platform_DrawItem.
            this.cB_Platform.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cB_Platform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Platform.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cB_Platform.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_Platform.FormattingEnabled = true;
            this.cB_Platform.Location = new System.Drawing.Point(19, 32);
            this.cB_Platform.Margin = new System.Windows.Forms.Padding(4);
            this.cB_Platform.Name = "cB_Platform";
            this.cB_Platform.Size = new System.Drawing.Size(431, 28);
            this.cB_Platform.TabIndex = 1;
            this.cB_Platform.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cB_Platform_DrawItem);
            // Changing the platform starts the rebuild of the library and content lists.
            this.cB_Platform.SelectedIndexChanged += new System.EventHandler(this.cB_Platform_SelectedIndexChanged);

            this.bt_PtFm_Reg.BackColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.bt_PtFm_Reg.FlatAppearance.BorderSize = 0;
            this.bt_PtFm_Reg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_PtFm_Reg.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.bt_PtFm_Reg.ForeColor = System.Drawing.Color.White;
            this.bt_PtFm_Reg.Location = new System.Drawing.Point(462, 29);
            this.bt_PtFm_Reg.Margin = new System.Windows.Forms.Padding(4);
            this.bt_PtFm_Reg.Name = "bt_PtFm_Reg";
            this.bt_PtFm_Reg.Size = new System.Drawing.Size(85, 31);
            this.bt_PtFm_Reg.TabIndex = 2;
            this.bt_PtFm_Reg.Text = "Activate";
            this.bt_PtFm_Reg.UseVisualStyleBackColor = false;
            // Activate reloads the platform list through bt_PtFm_Reg_Click.
            this.bt_PtFm_Reg.Click += new System.EventHandler(this.bt_PtFm_Reg_Click);

            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(64, 64, 70);
            this.groupBox2.Controls.Add(this.cB_Platform);
            this.groupBox2.Controls.Add(this.bt_PtFm_Reg);
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(26, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(563, 80);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Platform";

            this.bt_PtFm_Add.BackColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.bt_PtFm_Add.FlatAppearance.BorderSize = 0;
            this.bt_PtFm_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_PtFm_Add.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.bt_PtFm_Add.ForeColor = System.Drawing.Color.White;
            this.bt_PtFm_Add.Location = new System.Drawing.Point(414, 26);
            this.bt_PtFm_Add.Margin = new System.Windows.Forms.Padding(4);
            this.bt_PtFm_Add.Name = "bt_PtFm_Add";
            this.bt_PtFm_Add.Size = new System.Drawing.Size(111, 31);
            this.bt_PtFm_Add.TabIndex = 2;
            this.bt_PtFm_Add.Text = "Add";
            this.bt_PtFm_Add.UseVisualStyleBackColor = false;
            // The platform import button starts hidden.
            this.bt_PtFm_Add.Visible = false;
            this.bt_PtFm_Add.Click += new System.EventHandler(this.bt_PtFm_Add_Click);

            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(64, 64, 70);
            this.groupBox3.Controls.Add(this.cB_ContentLIb);
            this.groupBox3.Controls.Add(this.bt_CtLib_Reg);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(26, 175);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(563, 80);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Content Library";

            this.cB_ContentLIb.BackColor = System.Drawing.Color.FromArgb(62, 62, 68);
            this.cB_ContentLIb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cB_ContentLIb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_ContentLIb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cB_ContentLIb.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_ContentLIb.FormattingEnabled = true;
            this.cB_ContentLIb.Location = new System.Drawing.Point(19, 31);
            this.cB_ContentLIb.Margin = new System.Windows.Forms.Padding(4);
            this.cB_ContentLIb.Name = "cB_ContentLIb";
            this.cB_ContentLIb.Size = new System.Drawing.Size(431, 28);
            this.cB_ContentLIb.TabIndex = 1;
            this.cB_ContentLIb.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cB_ContentLIb_DrawItem);
            // Changing the library loads its content file.
            this.cB_ContentLIb.SelectedIndexChanged += new System.EventHandler(this.cB_ContentLIb_SelectedIndexChanged);

            this.bt_CtLib_Reg.BackColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.bt_CtLib_Reg.FlatAppearance.BorderSize = 0;
            this.bt_CtLib_Reg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CtLib_Reg.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.bt_CtLib_Reg.ForeColor = System.Drawing.Color.White;
            this.bt_CtLib_Reg.Location = new System.Drawing.Point(462, 31);
            this.bt_CtLib_Reg.Margin = new System.Windows.Forms.Padding(4);
            this.bt_CtLib_Reg.Name = "bt_CtLib_Reg";
            this.bt_CtLib_Reg.Size = new System.Drawing.Size(85, 31);
            this.bt_CtLib_Reg.TabIndex = 2;
            this.bt_CtLib_Reg.Text = "Activate";
            this.bt_CtLib_Reg.UseVisualStyleBackColor = false;
            // Activate registers the selected library through bt_CtLib_Reg_Click.
            this.bt_CtLib_Reg.Click += new System.EventHandler(this.bt_CtLib_Reg_Click);

            this.bt_CtLib_Add.BackColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.bt_CtLib_Add.FlatAppearance.BorderSize = 0;
            this.bt_CtLib_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CtLib_Add.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.bt_CtLib_Add.ForeColor = System.Drawing.Color.White;
            this.bt_CtLib_Add.Location = new System.Drawing.Point(366, 28);
            this.bt_CtLib_Add.Margin = new System.Windows.Forms.Padding(4);
            this.bt_CtLib_Add.Name = "bt_CtLib_Add";
            this.bt_CtLib_Add.Size = new System.Drawing.Size(110, 31);
            this.bt_CtLib_Add.TabIndex = 2;
            this.bt_CtLib_Add.Text = "Add";
            this.bt_CtLib_Add.UseVisualStyleBackColor = false;
            // The library import button starts hidden.
            this.bt_CtLib_Add.Visible = false;
            this.bt_CtLib_Add.Click += new System.EventHandler(this.bt_CtLib_Add_Click);

            this.group_Content.BackColor = System.Drawing.Color.FromArgb(64, 64, 70);
            this.group_Content.Controls.Add(this.cB_Maps);
            this.group_Content.ForeColor = System.Drawing.Color.White;
            this.group_Content.Location = new System.Drawing.Point(26, 274);
            this.group_Content.Name = "group_Content";
            this.group_Content.Size = new System.Drawing.Size(563, 85);
            this.group_Content.TabIndex = 6;
            this.group_Content.TabStop = false;
            this.group_Content.Text = "Content";

            this.cB_Maps.BackColor = System.Drawing.Color.FromArgb(62, 62, 68);
            this.cB_Maps.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cB_Maps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Maps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cB_Maps.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_Maps.FormattingEnabled = true;
            this.cB_Maps.Location = new System.Drawing.Point(22, 35);
            this.cB_Maps.Margin = new System.Windows.Forms.Padding(4);
            this.cB_Maps.Name = "cB_Maps";
            this.cB_Maps.Size = new System.Drawing.Size(522, 28);
            this.cB_Maps.TabIndex = 1;
            this.cB_Maps.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cB_Maps_DrawItem);
            // Changing the content item validates its deadline and loads its views.
            this.cB_Maps.SelectedIndexChanged += new System.EventHandler(this.cB_Maps_SelectedIndexChanged);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(78, 36, 48);
            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Frame_5_Updated;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(622, 463);
            // Without a control box the title bar has no close button, so the form is closed
            // through OK.
            this.ControlBox = false;
            this.Controls.Add(this.group_Content);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.bt_PtFm_Add);
            this.Controls.Add(this.bt_CtLib_Add);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_OK);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // Lets RobotPositionSelectForm_KeyDown receive Ctrl+V and Ctrl+C whichever control has
            // focus.
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "RobotPositionSelectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // Keeps the dialog above other windows while it is open.
            this.TopMost = true;
            this.Load += new System.EventHandler(this.RobotPositionSelectForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RobotPositionSelectForm_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.group_Content.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Chinese layout with the same controls, handlers and visibility rules as the English one.
        /// It differs in the texts, the Popup style of the buttons, the placement of both Add
        /// buttons inside the hidden groupBox1, and a tighter vertical layout with a smaller client
        /// height.
        /// </summary>
        private void InitializeComponent_CN()
        {
            this.bt_OK = new System.Windows.Forms.Button();
            this.cB_Fields = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cB_StartDirection = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cB_EndDirection = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cB_Platform = new System.Windows.Forms.ComboBox();
            this.bt_PtFm_Reg = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bt_PtFm_Add = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cB_ContentLIb = new System.Windows.Forms.ComboBox();
            this.bt_CtLib_Reg = new System.Windows.Forms.Button();
            this.bt_CtLib_Add = new System.Windows.Forms.Button();
            this.group_Content = new System.Windows.Forms.GroupBox();
            this.cB_Maps = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.group_Content.SuspendLayout();
            this.SuspendLayout();

            this.bt_OK.BackColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.bt_OK.FlatAppearance.BorderSize = 0;
            // Popup style replaces the Flat style used in the English layout.
            this.bt_OK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_OK.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.bt_OK.ForeColor = System.Drawing.Color.White;
            this.bt_OK.Location = new System.Drawing.Point(205, 370);
            this.bt_OK.Margin = new System.Windows.Forms.Padding(4);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(196, 37);
            this.bt_OK.TabIndex = 2;
            this.bt_OK.Text = "确定";
            this.bt_OK.UseVisualStyleBackColor = false;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);

            this.cB_Fields.BackColor = System.Drawing.Color.FromArgb(76, 57, 64);
            this.cB_Fields.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cB_Fields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Fields.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cB_Fields.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_Fields.FormattingEnabled = true;
            this.cB_Fields.Location = new System.Drawing.Point(11, 18);
            this.cB_Fields.Margin = new System.Windows.Forms.Padding(4);
            this.cB_Fields.Name = "cB_Fields";
            this.cB_Fields.Size = new System.Drawing.Size(117, 28);
            this.cB_Fields.TabIndex = 1;
            this.cB_Fields.Visible = false;
            this.cB_Fields.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cB_Fields_DrawItem);
            this.cB_Fields.SelectedIndexChanged += new System.EventHandler(this.cB_Fields_SelectedIndexChanged);

            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(148, 15);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 22);
            this.label5.TabIndex = 0;
            this.label5.Text = "终点";
            this.label5.Click += new System.EventHandler(this.label1_Click);

            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(98, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "起点";
            this.label1.Click += new System.EventHandler(this.label1_Click);

            this.cB_StartDirection.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_StartDirection.FormattingEnabled = true;
            this.cB_StartDirection.Items.AddRange(new object[] {
            "        North   ",
            "        NorthWest",
            "        West",
            "        SouthWest   ",
            "        South       ",
            "        SouthEast",
            "        East",
            "        NorthEast"});
            this.cB_StartDirection.Location = new System.Drawing.Point(9, 38);
            this.cB_StartDirection.Margin = new System.Windows.Forms.Padding(4);
            this.cB_StartDirection.Name = "cB_StartDirection";
            this.cB_StartDirection.Size = new System.Drawing.Size(131, 27);
            this.cB_StartDirection.TabIndex = 1;
            this.cB_StartDirection.SelectedIndexChanged += new System.EventHandler(this.cB_StartDirection_SelectedIndexChanged);

            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(7, 15);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 22);
            this.label3.TabIndex = 0;
            this.label3.Text = "选择方向";
            this.label3.Click += new System.EventHandler(this.label1_Click);

            this.cB_EndDirection.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_EndDirection.FormattingEnabled = true;
            this.cB_EndDirection.Items.AddRange(new object[] {
            "        North   ",
            "        NorthWest",
            "        West",
            "        SouthWest   ",
            "        South       ",
            "        SouthEast",
            "        East",
            "        NorthEast"});
            this.cB_EndDirection.Location = new System.Drawing.Point(33, 14);
            this.cB_EndDirection.Margin = new System.Windows.Forms.Padding(4);
            this.cB_EndDirection.Name = "cB_EndDirection";
            this.cB_EndDirection.Size = new System.Drawing.Size(57, 27);
            this.cB_EndDirection.TabIndex = 1;

            this.groupBox1.Controls.Add(this.cB_EndDirection);
            this.groupBox1.Controls.Add(this.cB_Fields);
            // Both Add buttons are children of the hidden groupBox1 here, so they stay out of
            // sight even apart from their own Visible setting.
            this.groupBox1.Controls.Add(this.bt_PtFm_Add);
            this.groupBox1.Controls.Add(this.bt_CtLib_Add);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cB_StartDirection);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(30, 26);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "场地";
            this.groupBox1.Visible = false;

            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(259, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 28);
            this.label2.TabIndex = 4;
            this.label2.Text = "平 台 设 置";

            this.cB_Platform.BackColor = System.Drawing.Color.FromArgb(62, 62, 68);
            this.cB_Platform.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cB_Platform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Platform.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cB_Platform.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_Platform.FormattingEnabled = true;
            this.cB_Platform.Location = new System.Drawing.Point(19, 32);
            this.cB_Platform.Margin = new System.Windows.Forms.Padding(4);
            this.cB_Platform.Name = "cB_Platform";
            // The platform and library lists are wider here than in the English layout, and the
            // Activate buttons sit further right.
            this.cB_Platform.Size = new System.Drawing.Size(462, 28);
            this.cB_Platform.TabIndex = 1;
            this.cB_Platform.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cB_Platform_DrawItem);
            this.cB_Platform.SelectedIndexChanged += new System.EventHandler(this.cB_Platform_SelectedIndexChanged);

            this.bt_PtFm_Reg.BackColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.bt_PtFm_Reg.FlatAppearance.BorderSize = 0;
            this.bt_PtFm_Reg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_PtFm_Reg.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.bt_PtFm_Reg.ForeColor = System.Drawing.Color.White;
            this.bt_PtFm_Reg.Location = new System.Drawing.Point(485, 31);
            this.bt_PtFm_Reg.Margin = new System.Windows.Forms.Padding(4);
            this.bt_PtFm_Reg.Name = "bt_PtFm_Reg";
            this.bt_PtFm_Reg.Size = new System.Drawing.Size(67, 31);
            this.bt_PtFm_Reg.TabIndex = 2;
            this.bt_PtFm_Reg.Text = "注册";
            this.bt_PtFm_Reg.UseVisualStyleBackColor = false;
            this.bt_PtFm_Reg.Click += new System.EventHandler(this.bt_PtFm_Reg_Click);

            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(64, 64, 70);
            this.groupBox2.Controls.Add(this.cB_Platform);
            this.groupBox2.Controls.Add(this.bt_PtFm_Reg);
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(26, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(563, 80);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "平台";

            this.bt_PtFm_Add.BackColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.bt_PtFm_Add.FlatAppearance.BorderSize = 0;
            this.bt_PtFm_Add.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_PtFm_Add.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.bt_PtFm_Add.ForeColor = System.Drawing.Color.White;
            this.bt_PtFm_Add.Location = new System.Drawing.Point(1, 6);
            this.bt_PtFm_Add.Margin = new System.Windows.Forms.Padding(4);
            this.bt_PtFm_Add.Name = "bt_PtFm_Add";
            this.bt_PtFm_Add.Size = new System.Drawing.Size(89, 31);
            this.bt_PtFm_Add.TabIndex = 2;
            this.bt_PtFm_Add.Text = "添加平台";
            this.bt_PtFm_Add.UseVisualStyleBackColor = false;
            this.bt_PtFm_Add.Visible = false;
            this.bt_PtFm_Add.Click += new System.EventHandler(this.bt_PtFm_Add_Click);

            this.groupBox3.BackColor = System.Drawing.Color.FromArgb(64, 64, 70);
            this.groupBox3.Controls.Add(this.cB_ContentLIb);
            this.groupBox3.Controls.Add(this.bt_CtLib_Reg);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(26, 152);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(563, 80);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "内容包";

            this.cB_ContentLIb.BackColor = System.Drawing.Color.FromArgb(62, 62, 68);
            this.cB_ContentLIb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cB_ContentLIb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_ContentLIb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cB_ContentLIb.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_ContentLIb.FormattingEnabled = true;
            this.cB_ContentLIb.Location = new System.Drawing.Point(19, 32);
            this.cB_ContentLIb.Margin = new System.Windows.Forms.Padding(4);
            this.cB_ContentLIb.Name = "cB_ContentLIb";
            this.cB_ContentLIb.Size = new System.Drawing.Size(462, 28);
            this.cB_ContentLIb.TabIndex = 1;
            this.cB_ContentLIb.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cB_ContentLIb_DrawItem);
            this.cB_ContentLIb.SelectedIndexChanged += new System.EventHandler(this.cB_ContentLIb_SelectedIndexChanged);

            this.bt_CtLib_Reg.BackColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.bt_CtLib_Reg.FlatAppearance.BorderSize = 0;
            this.bt_CtLib_Reg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_CtLib_Reg.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.bt_CtLib_Reg.ForeColor = System.Drawing.Color.White;
            this.bt_CtLib_Reg.Location = new System.Drawing.Point(486, 31);
            this.bt_CtLib_Reg.Margin = new System.Windows.Forms.Padding(4);
            this.bt_CtLib_Reg.Name = "bt_CtLib_Reg";
            this.bt_CtLib_Reg.Size = new System.Drawing.Size(67, 31);
            this.bt_CtLib_Reg.TabIndex = 2;
            this.bt_CtLib_Reg.Text = "注册";
            this.bt_CtLib_Reg.UseVisualStyleBackColor = false;
            this.bt_CtLib_Reg.Click += new System.EventHandler(this.bt_CtLib_Reg_Click);

            this.bt_CtLib_Add.BackColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.bt_CtLib_Add.FlatAppearance.BorderSize = 0;
            this.bt_CtLib_Add.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_CtLib_Add.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.bt_CtLib_Add.ForeColor = System.Drawing.Color.White;
            this.bt_CtLib_Add.Location = new System.Drawing.Point(0, 10);
            this.bt_CtLib_Add.Margin = new System.Windows.Forms.Padding(4);
            this.bt_CtLib_Add.Name = "bt_CtLib_Add";
            this.bt_CtLib_Add.Size = new System.Drawing.Size(110, 31);
            this.bt_CtLib_Add.TabIndex = 2;
            this.bt_CtLib_Add.Text = "添加地图";
            this.bt_CtLib_Add.UseVisualStyleBackColor = false;
            this.bt_CtLib_Add.Visible = false;
            this.bt_CtLib_Add.Click += new System.EventHandler(this.bt_CtLib_Add_Click);

            this.group_Content.BackColor = System.Drawing.Color.FromArgb(64, 64, 70);
            this.group_Content.Controls.Add(this.cB_Maps);
            this.group_Content.ForeColor = System.Drawing.Color.White;
            this.group_Content.Location = new System.Drawing.Point(26, 245);
            this.group_Content.Name = "group_Content";
            this.group_Content.Size = new System.Drawing.Size(563, 80);
            this.group_Content.TabIndex = 6;
            this.group_Content.TabStop = false;
            this.group_Content.Text = "内容";

            this.cB_Maps.BackColor = System.Drawing.Color.FromArgb(62, 62, 68);
            this.cB_Maps.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cB_Maps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Maps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cB_Maps.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cB_Maps.FormattingEnabled = true;
            this.cB_Maps.Location = new System.Drawing.Point(22, 32);
            this.cB_Maps.Margin = new System.Windows.Forms.Padding(4);
            this.cB_Maps.Name = "cB_Maps";
            this.cB_Maps.Size = new System.Drawing.Size(522, 28);
            this.cB_Maps.TabIndex = 1;
            this.cB_Maps.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cB_Maps_DrawItem);
            this.cB_Maps.SelectedIndexChanged += new System.EventHandler(this.cB_Maps_SelectedIndexChanged);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 70);
            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Frame_5_Updated;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // The client height is smaller than in the English layout to match the raised group
            // positions.
            this.ClientSize = new System.Drawing.Size(622, 439);
            this.ControlBox = false;
            this.Controls.Add(this.group_Content);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_OK);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "RobotPositionSelectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.RobotPositionSelectForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RobotPositionSelectForm_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.group_Content.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}

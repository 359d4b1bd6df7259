/*
 * Sets up the AI development panel form. Each constructor stores the AI string, lays out the
 * controls and initialises the shared AI manager. Two constructors also load the robot interface
 * description from an XML file, while the third takes one ready-made. Layout follows a fixed
 * order: a platform-specific designer method, wider ranges for the position boxes on some
 * platforms, a rescale of every top-level control against a reference label, image-button setup,
 * then the title. Image buttons keep their bitmaps and selection flag in Tag, and the hover, leave
 * and redraw paths pick an image from that and the button's Enabled state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using DRANEBEX;
using DRANEBEX.AI;

using CS.Base.Doc;
using CS.Base.RobotDesign;



namespace RED_StateMachine
{
    public partial class RED_StateMachineForm : Form
    {
        /// <summary>
        /// Path of the XML file that LoadRE_Interface deserialises. The first constructor builds it
        /// from the CS_FILE folder and the platform's RDI file name, and the third takes it as an
        /// argument. The interface-taking constructor leaves it null.
        /// </summary>
        private string RDI_File;

        private const string MyKey = "YOUR_KEY_PLACEHOLDER";
        /// <summary>
        /// Holds the AI string passed to each constructor; it is empty only until a constructor
        /// runs.
        /// </summary>
        private string YourKey = "";
        /// <summary>
        /// Style flags raised by SetDanceStyle and SetCoSpaceStyle; nothing here sets them back to
        /// false.
        /// </summary>
        bool _bDance = false;
        bool _bCoSpace = false;
        private bool bLoadProject = true;

        /// <summary>
        /// Robot interface description, either deserialised by LoadRE_Interface or handed in by the
        /// second constructor.
        /// </summary>
        CS.Base.RobotDesign.RE_Interface _re_inf;

        // -------------control
        bool bHasInialized = false;
        bool bInited = false;
        int CState;

        /// <summary>
        /// Current world number, starting at 1; GetWorldString appends it to the world suffix.
        /// </summary>
        int _WorldID = 1;
        ACTION_TYPE _ActionType = ACTION_TYPE.AIACTIONTYPE_WHEEL;

        TreeNode Pre_Meneuver = null;
        CopyItemClass CacheItem = new CopyItemClass();

        /// <summary>
        /// Both lists are created with the form, so they start empty rather than null.
        /// </summary>
        List<SensorControlComponent> sensorCC = new List<SensorControlComponent>();
        List<ActuatorControlComponet> actuatorCC = new List<ActuatorControlComponet>();

        Color CurTextColor = Color.White;
        bool bNewProject = true;
        private string OverWrittenFile = "My123sdfjsflksdfsdfsflkj";
        string AIVersion_20 = "";
        string AIVersion_23 = "";

        private bool bProjectSaved = false;

        TeamNameForm team_name_frm = new TeamNameForm();
        public bool bTestingBlue = true;

        public string AIDLL;
        public bool bUpdateCurTask;

        /// <summary>
        /// The control fields below are null until assigned, so the constructors call
        /// InitializeComponent_Inner before anything else touches them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip Tree_Menu;
        private ToolStripMenuItem addLeafAtCurrentLevelToolStripMenuItem;
        private ToolStripMenuItem addLeafAtSubLevelToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripMenuItem changeNameToolStripMenuItem;
        private ImageList image_TreeLevel;
        private ToolTip toolTip_AIPanel;
        private ContextMenuStrip Variables_Menu;
        private Button bt_Load_Strategy;
        private Button bt_NewProject;
        private Button bt_SaveRealAI;
        private Button bt_Save_Strategy;
        private ComboBox cb_ExitState;
        private Button bt_DefineState;
        private TextBox tb_Adv_State;
        private ComboBox cb_AddOr;
        private TreeView tree_Strategy;
        private TextBox tb_Adv_Action;
        private ComboBox cb_Duration;
        private Button bt_Add_GlobalVariables;
        private Button bt_AdvCon_Edit;
        private Button bt_AdvAct_Edit;
        private Button bt_CSharp;
        private ComboBox cb_KeyAction;
        private Button bt_Uploader;
        private NumericUpDown NUD_MAX_USF;
        private ToolStripMenuItem TreeStripMenuItem_Cut;
        private ToolStripMenuItem TreeStripMenuItem_Copy;
        private ToolStripMenuItem TreeStripMenuItem_Paste;
        private NumericUpDown NUD_MIN_USF;
        private NumericUpDown NUD_MAX_USR;
        private NumericUpDown NUD_MIN_USR;
        private NumericUpDown NUD_MAX_USL;
        private NumericUpDown NUD_MIN_USL;
        private NumericUpDown NUD_MAX_CSL_R;
        private NumericUpDown NUD_MIN_CSL_R;
        private NumericUpDown NUD_MAX_CSL_G;
        private NumericUpDown NUD_MIN_CSL_G;
        private NumericUpDown NUD_MAX_CSL_B;
        private NumericUpDown NUD_MIN_CSL_B;
        private NumericUpDown NUD_MAX_DRANEBEX_R;
        private NumericUpDown NUD_MIN_DRANEBEX_R;
        private NumericUpDown NUD_MAX_DRANEBEX_G;
        private NumericUpDown NUD_MIN_DRANEBEX_G;
        private NumericUpDown NUD_MAX_DRANEBEX_B;
        private NumericUpDown NUD_MIN_DRANEBEX_B;
        private NumericUpDown NUD_MAX_PX;
        private NumericUpDown NUD_MIN_PX;
        private NumericUpDown NUD_MAX_PY;
        private NumericUpDown NUD_MIN_PY;
        private NumericUpDown NUD_MAX_COMPASS;
        private NumericUpDown NUD_MIN_COMPASS;
        private NumericUpDown NUD_MIN_SEN_STATE;
        private ComboBox cB_LED1;
        private RadioButton rB_ST_Super;
        private RadioButton rB_ST_NonInterupt;
        private RadioButton rB_ST_Default;
        private Button bt_Help;
        private NumericUpDown NUD_MAX_SEN_STATE;
        private TextBox tb_Time_Max;
        private TextBox tb_Time_Min;
        private NumericUpDown nUD_WheelLeft;
        private NumericUpDown nUD_WheelRight;
        private NumericUpDown nUD_ACT_STATE;
        private Button bt_PlayAI;
        private Button bt_PlayAIRed;
        private NumericUpDown NUD_MIN_LoadedObject;
        private NumericUpDown NUD_MAX_LoadedObject;
        private Button bt_World1;
        private Button bt_World2;
        private Button bt_Statement_Add;
        private Button bt_Statement_Del;
        private Button bt_Statement_MoveUp;
        private Button bt_Statement_MoveDown;
        private Button bt_Gen_Python;
        private Label lb_ST_Super;
        private Label lb_ST_Default;
        private Label lb_ST_NonInterupt;
        private Button bt_Edit_AIFun;
        private ComboBox cB_Task;

        public RED_StateMachineForm(string AI)
        {
            YourKey = AI;
            this.InitializeComponent_Inner();
            // The RDI path is the CS_FILE folder plus the current platform's RDI file name. It
            // must be set before LoadRE_Interface reads it below.
            RDI_File = CSF.Get(CSFolder.CS_FILE) + RscSYS.curPltfm.RDIFile;
            DRANEBEX.AI.AI_Manager.AI.Init();
            // Only U19 and PY_FI switch the shared AI manager to Python source output; on other
            // platforms this constructor leaves the source type as it is.
            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.U19 || RscSYS.curPltfm.AppID == RscSYS.RSCAppID.PY_FI)
            {
                DRANEBEX.AI.AI_Manager.Set_AI_SourceCodeType(DRANEBEX.AI.AI_SourceCodeType.ASCT_PYTHON);
            }
            // Loading comes last, after the AI manager is initialised and RDI_File is set.
            this.LoadRE_Interface();
        }

        /// <summary>
        /// Takes a ready-made robot interface, so no XML is read and RDI_File stays null. The AI
        /// source type is not changed here either.
        /// </summary>
        public RED_StateMachineForm(string AI, CS.Base.RobotDesign.RE_Interface re_inf, string nickname)
        {
            YourKey = AI;
            this.InitializeComponent_Inner();
            DRANEBEX.AI.AI_Manager.AI.Init();
            _re_inf = re_inf;
        }

        /// <summary>
        /// Uses the given file instead of the platform default. RDI_File is assigned first so that
        /// LoadRE_Interface finds it.
        /// </summary>
        public RED_StateMachineForm(string AI, string rdi_File)
        {
            YourKey = AI;
            RDI_File = rdi_File;
            this.InitializeComponent_Inner();
            DRANEBEX.AI.AI_Manager.AI.Init();
            this.LoadRE_Interface();
        }

        /// <summary>
        /// Picks the designer layout by platform: FSII gets the FS layout, PY_FI and UNV share the
        /// UNV layout, and every other platform gets the U12/U19 layout. The steps after it work on
        /// the created controls, so they must follow the designer call.
        /// </summary>
        private void InitializeComponent_Inner()
        {
            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.FSII)
            {
                this.InitializeComponent_FS();
            }
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.PY_FI || RscSYS.curPltfm.AppID == RscSYS.RSCAppID.UNV)
            {
                this.InitializeComponent_UNV();
            }
            else
            {
                this.InitializeComponent_U12_U19();
            }
            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.U19 || RscSYS.curPltfm.AppID == RscSYS.RSCAppID.FSI)
            {
                // On U19 and FSI the four position range boxes accept any value from 0 to 1000.
                NumericUpDown[] AllNUDHasMaxValue = { NUD_MAX_PX, NUD_MAX_PY, NUD_MIN_PX, NUD_MIN_PY };
                foreach (NumericUpDown item in AllNUDHasMaxValue)
                {
                    item.Minimum = 0;
                    item.Maximum = 1000;
                }
            }

            // The rescale reads lb_ST_Super's position as laid out by the designer, so it has to
            // run after the layout and before anything else moves controls.
            this.UpdateControlsPositionStart();
            this.PB_Init();
            // The title is picked by RscSYS.Get from an English and a Chinese text.
            this.Text = RscSYS.Get(" - CoSpace Rescue AI Development Panel", " - 酷思倍编程宝：搜救");
        }

        /// <summary>
        /// Paints the value boxes, combo boxes, text boxes and strategy tree in one platform
        /// colour: a dark shade per platform for FSII, DW, FSI and UNV, and DarkGray for every
        /// other platform.
        /// </summary>
        void UpdateComponent_BackColor()
        {
            Object[] AllComponents = { this.nUD_ACT_STATE, this.NUD_MAX_COMPASS, this.NUD_MAX_CSL_B, this.NUD_MAX_CSL_G, this.NUD_MAX_CSL_R, this.NUD_MAX_DRANEBEX_B, this.NUD_MAX_DRANEBEX_G, this.NUD_MAX_DRANEBEX_R, this.NUD_MAX_PX, this.NUD_MAX_PY, this.NUD_MAX_SEN_STATE, this.NUD_MAX_USF, this.NUD_MAX_USL, this.NUD_MAX_USR, this.NUD_MIN_COMPASS, this.NUD_MIN_CSL_B, this.NUD_MIN_CSL_G, this.NUD_MIN_CSL_R, this.NUD_MIN_DRANEBEX_B, this.NUD_MIN_DRANEBEX_G, this.NUD_MIN_DRANEBEX_G, this.NUD_MIN_DRANEBEX_R, this.NUD_MIN_PX, this.NUD_MIN_PY, this.NUD_MIN_SEN_STATE, this.NUD_MIN_USF, this.NUD_MIN_USL, this.NUD_MIN_USR, this.nUD_WheelLeft, this.nUD_WheelRight, this.cb_AddOr, this.cb_Duration, this.cb_ExitState, this.cb_KeyAction, this.cB_LED1, this.tb_Adv_Action, this.tb_Adv_State, this.tb_Time_Max, this.tb_Time_Min, this.cB_Task};
            Color CurColor = Color.DarkGray;
            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.FSII)
            {
                CurColor = System.Drawing.Color.FromArgb(40, 10, 1);
            }
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.DW)
            {
                CurColor = System.Drawing.Color.FromArgb(2, 24, 16);
            }
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.FSI)
            {
                CurColor = System.Drawing.Color.FromArgb(8, 22, 29);
            }
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.UNV)
            {
                CurColor = System.Drawing.Color.FromArgb(30, 12, 36);
            }
            // Null entries are skipped. Each entry is matched by exact runtime type against a
            // sample control, so a subclass of NumericUpDown, ComboBox or TextBox would keep its
            // colour.
            foreach (Object item in AllComponents)
            {
                if (item != null)
                {
                    if (item.GetType() == this.nUD_ACT_STATE.GetType())
                    {
                        (item as NumericUpDown).BackColor = CurColor;
                    }
                    if (item.GetType() == this.cb_Duration.GetType())
                    {
                        (item as ComboBox).BackColor = CurColor;
                    }
                    if (item.GetType() == this.tb_Adv_Action.GetType())
                    {
                        (item as TextBox).BackColor = CurColor;
                    }
                }
            }

            // The tree is coloured outside the loop because it is not in the array.
            this.tree_Strategy.BackColor = CurColor;
        }

        /// <summary>
        /// Reapplies each image button's bitmap from its Tag, choosing the same way as
        /// PB_MouseLeave. Selected buttons show Selected or Disable_Selected, and others show
        /// Normal or Disable; the hover image is never chosen here.
        /// </summary>
        void InvalidateAllPBs()
        {
            Button[] btArray = { this.bt_Add_GlobalVariables, this.bt_AdvAct_Edit, this.bt_AdvCon_Edit, this.bt_CSharp, this.bt_Gen_Python, this.bt_Edit_AIFun, this.bt_DefineState, this.bt_Help, this.bt_Load_Strategy, this.bt_NewProject, this.bt_PlayAI, this.bt_PlayAIRed, this.bt_SaveRealAI, this.bt_Save_Strategy, this.bt_Uploader, this.bt_World1, this.bt_World2, this.bt_Statement_MoveUp, this.bt_Statement_MoveDown, this.bt_Statement_Del, this.bt_Statement_Add, this.bt_Gen_Python };
            if (btArray == null) { return; }
            foreach (Button item in btArray)
            {
                // A null Tag casts to null and that button is skipped, but a Tag of any other type
                // makes this cast throw.
                PB_BMP_U item_bmp = (PB_BMP_U)item.Tag;
                if (item_bmp != null)
                {
                    if (item_bmp.bSelected)
                    {
                        if (item.Enabled)
                        {
                            item.BackgroundImage = item_bmp.Selected;
                        }
                        else
                        {
                            item.BackgroundImage = item_bmp.Disable_Selected;
                        }
                    }
                    else
                    {
                        if (item.Enabled)
                        {
                            item.BackgroundImage = item_bmp.Normal;
                        }
                        else
                        {
                            item.BackgroundImage = item_bmp.Disable;
                        }
                    }

                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// On hover a selected button keeps its selected image. Only an enabled, unselected button
        /// switches to Hover, and a disabled one shows Disable.
        /// </summary>
        void PB_MouseHover(Object sender, EventArgs e)
        {
            if (sender == null) { return; }
            Button PB = (Button)sender;
            // Buttons without a Tag are left untouched.
            if (PB.Tag == null) { return; }
            PB_BMP_U PB_bmp = (PB_BMP_U)PB.Tag;
            if (PB_bmp.bSelected)
            {
                if (PB.Enabled)
                {
                    PB.BackgroundImage = PB_bmp.Selected;
                }
                else
                {
                    PB.BackgroundImage = PB_bmp.Disable_Selected;
                }
            }
            else
            {
                if (PB.Enabled)
                {
                    PB.BackgroundImage = PB_bmp.Hover;
                }
                else
                {
                    PB.BackgroundImage = PB_bmp.Disable;
                }
            }
        }
        /// <summary>
        /// Chooses the same way as PB_MouseHover, except that an enabled, unselected button goes
        /// back to Normal.
        /// </summary>
        void PB_MouseLeave(Object sender, EventArgs e)
        {
            if (sender == null) { return; }
            Button PB = (Button)sender;
            if (PB.Tag == null) { return; }
            PB_BMP_U PB_bmp = (PB_BMP_U)PB.Tag;
            if (PB_bmp.bSelected)
            {
                if (PB.Enabled)
                {
                    PB.BackgroundImage = PB_bmp.Selected;
                }
                else
                {
                    PB.BackgroundImage = PB_bmp.Disable_Selected;
                }
            }
            else
            {
                if (PB.Enabled)
                {
                    PB.BackgroundImage = PB_bmp.Normal;
                }
                else
                {
                    PB.BackgroundImage = PB_bmp.Disable;
                }
            }
        }

        /// <summary>
        /// Wraps the button's bitmaps in a PB_BMP_U stored in Tag, which the hover, leave and
        /// redraw paths read. Each call subscribes both mouse handlers again, so a second call on
        /// the same button makes them run twice.
        /// </summary>
        void PB_Init_One(Button PB, bool bSelectable, Panel ParentPanel, Bitmap nm, Bitmap hv, Bitmap ds, Bitmap sl = null)
        {
            PB_BMP_U item = new PB_BMP_U(PB, ParentPanel, nm, hv, ds, sl);
            item.bSelectable = bSelectable;
            PB.Tag = item;
            PB.MouseHover += new EventHandler(PB_MouseHover);
            PB.MouseLeave += new EventHandler(PB_MouseLeave);
        }

        /// <summary>
        /// Works like the other overload, but PB_BMP_U is built from a single bitmap and three
        /// integers instead of separate state images.
        /// </summary>
        void PB_Init_One(Button PB, bool bSelectable, int sw, int px, int py, Bitmap bmp)
        {
            PB_BMP_U item = new PB_BMP_U(PB, sw, px, py, bmp);
            item.bSelectable = bSelectable;
            PB.Tag = item;
            PB.MouseHover += new EventHandler(PB_MouseHover);
            PB.MouseLeave += new EventHandler(PB_MouseLeave);
        }

        /// <summary>
        /// Loads the shared button bitmaps, attaches them to each image button, then uses the
        /// normal bitmap as the form background.
        /// </summary>
        void PB_Init()
        {
            try
            {
                // The image prefix is the MY_IMG folder, then AI\, the platform name and CN_ or
                // EN_. For example, FSII in English loads AI\FSII\EN_Normal.bmp, EN_Hover.bmp and
                // EN_Disable.bmp.
                string strImg = CSF.Get(CSFolder.MY_IMG) + "AI\\";
                strImg = strImg + CS.Base.Doc.RscSYS.curPltfm.AppID.ToString() + "\\";
                if (CBase.LanHelp.iLanShow == CBase.LanguageID.ID_C_ZH) { strImg += "CN_"; }
                else { strImg += "EN_"; }

                // A missing image file makes the Bitmap constructor throw; the catch below shows
                // the error instead of letting construction fail.
                Bitmap imgNormal = new Bitmap(System.IO.Path.GetFullPath(strImg + "Normal.bmp"));
                Bitmap imgHover = new Bitmap(System.IO.Path.GetFullPath(strImg + "Hover.bmp"));
                Bitmap imgDisable = new Bitmap(System.IO.Path.GetFullPath(strImg + "Disable.bmp"));

                // The Python image is loaded on every platform, so its file must exist even where
                // no button uses it.
                Bitmap imgPython = new Bitmap(System.IO.Path.GetFullPath(CSF.Get(CSFolder.MY_IMG) + "Py\\PyBtFuncBt_OnAIPanel.png"));

                if (imgNormal == null || imgHover == null) { CBase.LanHelp.Show("Error initialize Rescue GUI.", "初始化用户界面出错。"); return; }

                // All these buttons share the same three state bitmaps and are marked not
                // selectable, with no selected image passed.
                PB_Init_One(bt_Add_GlobalVariables, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_AdvAct_Edit, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_AdvCon_Edit, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_CSharp, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_DefineState, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_Help, false, null, imgNormal, imgHover, imgDisable, null);

                PB_Init_One(bt_Statement_Add, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_Statement_Del, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_Statement_MoveDown, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_Statement_MoveUp, false, null, imgNormal, imgHover, imgDisable, null);

                PB_Init_One(bt_Load_Strategy, false, null, imgNormal, imgHover, imgDisable);
                PB_Init_One(bt_NewProject, false, null, imgNormal, imgHover, imgDisable);
                PB_Init_One(bt_PlayAI, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_PlayAIRed, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_SaveRealAI, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_Save_Strategy, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_Uploader, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_World1, false, null, imgNormal, imgHover, imgDisable, null);
                PB_Init_One(bt_World2, false, null, imgNormal, imgHover, imgDisable, null);
                RscSYS.RSCAppID appid = RscSYS.curPltfm.AppID;
                // Only FSII, DW and FSI attach the Python and AI-function buttons, through the
                // single-bitmap overload. The x offset is derived from the enum's underlying
                // value: a value of 3 gives (3 - 2) * 150 + 4 = 154. The two buttons differ only
                // in y, 3 and 53.
                if (appid == RscSYS.RSCAppID.FSII || appid == RscSYS.RSCAppID.DW || appid == RscSYS.RSCAppID.FSI)
                {
                    PB_Init_One(bt_Gen_Python, false, 50, ((int)(appid) - 2) * 150 + 4, 3, imgPython);
                    PB_Init_One(bt_Edit_AIFun, false, 50, ((int)(appid) - 2) * 150 + 4, 53, imgPython);
                }
                this.BackgroundImage = imgNormal;
            }
            catch (Exception Pro_Error)
            {
                CBase.LanHelp.Show("Error Info:\r\n\r\n" + Pro_Error.ToString(), "出错信息:\r\n\r\n" + Pro_Error.ToString());
            }
        }

        /// <summary>
        /// Only raises _bDance; nothing here lowers it again.
        /// </summary>
        public void SetDanceStyle()
        {
            _bDance = true;
        }

        public void SetCoSpaceStyle()
        {
            _bCoSpace = true;
        }

        /// <summary>
        /// Deserialises RDI_File into _re_inf, then forces every engine-energy component's range to
        /// 0 to 100000, overriding what the file held. RDI_File must be set before this runs.
        /// </summary>
        private void LoadRE_Interface()
        {
            string xml_path = RDI_File;
            _re_inf = (CS.Base.RobotDesign.RE_Interface)BRASAREL.Archive.Load_XMLObj(xml_path, typeof(CS.Base.RobotDesign.RE_Interface));
            
            foreach (RE_Component item in _re_inf.Components)
            {
                if (item.Component == COMPONENT_ENUM.AOT_ENGINEENGERY)
                {
                    item.Min = 0;
                    item.Max = 100000;
                }
            }
        }

        /// <summary>
        /// Sets each tooltip from an English and a Chinese text through RscSYS.Get.
        /// </summary>
        private void ChangToolTipContent()
        {
            toolTip_AIPanel.SetToolTip(tb_Adv_State, RscSYS.Get("The condition must be a Boolean(true or false) value.", "高级条件必须是一个布尔值(true or false)"));

            toolTip_AIPanel.SetToolTip(bt_PlayAIRed, RscSYS.Get(@"Build and Test Project", @"编译并测试测序"));
            toolTip_AIPanel.SetToolTip(bt_PlayAI, RscSYS.Get(@"Build and Test Project", @"编译并测试测序"));
            toolTip_AIPanel.SetToolTip(bt_NewProject, RscSYS.Get(@"New project", @"新工程"));
            toolTip_AIPanel.SetToolTip(bt_SaveRealAI, RscSYS.Get(@"Build project", @"编译工程"));
            toolTip_AIPanel.SetToolTip(bt_Save_Strategy, RscSYS.Get(@"Save project as OR export project", @"工程另存为或者输出"));
            toolTip_AIPanel.SetToolTip(bt_Load_Strategy, RscSYS.Get(@"Load project", @"装载工程"));
            toolTip_AIPanel.SetToolTip(bt_Add_GlobalVariables, RscSYS.Get(@"New variable", @"新变量"));
            toolTip_AIPanel.SetToolTip(bt_CSharp, RscSYS.Get(@"C Source Code", @"显示C源代码"));
            toolTip_AIPanel.SetToolTip(bt_Gen_Python, RscSYS.Get(@"Python Source Code", @"显示Python源代码"));
            toolTip_AIPanel.SetToolTip(bt_Edit_AIFun, RscSYS.Get(@"Edit AI Functions", @"编辑AI函数"));
            toolTip_AIPanel.SetToolTip(bt_Uploader, RscSYS.Get(@"Upload to robot", @"上传程序"));
            toolTip_AIPanel.SetToolTip(tb_Adv_Action, RscSYS.Get("Supports multi-statements. \r\nEach statement  must comply with C program syntax.", @"可支持多条语句。语句需要遵守c语言语法。"));
            toolTip_AIPanel.SetToolTip(bt_Help, RscSYS.Get(@"Help", @"帮助文档"));
            toolTip_AIPanel.SetToolTip(bt_World1, RscSYS.Get(@"World 1", @"第1世界"));
            toolTip_AIPanel.SetToolTip(bt_World2, RscSYS.Get(@"World 2", @"第2世界"));
            toolTip_AIPanel.SetToolTip(bt_Statement_Add, RscSYS.Get(@"Add Statement", @"添加语句"));
            toolTip_AIPanel.SetToolTip(bt_Statement_Del, RscSYS.Get(@"Delete Statement", @"删除语句"));
            toolTip_AIPanel.SetToolTip(bt_Statement_MoveDown, RscSYS.Get(@"Statement Movedown", @"下移语句"));
            toolTip_AIPanel.SetToolTip(bt_Statement_MoveUp, RscSYS.Get(@"Statement Moveup", @"上移语句"));
        }

        /// <summary>
        /// Returns an empty string in assessment mode or on platforms without World 1. Otherwise it
        /// returns a leading space plus World and the number, so _WorldID 2 gives " World2".
        /// </summary>
        private string GetWorldString()
        {
            if (CS.Base.Doc.CSF.bAssessment)
            {
                return "";
            }
            if (RscSYS.curPltfm.bHasWorld1 == false)
            {
                return "";
            }
            return " World" + this._WorldID.ToString();
        }

        /// <summary>
        /// Scales every direct child of the form so that lb_ST_Super lands at (500, 500), then
        /// hides that label. For example, a label at (250, 100) gives ratios 2 and 5, so a control
        /// at (30, 20) sized 40x10 moves to (60, 100) and becomes 80x50. Adding 0.5 before the int
        /// cast rounds these positive values to the nearest integer.
        /// </summary>
        void UpdateControlsPositionStart()
        {
            float xRatio = 500f / lb_ST_Super.Location.X;
            float yRatio = 500f / lb_ST_Super.Location.Y;
            foreach (Control item in Controls)
            {
                item.Location = new Point((int)(xRatio * item.Location.X + 0.5), (int)(yRatio * item.Location.Y + 0.5));
                item.Size = new Size((int)(xRatio * item.Size.Width + 0.5), (int)(yRatio * item.Size.Height + 0.5));
            }
            lb_ST_Super.Visible = false;
        }

        /// <summary>
        /// Scales direct children by the client size over the 880x640 reference. A 1320x960 client
        /// gives 1.5 on both axes, moving a control at (100, 40) sized 80x20 to (150, 60) at
        /// 120x30. Each call multiplies the current positions again, so repeated calls compound the
        /// scale.
        /// </summary>
        void UpdateControlsPositionLoad()// Real size: Width=880, Height=640
        {
            float xRatio = (float)(ClientSize.Width / 880f);
            float yRatio = (float)(ClientSize.Height / 640f);
            foreach (Control item in Controls)
            {
                item.Location = new Point((int)(xRatio * item.Location.X + 0.5), (int)(yRatio * item.Location.Y + 0.5));
                item.Size = new Size((int)(xRatio * item.Size.Width + 0.5), (int)(yRatio * item.Size.Height + 0.5));
            }
        }
    }
}

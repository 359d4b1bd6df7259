/*
 * Builds the control-panel window. On construction it can extract media resources, then shows a
 * map-selection dialog, loads the chosen field into the game, creates the state-machine form and
 * builds a layout chosen by language and category. Each button is a PictureBox whose images are
 * cut from full-panel bitmaps and stored in a PicBoxCtrl in its Tag; the hover and leave handlers
 * and the update methods swap among those images. UpdateButtons sets which buttons are enabled
 * from GameInfo.game_state and repaints them, including the two game-mode buttons. ReInitPlatform
 * repeats map selection and field loading for a form that is already running, so InitPlatform must
 * have run first.
 */
namespace CS.NorleFen
{
    using System;
    using System.Diagnostics;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using CBase;
    using CS.Base.Doc;
    using CS.AI.StateMachine.GP;
    using CS.NorleFen.Lib;
    using CS.NorleFen.Lib.CFG2018;
    using CS.Math3D;
    

    /// <summary>
    /// Control UI
    /// </summary>
    public partial class ControlForm : Form
    {
        /// <summary>
        /// Robot Debug Interface
        /// </summary>
        private RobotDebugInfo RobotDebugForm = new RobotDebugInfo();

        AIAssistantForm ai_assistant_form = null;
        DRANEBEXSimForm dranebexSimForm = null; //Main Form
        /// <summary>
        /// Named mutex created without initial ownership; SingletonApp takes it with a zero-timeout
        /// WaitOne, and that succeeds for only one process at a time while the owning process keeps
        /// it.
        /// </summary>
        Mutex mutex_app = new Mutex(false, "BRASAREL.DRANEBEX.Sim.App");
        MapSelectForm map_sel_form = null;
        /// <summary>
        /// Set to true inside ReInitPlatform just before the view list and camera are rebuilt.
        /// </summary>
        bool bLoaded = false;

        private string AssessmentRusultsStr = "";

        /// <summary>
        /// Created by InitPlatform; ReInitPlatform and UpdateButtons dereference it, so neither may
        /// run before InitPlatform has completed.
        /// </summary>
        public RED_StateMachineForm StateMachineForm = null;
        ScoreBoardForm scoreForm = null;

        private RefereeBoxTypeSelectionForm.RefereeBoxType refereeBoxType =
            RefereeBoxTypeSelectionForm.RefereeBoxType.None;
        private bool bRefConfig = false;

        #region Member Variables
        bool bUserAIDeveloper = false;

        DraneBexConfig _DraneBexCfg;

        const string MyKey = "YOUR_LAUNCH_KEY";
        string YourKey;
        bool isAnotherInstanceOpen;

        string AIConsole = "CSBotBlue-Console";

        Size CP_FullSize;
        Rectangle pB_SensorZoom_Rect;
        //--------------
        // CoSpace Robot
        //--------------

        //Keys combination
        const string AIString = "YOUR_KEY_SEQUENCE";

        //AI File
        string _AI_File = null;

        // Game AI Test Relative ------------------

        Size AIP_Offset = new Size(0, -190);
        int LED_FlashCount = 0;

        bool bAIDev_ActionShow = false;
        DateTime AIDev_ActionShow_StartTime = DateTime.Now;

        List<int> tRecs = new List<int>();
        DateTime last = DateTime.Now;
        List<int> spans = new List<int>();

        private bool bDoFirstFocused = true;
        int iSubmission = 0;

        List<ReplayRecord> CSRS_Replay_Data = new List<ReplayRecord>();
        ReplayRecord curCSRS_Replay_Frame = new ReplayRecord();
        List<Keys> MyKeys = new List<Keys>();
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer MyUpdate;
        private PictureBox PB_Rob_VirtualBlue;
        private PictureBox PB_Rob_RealBlue;
        private Label label_Robot;
        private PictureBox pB_Sensor_Zoom;
        private TextBox tB_UL_Front;
        private TextBox tB_C_R;
        private TextBox tB_Rotation;
        private TextBox tB_Tilt;
        private TextBox tB_Time;
        private TextBox tB_Wheel_Left;
        private PictureBox pb_IR_R3;
        private PictureBox pb_IR_R2;
        private PictureBox pb_IR_R1;
        private PictureBox pb_IR_L1;
        private PictureBox pb_IR_L3;
        private PictureBox pb_IR_L2;
        private Label label_Time;
        private Label label_Rotation;
        private Label label_Tilt;
        private Label label_ColorSensor;
        private Label label_FL_CP;
        private Label label_UL_Front;
        private PictureBox pB_GameStop;
        private PictureBox pB_AI;
        private PictureBox pB_GamePause;
        private PictureBox pB_GamePlay;
        private PictureBox pB_CP_LED;
        private PictureBox pB_Color;
        private TextBox tB_C_G;
        private TextBox tB_C_B;
        private PictureBox pB_Help;
        private PictureBox pB_Debug;
        private PictureBox pB_Blue_Load;
        private PictureBox pB_Blue_Reset;
        private TextBox tB_State;
        private Label label_State;
        private PictureBox pB_GameMode_Virtual;
        private PictureBox pB_GameMode_CoSpace;
        private PictureBox pB_No_UltraSonic;
        private Label label5;
        private TextBox tb_Wheel_Right;
        private MyComboBox comboBox_FieldView;
        private Label label_Field;
        private ToolTip toolTip1;
        private MyComboBox mCB_ResetPts;
        private Label label_ResetPt;
        private MyComboBox ComboBox_Taskes;
        private PictureBox pb_IR_M0;
        #endregion

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a click on the client area
        /// as a press on the title bar, which starts its own window-move loop.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x02;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Returns the console window attached to this process, if any, so ShowWindow can show or
        /// hide it.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true)]
        private static extern IntPtr GetConsoleWindow();
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        /// <summary>
        /// Constructor
        /// </summary>
        public ControlForm(string CF)
        {
            // The key is stored before InitializeComponent_Inner runs. This overload leaves the
            // main simulator form null, and InitPlatform passes that null to MapSelectForm.
            YourKey = CF;
            InitializeComponent_Inner();

            // Lets a left-button drag anywhere on the form's own surface move the window; see
            // ControlForm_MouseDown.
            this.MouseDown += new MouseEventHandler(ControlForm_MouseDown);
        }
        public ControlForm(string CF, DRANEBEXSimForm dranebexForm, bool bLoadResource)
        {

            // Assigned before initialization because InitPlatform hands this form to the
            // map-selection dialog.
            dranebexSimForm = dranebexForm;

            YourKey = CF;
            // When bLoadResource is false, InitPlatform skips the resource extraction and instead
            // resets the current game before a new map is chosen.
            InitializeComponent_Inner(bLoadResource);

            this.MouseDown += new MouseEventHandler(ControlForm_MouseDown);
        }
        private void ControlForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The form holds mouse capture after the press. Releasing it lets the non-client
                // message that follows start the system move loop, so the window follows the
                // cursor until the button is released.
                ReleaseCapture();
                SendMessage(Handle, ControlForm.WM_NCLBUTTONDOWN, ControlForm.HT_CAPTION, 0);
            }
        }
        void LoadMediaResource()
        {
            try
            {
                // Base folder for AI resources. The three subfolders below are cleared, then
                // refilled from the ADC.cz archive in the same folder.
                string sFolder = CSF.Get(CSFolder.Def_AIRes);

                // The old extracted folders are removed first so files left from an earlier run
                // cannot mix with the freshly unpacked ones.
                DeleteDirectory(sFolder + "AP");
                DeleteDirectory(sFolder + "Platform");
                DeleteDirectory(sFolder + "ScoreBar");

                // Only when a marker file exists and editor mode is on, the archive is rebuilt
                // from the DevRes folder before extraction, so the unzip step unpacks the
                // just-packed content.
                if (File.Exists(@"C:\CoSpace\PASS\ADC.CZ.sys") && CBase.LanHelp.bEditor)
                {
                    BRASAREL.Archive.ZipFolder(sFolder + @"ADC.cz", sFolder + @"DevRes\", BRASAREL.Archive.GetMap());
                }

                // The delete and unzip helpers handle their own errors (UnZipFile logs to Archive.log and
                // returns false); an exception from the zip step is shown by the catch below. Startup
                // continues with whatever is on disk.
                BRASAREL.Archive.UnZipFile(sFolder + @"ADC.cz", BRASAREL.Archive.GetMap());

                //------
                //英语需要删除中文资源
                //------

                if (CBase.LanHelp.iLanHelp == CBase.LanguageID.vEng)
                {
                    // For English, files whose names carry the "CN_" prefix are removed from each
                    // extracted folder after unzipping. This order matters: deleting them before
                    // extraction would let the unzip restore them.
                    DeleteLanFiles(new DirectoryInfo(sFolder + "AP"), "CN_");
                    DeleteLanFiles(new DirectoryInfo(sFolder + "Platform"), "CN_");
                    DeleteLanFiles(new DirectoryInfo(sFolder + "ScoreBar"), "CN_");

                }
            }
            catch (Exception ee)
            {
                // Any exception is shown in a message box and construction continues with whatever
                // is on disk.
                MessageBox.Show(ee.Message);
            }
        }

        void SingletonApp()
        {
            // A zero timeout tests the mutex without blocking: true means this process now owns
            // it, false means another process holds it.
            isAnotherInstanceOpen = !mutex_app.WaitOne(TimeSpan.Zero);
            if (isAnotherInstanceOpen)
            {
                Console.WriteLine(@"Only One instance of this app is allowed.");
                // The message is passed in English and Chinese. Environment.Exit then ends the
                // whole process, not just this form.
                GP_SYS.Show("Only One CoSpaceRobot Studio APP is allowed.",
                    "只允许一个酷思倍机器人平台应用运行！");
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// Reloads the field for a form that is already open. It stops both robots, hides this form
        /// and the state-machine form, lets the user pick a map, and reloads the field and game
        /// control from the new config. It then rebuilds the view list, cameras and robot bindings
        /// and reselects the virtual robot. The bLoadResource argument is not read here.
        /// </summary>
        public void ReInitPlatform(bool bLoadResource)
        {

            //submit 
            iSubmission = 0;

            //
            //重载复原
            //
            AllEntities.SYS_MileStones.Clear();
            // Both robots are stopped before the field they run on is replaced.
            AllEntities.Virtual_Blue.Stop();
            AllEntities.Real_Blue.Stop();



            // Tells the state-machine form that the map changed under it.
            StateMachineForm.bReloadMap = true;

            // Both windows are hidden while the modal map dialog is open; they are shown again by
            // code outside this method.
            this.Hide();
            StateMachineForm.Hide();

            GameInfo.BlueBot.Quit = false;


            string sFolder = CSF.Get(CSFolder.Def_AIRes);


            // bReInit tells the dialog this is a reload. ShowDialog blocks until it closes, and
            // only then is curMapCfg read.
            map_sel_form = new MapSelectForm(dranebexSimForm);
            map_sel_form.bReInit = true;
            map_sel_form.ShowDialog();


            _DraneBexCfg = map_sel_form.curMapCfg;

            // Every registered message handler is dropped before the new field is loaded.
            MSG_Manager.ClearMsgHandlers();

            // Same sequence as InitPlatform, except that LoadField gets true here and false on
            // first load.
            FieldLoader.LoadField(_DraneBexCfg, true);
            GameControl.Init(ref _DraneBexCfg);
            // Each milestone present after the load and init gets the normal and stopped pit
            // colours from the chosen config.
            foreach (SYS_MileStone ms in AllEntities.SYS_MileStones)
            {
                ms.obj.SetColor(_DraneBexCfg.PitColor_Normal, _DraneBexCfg.PitColor_Stopped);
            }


            try
            {

                bLoaded = true;

                //
                // Don't delege the Stop At Station to real time load.
                //
                AllEntities.Virtual_Blue.SetStopAtStation(_DraneBexCfg.bStopAtStation);

                // The view list is rebuilt from the new field's bot-and-view entries, in config
                // order.
                comboBox_FieldView.Items.Clear();




                foreach (CBotAndView bv in _DraneBexCfg.Field.BotAndViews)
                    comboBox_FieldView.Items.Add(bv);

                // Index values outside the range are reset to 0. With 3 views, a stored 5 fails
                // the first test and a stored -1 fails the second, and both become 0. A value of 0
                // also passes through the <= 0 branch and stays 0.
                if (_DraneBexCfg.Field.SelBVIdx >= comboBox_FieldView.Items.Count || _DraneBexCfg.Field.SelBVIdx <= 0)
                    _DraneBexCfg.Field.SelBVIdx = 0;


                comboBox_FieldView.SelectedIndex = _DraneBexCfg.Field.SelBVIdx;


                //Change Main Window

                MapPara mp = CSRS_Help.GetMapPara();

                // v2 is the overhead camera position and v1 is its look-at point, passed in that
                // order.
                Vector3 v2 = new Vector3(mp.OverheadCamPosition.X,
                   mp.OverheadCamPosition.Y, mp.OverheadCamPosition.Z);

                Vector3 v1 = new Vector3(mp.OverheadCamLookAt.X,
                    mp.OverheadCamLookAt.Y, mp.OverheadCamLookAt.Z);

                AllEntities.MainCamera.SetOverheadCamView(v2, v1);

                // A width of zero or less means the map gives no window or robot camera
                // parameters, so the current ones are kept.
                if (mp.MCWPara.CamPara.Width > 0)
                    CSRS_Help.SetMainCamWindowPara(mp.MCWPara);

                if (mp.BlueBotPara.CamPara.Width > 0)
                    AllEntities.Virtual_Blue.SetBotPara(mp.BlueBotPara);


                // In this mode the mode buttons are disabled and, in the next block, so is the
                // real-robot button.
                if (CSF.bICooL)
                {

                    pB_GameMode_CoSpace.Enabled = false;

                }

                if (CSF.bICooL)
                {
                    PB_Rob_RealBlue.Enabled = false;

                    pB_GameMode_CoSpace.Enabled = false;

                }

                // The Tag was filled by InitPBCtrl_One. The buttons are rebound to the robot
                // objects AllEntities holds now, and a null Tag is skipped.
                PicBoxCtrl pbc = (PicBoxCtrl)PB_Rob_RealBlue.Tag;
                if (pbc != null)
                    pbc.robot = AllEntities.Real_Blue;

                pbc = (PicBoxCtrl)PB_Rob_VirtualBlue.Tag;
                if (pbc != null)
                    pbc.robot = AllEntities.Virtual_Blue;
                //Default

                PB_Rob_Click(PB_Rob_VirtualBlue, null);

            }
            catch (Exception ee)
            {
                // Any failure while rebuilding the UI is shown in a message box, and the rest of
                // the reload is skipped.
                MessageBox.Show(ee.Message);
            }



        }

        /// <summary>
        /// First-time setup. With bLoadResource it initializes GP_SYS and extracts media; without
        /// it, it clears milestones, stops the game, unloads the virtual robot's AI and clears the
        /// quit flag. Either way it then runs map selection and field load and creates a new
        /// state-machine form.
        /// </summary>
        void InitPlatform(bool bLoadResource)
        {
            if (bLoadResource)
            {
                // GP_SYS is initialized before LoadMediaResource because the extraction reads the
                // resource folder and language settings.
                GP_SYS.Init("ADC", CSFolder.Def_AIRes);

                LoadMediaResource();
            }
            else
            {

                AllEntities.SYS_MileStones.Clear();
                GameControl.GameStop(true);
                AllEntities.Virtual_Blue.UnLoadAI();
                GameInfo.BlueBot.Quit = false;
            }

            string sFolder = CSF.Get(CSFolder.Def_AIRes);


            // Modal dialog; curMapCfg is read only after it closes.
            map_sel_form = new MapSelectForm(dranebexSimForm);
            map_sel_form.ShowDialog();

            _DraneBexCfg = map_sel_form.curMapCfg;

            // Editor mode only: the object XML is regenerated, and any existing station map file
            // is copied to the backup folder, overwriting an older copy.
            if (CBase.LanHelp.bEditor)
            {
                GenObjXML.GenObjXMLFile();

                if (File.Exists(CSF.Get(CSFolder.Map) + @"Station\adc.map"))
                {
                    File.Copy(CSF.Get(CSFolder.Map) + @"Station\adc.map", CSF.Get(CSFolder.Backup) + @"CSRS_Map\adc.map"
                        , true);
                }

            }

            // LoadField gets false here, unlike the reload path.
            FieldLoader.LoadField(_DraneBexCfg, false);
            GameControl.Init(ref _DraneBexCfg);
            foreach (SYS_MileStone ms in AllEntities.SYS_MileStones)
            {
                ms.obj.SetColor(_DraneBexCfg.PitColor_Normal, _DraneBexCfg.PitColor_Stopped);
            }


            // A new state-machine form is created on every call. Its after-AI-close event is
            // routed to Action_AfterAIFormClose on this form.
            StateMachineForm = new RED_StateMachineForm();
            {
                StateMachineForm.TeldenoFrmAction_AftAIClose +=
                    new RED_StateMachineForm.ControlFormAction_AfterAIFormClose(
                        this.Action_AfterAIFormClose);



            }

        }

        /// <summary>
        /// Platform and game setup always run before the layout method. The layout is one of six,
        /// chosen by display language and game category, and it creates the controls that the later
        /// setup code refers to.
        /// </summary>
        void InitializeComponent_Inner(bool bLoadResource = true)
        {

            InitPlatform(bLoadResource);

            if (CBase.LanHelp.iLanShow == CBase.LanguageID.vEng)
            {
                if (GP_SYS.GP_Category == GP_SYS.GP_Cat.Robot_Soccer_Adult)
                    InitializeComponent_EN_FS();
                else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.CosmosMobileRobotChallengeCN)
                    InitializeComponent_EN_U12();
                else
                    InitializeComponent_EN_U19();
            }
            else
            {
                if (GP_SYS.GP_Category == GP_SYS.GP_Cat.Robot_Soccer_Adult)
                    InitializeComponent_CN_FS();
                else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.CosmosMobileRobotChallengeCN)
                    InitializeComponent_CN_U12();
                else
                    InitializeComponent_CN_U19();
            }


            // With this flag set, the two robot-selection buttons are hidden after layout.
            if (CBase.LanHelp.bC6_RCU)
            {

                this.PB_Rob_VirtualBlue.Visible = false;
                this.PB_Rob_RealBlue.Visible = false;

            }
        }

        /// <summary>
        /// Cuts one button's images out of full-panel bitmaps. For each state it copies the
        /// rectangle at the button's location and size into a new bitmap of that size, with no
        /// scaling. For example, a button at (120,40) sized 32x32 gets source pixels x 120–151, y
        /// 40–71. The results go into a PicBoxCtrl stored in the Tag, and the normal image is shown
        /// at once.
        /// </summary>
        void InitPBCtrl_One(Bitmap nm, Bitmap hv,
            Bitmap gy, PictureBox pb, PictureBox pb_pos,
            object rob, bool bPB_STD_Hover,
            Bitmap nm_sl = null, Bitmap gy_sl = null)
        {
            // Location and size can be copied from another box; every call shown passes the button
            // itself, so its own bounds are used.
            if (pb_pos != null)
            {
                pb.Location = pb_pos.Location;
                pb.Size = pb_pos.Size;
            }



            Bitmap to_nm = new Bitmap(pb.Width, pb.Height);
            Rectangle r2 = new Rectangle(pb.Location, pb.Size);

            Graphics g = Graphics.FromImage(to_nm);

            // DrawImage with a source rectangle and GraphicsUnit.Pixel draws only that region at
            // (0,0), which crops the panel to the button.
            g.DrawImage(nm, 0, 0,
                r2,
                GraphicsUnit.Pixel);

            g.Dispose();

            Bitmap to_hv;
            Bitmap to_gy;
            Bitmap to_nm_sl = null;
            Bitmap to_gy_sl = null;

            to_hv = new Bitmap(r2.Width, r2.Height);

            g = Graphics.FromImage(to_hv);

            g.DrawImage(hv, 0, 0, r2, GraphicsUnit.Pixel);


            g.Dispose();


            to_gy = new Bitmap(r2.Width, r2.Height);

            g = Graphics.FromImage(to_gy);

            g.DrawImage(gy, 0, 0, r2, GraphicsUnit.Pixel);

            g.Dispose();

            // The two selected variants are made only when gy_sl is given, and nm_sl must then be
            // non-null as well. Buttons without them get null selected images.
            if (gy_sl != null)
            {
                to_gy_sl = new Bitmap(r2.Width, r2.Height);

                g = Graphics.FromImage(to_gy_sl);

                g.DrawImage(gy_sl, 0, 0, r2, GraphicsUnit.Pixel);

                g.Dispose();

                to_nm_sl = new Bitmap(r2.Width, r2.Height);

                g = Graphics.FromImage(to_nm_sl);

                g.DrawImage(nm_sl, 0, 0, r2, GraphicsUnit.Pixel);

                g.Dispose();
            }

            // The argument order into PicBoxCtrl is normal, hover, gray, robot object,
            // normal-selected, gray-selected; the hover and leave handlers and the mode update
            // read these back.
            pb.Tag = new PicBoxCtrl(to_nm, to_hv, to_gy, rob, to_nm_sl, to_gy_sl);

            // Only buttons with standard hover behaviour get these handlers; the mode and robot
            // buttons are drawn by their own methods.
            if (bPB_STD_Hover)
            {
                pb.MouseHover += new EventHandler(PicBox_MouseHover);
                pb.MouseLeave += new EventHandler(PicBox_MouseLeave);
            }
            pb.BackgroundImage = to_nm;
        }
        /// <summary>
        /// Chooses the panel bitmap set by language and game category and cuts every button from
        /// it. The C6 flag changes only the form background, not the bitmaps the buttons are cut
        /// from. In each set, bitmap is normal, bitmap2 disabled, bitmap3 hover, bitmap4
        /// normal-selected and bitmap5 disabled-selected.
        /// </summary>
        void InitPicBoxCtrl()
        {


            /* background image */

            Bitmap bitmap;
            Bitmap bitmap2;
            Bitmap bitmap3;
            Bitmap bitmap4;
            Bitmap bitmap5;

            if (CBase.LanHelp.iLanShow != CBase.LanguageID.vEng)
            {
                if (GP_SYS.GP_Category == GP_SYS.GP_Cat.Robot_Soccer_Adult)
                {
                    if (CBase.LanHelp.bC6_RCU)
                        this.BackgroundImage = Properties.Resources.CN_Panel__Final_C6;
                    else
                        this.BackgroundImage = Properties.Resources.Control_Panel__Final_;

                    bitmap = Properties.Resources.Control_Panel__Final_;
                    bitmap2 = Properties.Resources.Control_Panel_Disable;
                    bitmap3 = Properties.Resources.Control_Panel_Hover;
                    bitmap4 = Properties.Resources.Control_Panel_Normal_Selected;
                    bitmap5 = Properties.Resources.Control_Panel_Disabled_Selected;

                }

                else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.CosmosMobileRobotChallengeCN)
                {
                    if (CBase.LanHelp.bC6_RCU)
                        this.BackgroundImage = Properties.Resources.CN_Panel__Final_C6_F1P;
                    else
                        this.BackgroundImage = Properties.Resources.Control_Panel__Final__F1P;

                    bitmap = Properties.Resources.Control_Panel__Final__F1P;
                    bitmap2 = Properties.Resources.Control_Panel_Disable_F1P;
                    bitmap3 = Properties.Resources.Control_Panel_Hover_F1P;
                    bitmap4 = Properties.Resources.Control_Panel_Normal_Selected_F1P;
                    bitmap5 = Properties.Resources.Control_Panel_Disabled_Selected_F1P;
                }
                else
                {
                    if (CBase.LanHelp.bC6_RCU)
                        this.BackgroundImage = Properties.Resources.CN_Panel__Final_C6_F1S;
                    else
                        this.BackgroundImage = Properties.Resources.Control_Panel__Final__F1S;

                    bitmap = Properties.Resources.Control_Panel__Final__F1S;
                    bitmap2 = Properties.Resources.Control_Panel_Disable_F1S;
                    bitmap3 = Properties.Resources.Control_Panel_Hover_F1S;
                    bitmap4 = Properties.Resources.Control_Panel_Normal_Selected_F1S;
                    bitmap5 = Properties.Resources.Control_Panel_Disabled_Selected_F1S;
                }
            }
            else
            {
                if (GP_SYS.GP_Category == GP_SYS.GP_Cat.Robot_Soccer_Adult)
                {
                    if (CBase.LanHelp.bC6_RCU)
                        this.BackgroundImage = Properties.Resources.EN_Panel__Final_C6;
                    else
                        this.BackgroundImage = Properties.Resources.EN_Panel__Final_;

                    bitmap = Properties.Resources.EN_Panel__Final_;
                    bitmap2 = Properties.Resources.EN_Panel_Disable;
                    bitmap3 = Properties.Resources.EN_Panel_Hover;
                    bitmap4 = Properties.Resources.EN_Panel_Normal_Selected;
                    bitmap5 = Properties.Resources.EN_Panel_Disabled_Selected;
                }


                else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.CosmosMobileRobotChallengeCN)
                {
                    if (CBase.LanHelp.bC6_RCU)
                        this.BackgroundImage = Properties.Resources.EN_Panel__Final_C6_F1P;
                    else
                        this.BackgroundImage = Properties.Resources.EN_Panel__Final__F1P;


                    bitmap = Properties.Resources.EN_Panel__Final__F1P;
                    bitmap2 = Properties.Resources.EN_Panel_Disable_F1P;
                    bitmap3 = Properties.Resources.EN_Panel_Hover_F1P;
                    bitmap4 = Properties.Resources.EN_Panel_Normal_Selected_F1P;
                    bitmap5 = Properties.Resources.EN_Panel_Disabled_Selected_F1P;
                }
                else
                {
                    if (CBase.LanHelp.bC6_RCU)
                        this.BackgroundImage = Properties.Resources.EN_Panel__Final_C6_F1S;
                    else
                        this.BackgroundImage = Properties.Resources.EN_Panel__Final__F1S;

                    bitmap = Properties.Resources.EN_Panel__Final__F1S;
                    bitmap2 = Properties.Resources.EN_Panel_Disable_F1S;
                    bitmap3 = Properties.Resources.EN_Panel_Hover_F1S;
                    bitmap4 = Properties.Resources.EN_Panel_Normal_Selected_F1S;
                    bitmap5 = Properties.Resources.EN_Panel_Disabled_Selected_F1S;
                }
            }


            // InitPBCtrl_One takes normal, hover, gray, so the disabled sheet goes in third. Only
            // the two mode buttons receive the selected variants.
            InitPBCtrl_One(bitmap, bitmap3, bitmap2, pB_GameMode_Virtual, pB_GameMode_Virtual, null, false, bitmap4, bitmap5);
            InitPBCtrl_One(bitmap, bitmap3, bitmap2, pB_GameMode_CoSpace, pB_GameMode_CoSpace, null, false, bitmap4, bitmap5);
            InitPBCtrl_One(bitmap, bitmap3, bitmap2, pB_AI, pB_AI, null, true);
            InitPBCtrl_One(bitmap, bitmap3, bitmap2,  pB_Blue_Load, pB_Blue_Load, null, true);
            InitPBCtrl_One(bitmap, bitmap3, bitmap2, pB_Blue_Reset, pB_Blue_Reset, null, true);
            InitPBCtrl_One(bitmap, bitmap3, bitmap2, pB_Help, pB_Help, null, true);
            InitPBCtrl_One(bitmap, bitmap3, bitmap2, pB_Debug, pB_Debug, null, true);

            InitPBCtrl_One(bitmap, bitmap3, bitmap2, pB_GamePlay, pB_GamePlay, null, true);
            InitPBCtrl_One(bitmap, bitmap3, bitmap2, pB_GamePause, pB_GamePause, null, true);
            InitPBCtrl_One(bitmap, bitmap3, bitmap2, pB_GameStop, pB_GameStop, null, true);


            // The robot buttons carry their robot object in the PicBoxCtrl; ReInitPlatform rebinds
            // these after a map reload.
            InitPBCtrl_One(bitmap, bitmap3, bitmap2, PB_Rob_RealBlue, PB_Rob_RealBlue, AllEntities.Real_Blue, false);
            InitPBCtrl_One(bitmap, bitmap3, bitmap2, PB_Rob_VirtualBlue, PB_Rob_VirtualBlue, AllEntities.Virtual_Blue, false);

            // The virtual robot starts selected, and the real-robot button is drawn in its
            // non-hover state.
            PB_Rob_Click(PB_Rob_VirtualBlue, null);
            PB_Rob_MouseLeave(PB_Rob_RealBlue, null);



        }
        /// <summary>
        /// The hover image is shown only on enabled buttons; a disabled one keeps its current
        /// image.
        /// </summary>
        private void PicBox_MouseHover(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            PicBoxCtrl pbc = (PicBoxCtrl)pb.Tag;
            if (pb.Enabled)
                pb.BackgroundImage = pbc.Hover;
            pb.Invalidate();
        }

        /// <summary>
        /// Restores the resting image: normal when enabled, gray when disabled. PicBox_Update calls
        /// it directly to repaint after Enabled changes.
        /// </summary>
        private void PicBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            PicBoxCtrl pbc = (PicBoxCtrl)pb.Tag;
            if (pb.Enabled)
                pb.BackgroundImage = pbc.Normal;
            else
                pb.BackgroundImage = pbc.Gray;

            pb.Invalidate();
        }

        /// <summary>
        /// Repaints the standard buttons so their images match the Enabled values just set. The
        /// mode buttons are drawn by PB_GameMode_Update, and the robot buttons are not touched
        /// here.
        /// </summary>
        void PicBox_Update()
        {
            PicBox_MouseLeave(pB_AI, null);
            PicBox_MouseLeave(pB_Blue_Load, null);
            PicBox_MouseLeave(pB_Blue_Reset, null);
            PicBox_MouseLeave(pB_Help, null);
            PicBox_MouseLeave(pB_Debug, null);
            PicBox_MouseLeave(pB_GamePlay, null);
            PicBox_MouseLeave(pB_GamePause, null);
            PicBox_MouseLeave(pB_GameStop, null);
        }

        /// <summary>
        /// Every button starts enabled and Debug starts disabled, then each game state removes
        /// some. In Play, Load, Play, AI and both combo boxes turn off, Debug turns on, and Pause
        /// follows the task manager's allow flag. In Pause, Load, Pause, AI and the combos turn off
        /// and Debug turns on. In Stop or GameEnd, Pause and Debug turn off, and Stop stays on only
        /// during an AI test play. A quit robot also loses Load and Reset. The mode buttons are
        /// then updated and all are repainted.
        /// </summary>
        void UpdateButtons()
        {

            pB_Blue_Load.Enabled = true;
            pB_Blue_Reset.Enabled = true;
            pB_GamePlay.Enabled = true;
            comboBox_FieldView.Enabled = true;
            ComboBox_Taskes.Enabled = true;

            pB_GamePause.Enabled = true;
            pB_GameStop.Enabled = true;

            pB_AI.Enabled = true;
            pB_Debug.Enabled = false;

            if (GameInfo.game_state == GameState.Play)
            {
                pB_Blue_Load.Enabled = false;
                pB_GamePlay.Enabled = false;
                comboBox_FieldView.Enabled = false;
                ComboBox_Taskes.Enabled = false;
                pB_AI.Enabled = false;
                pB_Debug.Enabled = true;

                //added 20210504
                pB_GamePause.Enabled = ICh_Task_Manager.bAllowPause;
            }
            else if (GameInfo.game_state == GameState.Pause)
            {
                pB_Blue_Load.Enabled = false;
                pB_GamePause.Enabled = false;
                pB_AI.Enabled = false;
                pB_Debug.Enabled = true;
                comboBox_FieldView.Enabled = false;
                ComboBox_Taskes.Enabled = false;
            }
            else if (GameInfo.game_state == GameState.Stop ||
                GameInfo.game_state == GameState.GameEnd)
            {
                pB_GamePause.Enabled = false;
                pB_GameStop.Enabled = false;
                // Reads the state-machine form, which is created in InitPlatform.
                if (StateMachineForm.bAITestPlay)
                    pB_GameStop.Enabled = true;
                pB_Debug.Enabled = false;
            }

            if (GameInfo.BlueBot.Quit)
            {
                pB_Blue_Load.Enabled = false;
                pB_Blue_Reset.Enabled = false;
            }
            PB_GameMode_Update(null, null);

            PicBox_Update();
        }

        /// <summary>
        /// A 4 by 8 grid of bitmaps; every element starts null.
        /// </summary>
        bool bSensorPanelExpanded = true;
        Bitmap[,] pB_Sensor_Bmps = new Bitmap[4, 8];

        /// <summary>
        /// Same behaviour as PicBox_MouseHover, for the mode buttons.
        /// </summary>
        private void PB_GameMode_MouseHover(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            PicBoxCtrl pbc = (PicBoxCtrl)pb.Tag;
            if (pb.Enabled)
                pb.BackgroundImage = pbc.Hover;
            pb.Invalidate();
        }

        /// <summary>
        /// Sets the two game-mode buttons, which act as a pair with the selected-variant images. In
        /// the restricted mode both are disabled, virtual is shown selected and the other gray.
        /// During Play or Pause both are disabled, the active mode is drawn disabled-selected and
        /// the other gray. When stopped, the active mode is drawn selected but disabled, so only
        /// the other mode can be clicked to switch. The parameters are not read; callers pass
        /// nulls.
        /// </summary>
        void PB_GameMode_Update(object sender, EventArgs e)
        {
            pB_GameMode_Virtual.Enabled = true;
            pB_GameMode_CoSpace.Enabled = true;

            PicBoxCtrl pbcV = (PicBoxCtrl)pB_GameMode_Virtual.Tag;
            PicBoxCtrl pbcR = (PicBoxCtrl)pB_GameMode_CoSpace.Tag;

            //-----------------------------------------
            // A6维京、T8、C6E模式下禁止切换成CoSpace
            //-----------------------------------------
            if (CSF.bICooL)
            {

                pB_GameMode_Virtual.Enabled = false;
                pB_GameMode_CoSpace.Enabled = false;
                pB_GameMode_CoSpace.BackgroundImage = pbcR.Gray;
                pB_GameMode_Virtual.BackgroundImage = pbcV.Normal_Selected;

            }
            else
            {
                // While a game runs or is paused the mode is locked; the GameInfo mode flag
                // decides which button shows as the selected one.
                if (GameInfo.game_state == GameState.Play ||
                    GameInfo.game_state == GameState.Pause)
                {
                    pB_GameMode_CoSpace.Enabled = false;
                    pB_GameMode_Virtual.Enabled = false;

                    if (GameInfo.bCoSpaceGame)
                    {
                        pB_GameMode_CoSpace.BackgroundImage = pbcR.Disable_Selected;
                        pB_GameMode_Virtual.BackgroundImage = pbcV.Gray;

                    }
                    else
                    {
                        pB_GameMode_CoSpace.BackgroundImage = pbcR.Gray;
                        pB_GameMode_Virtual.BackgroundImage = pbcV.Disable_Selected;
                    }
                }

                else
                {
                    if (GameInfo.bCoSpaceGame)
                    {
                        pB_GameMode_CoSpace.Enabled = false;
                        pB_GameMode_Virtual.Enabled = true;

                        pB_GameMode_CoSpace.BackgroundImage = pbcR.Normal_Selected;
                        pB_GameMode_Virtual.BackgroundImage = pbcV.Normal;
                    }
                    else
                    {
                        pB_GameMode_CoSpace.Enabled = true;
                        pB_GameMode_Virtual.Enabled = false;

                        pB_GameMode_CoSpace.BackgroundImage = pbcR.Normal;
                        pB_GameMode_Virtual.BackgroundImage = pbcV.Normal_Selected;
                    }



                }
                // Explicit invalidation is needed because only the BackgroundImage and Enabled
                // properties changed.
                pB_GameMode_Virtual.Invalidate();
                pB_GameMode_CoSpace.Invalidate();
            }




        }

    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CBase;
using CS.Base.Doc;
using CS.Math3D;
using CS.Rescue.Lib;
using CS.Rescue.Properties;

namespace CS.Rescue
{
    /// <summary>
    /// The control panel's core: its controls, its state, the constructor, Load (field, robots,
    /// buttons, timers) and ReInitForm (a new platform and map chosen from the main window).
    /// </summary>
    public partial class ControlForm : Form
    {
        #region Controls (laid out in InitializeComponent)
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer MyUpdate;
        private System.Windows.Forms.Timer PosHis;
        private System.Windows.Forms.Panel panel_Sensors;
        private System.Windows.Forms.Panel panel_Map;
        private System.Windows.Forms.ComboBox ComboBox_Taskes;
        private System.Windows.Forms.ToolTip toolTipControlPanal;
        private System.Windows.Forms.PictureBox PB_SensorsTeldeno;
        private System.Windows.Forms.PictureBox pB_Sensors;
        private System.Windows.Forms.PictureBox PB_FieldMap;
        private System.Windows.Forms.PictureBox PB_MapTeldeno;
        private System.Windows.Forms.PictureBox PB_Map_GrabImg;
        private System.Windows.Forms.PictureBox PB_Map_Video_Stop;
        private System.Windows.Forms.PictureBox PB_Map_Video;
        private System.Windows.Forms.PictureBox PB_Map_Camera;
        private System.Windows.Forms.PictureBox PB_Map_Map;
        private System.Windows.Forms.PictureBox PB_WorldA;
        private System.Windows.Forms.PictureBox PB_WorldB;
        private System.Windows.Forms.PictureBox PB_Red_Relocate;
        private System.Windows.Forms.PictureBox PB_Red_Load;
        private System.Windows.Forms.PictureBox PB_Blue_Quit;
        private System.Windows.Forms.PictureBox PB_Blue_Relocate;
        private System.Windows.Forms.PictureBox PB_GamePenalty;
        private System.Windows.Forms.PictureBox PB_GameCoSpace;
        private System.Windows.Forms.PictureBox PB_GameVirtual;
        private System.Windows.Forms.PictureBox PB_Blue_Load;
        private System.Windows.Forms.PictureBox pB_GameStop;
        private System.Windows.Forms.PictureBox pB_GameReset;
        private System.Windows.Forms.PictureBox pB_AIDebug;
        private System.Windows.Forms.PictureBox pB_AI;
        private System.Windows.Forms.PictureBox pB_GamePause;
        private System.Windows.Forms.PictureBox pB_GamePlay;
        private System.Windows.Forms.PictureBox PB_VirtualBlue;
        private System.Windows.Forms.PictureBox PB_VirtualRed;
        private System.Windows.Forms.PictureBox PB_RealRed;
        private System.Windows.Forms.PictureBox PB_RealBlue;
        private System.Windows.Forms.PictureBox PB_Red_Quit;
        #endregion

        #region State
        private DRANEBEXSimForm dranebexSimForm;
        /// <summary>
        /// The key the program was started with, handed on unchanged to the AI editor.
        /// </summary>
        private string AIFormString;
        private RED_StateMachine.RED_StateMachineForm SMAI_Form;
        private RobotDebugInfo RobotDebugForm = new RobotDebugInfo();
        private ColorDefinationForm ColorDef_Form;
        private ScoreBoardForm scoreForm;

        private List<SensorDrawingInfo> sensorCC = new List<SensorDrawingInfo>();
        private List<AIGemInfo> All_AIGems = new List<AIGemInfo>();
        private List<AIGemInfo> BkGemPoses_FieldA = new List<AIGemInfo>();
        private List<AIGemInfo> BkGemPoses_FieldB = new List<AIGemInfo>();
        private List<float> midDises = new List<float>();
        private List<SBInfoItem> SBInfoRec = new List<SBInfoItem>();

        private string MapLib_MapFile;
        private string Field_DesignDir;
        private string Field_FDFile;
        private string Field_ObstacleBMP_A;
        private string Field_ObstacleBMP_B;
        private CS.Rescue.Map.VirtualEnv _VE;
        /// <summary>
        /// The robot consoles the code starts (the file checked is the name plus ".exe").
        /// </summary>
        private string BLueAIConsoleFile = "CSBotBlue-Console";
        private string RedAIConsoleFile = "CSBotRed-Console";

        private GameState cur_game_state = GameState.Ready;
        private bool bQuitAtStart = false;
        private bool bStartAITest = false;
        private bool bTask_TimeOut = false;
        private bool bMapPanelExpanded = false;
        private bool bSensorPanelExpanded = true;
        private bool bShowDRANEBEXCamera = false;
        private bool bFirstUpdateMapSensorPanel = true;
        private bool bCountDown = false;
        private bool bDoFirstFocused = true;
        private bool bMotionBMPData = false;
        private bool bLoaded = false;

        private int iGameEndCount = 0;
        private int iCoolSumbitStatus = 0;
        private int ICOOL_Relocate_Count = 0;
        private int tick_count = 0;
        private int ReSendCount = 0;
        private int PlaceCount_Blue = 0;
        private int PlaceCount_Red = 0;
        private int TeleportPosBlue = 0;
        private int TeleportPosRed = 0;
        private int TimeIndexCM = 0;
        private int[] iPlaceSuperGem = new int[2];
        private int[] Task_Score = new int[6];

        private Point MapPanel_Location;
        private Point SensorPanel_Location;
        private Size MapPanel_Size;
        private Size SensorPanel_Size;
        private Size ControlFormSize;
        /// <summary>
        /// The last five poses of each robot (by RobotID), for the stuck check.
        /// </summary>
        private Vector3[,] HisPos = new Vector3[2, 5];
        private Vector3[,] HisRot = new Vector3[2, 5];
        private Bitmap _cameraImage;
        #endregion

        /// <summary>
        /// Indexes of the two colour sensors' R, G, B bars in sensorCC (the two columns of
        /// ResetSensorsBarPoses_TwoCS).
        /// </summary>
        private enum SensorCC_Index
        {
            /// <summary>
            /// These are positions in sensorCC, so the colour-sensor bars must be added at indexes
            /// 3 to 8 in this order.
            /// </summary>
            LED1_R = 3,
            LED1_G = 4,
            LED1_B = 5,
            LED2_R = 6,
            LED2_G = 7,
            LED2_B = 8,
        }

        public ControlForm(string key, DRANEBEXSimForm simForm)
        {
            AIFormString = key;
            dranebexSimForm = simForm;
            // Only the controls are built here, and fields, robots and timers wait for Load.
            InitializeComponent();
        }

        private void ControlForm_Load(object sender, EventArgs e)
        {
            Text = RscSYS.Get(RscSYS.curPltfm.Name, RscSYS.curPltfm.NameCN);
            SetButtonSkins();
            // Without a sim form no score board is created.
            if (dranebexSimForm != null)
            {
                scoreForm = dranebexSimForm.Create_ScoreBoardForm();
            }
            LoadMapAndRobots();
            ChangeToolTipContent();
            // The update timer starts only after everything is loaded, and bLoaded is set last.
            MyUpdate.Enabled = true;
            bLoaded = true;
        }

        /// <summary>
        /// Another platform and map, chosen in the platform dialog, after the main window has let
        /// go of the old robots and unloaded the scene.
        /// </summary>
        public void ReInitForm()
        {
            // The timer stays off while the platform dialog is open and the map reloads.
            bLoaded = false;
            MyUpdate.Enabled = false;
            // The dialog's result is not checked, and whatever platform is current afterwards is
            // loaded.
            new PlatformSlectionForm(dranebexSimForm).ShowDialog();
            Text = RscSYS.Get(RscSYS.curPltfm.Name, RscSYS.curPltfm.NameCN);
            LoadMapAndRobots();
            MyUpdate.Enabled = true;
            bLoaded = true;
        }

        /// <summary>
        /// The chosen map's field, its two worlds and gems, both virtual robots at their start
        /// points in world A, the real robots (not connected), the moving agents, and the panel
        /// set up for a virtual game in the first world the platform has.
        /// </summary>
        private void LoadMapAndRobots()
        {
            // Runs before the fields and the map file are read below.
            LoadFields_M2016();
            MapSelectForm.curMapID = RscSYS.GetDeafault_MapID();
            // A missing file does not throw here but gives a fixed early time.
            MapSelectForm.mapDateTime = System.IO.File.GetLastWriteTime(MapLib_MapFile);

            // A platform without world 1 starts in field 2, and the GameInfo.World choice below
            // must match this one.
            FieldDesigner startField = RscSYS.curPltfm.bHasWorld1 ? AllEntities.Field1 : AllEntities.Field2;
            Vector4 sb = startField.field_info.StartPoint_BlueA;
            Vector4 sr = startField.field_info.StartPoint_RedA;
            // X and Z of a start point are relative to the field's position, Y is used as is, and
            // W is the turn about the Y axis. For example, X 1 in a field placed at X 10 gives 11.
            AddCsBot_VirtualBlue(new Vector3(sb.X + startField.Position.X, sb.Y, sb.Z + startField.Position.Z), new Vector3(0, sb.W, 0));
            AddCsBot_VirtualRed(new Vector3(sr.X + startField.Position.X, sr.Y, sr.Z + startField.Position.Z), new Vector3(0, sr.W, 0));
            AddRobot_Real(ref AllEntities.Real_Blue, "Real Blue");
            AddRobot_Real(ref AllEntities.Real_Red, "Real Red");
            Add_IAgent();

            AllEntities.SelectedRobot = AllEntities.Virtual_Blue;
            GameInfo.World = RscSYS.curPltfm.bHasWorld1 ? GameWorld.A : GameWorld.B;
            AllEntities.CurField = startField;
            Enter_Ready();
            UpdateGUI_forFormLoad();
            LoadTaskes_IntoCoboBox();
            UpdateButtons();
        }

        /// <summary>
        /// Each button's looks (normal, hover, disabled, selected) cut from the window skins; the
        /// real-robot buttons have their own selected and disabled skins.
        /// </summary>
        private void SetButtonSkins()
        {
            // Every look of these buttons is the same bitmap, so among the form buttons only the
            // real-robot ones change with state.
            Bitmap nm = Resources.CN_Normal1;
            PictureBox[] onForm = { pB_GameStop, PB_Red_Quit, pB_GameReset, pB_AIDebug, pB_AI, pB_GamePlay,
                PB_GamePenalty, pB_GamePause, PB_Red_Relocate, PB_GameCoSpace, PB_VirtualRed, PB_Blue_Quit,
                PB_Red_Load, PB_Blue_Relocate, PB_VirtualBlue, PB_GameVirtual, PB_Blue_Load };
            foreach (PictureBox pb in onForm)
            {
                SetButtonSkin(pb, new PB_BMP_U(pb, null, nm, nm, nm, nm, nm));
            }
            SetButtonSkin(PB_RealBlue, new PB_BMP_U(PB_RealBlue, null, nm, nm, Resources.Rob_Blue_Real_DISABLE, Resources.Rob_Blue_Real_SELECTED, Resources.Rob_Blue_Real_DISABLE));
            SetButtonSkin(PB_RealRed, new PB_BMP_U(PB_RealRed, null, nm, nm, Resources.Rob_Red_Real_DISABLE, Resources.RobRed_Real_SELECTED, Resources.Rob_Red_Real_DISABLE));
            PictureBox[] onMap = { PB_WorldA, PB_WorldB, PB_MapTeldeno, PB_Map_GrabImg, PB_Map_Video_Stop, PB_Map_Video, PB_Map_Camera };
            foreach (PictureBox pb in onMap)
            {
                SetButtonSkin(pb, new PB_BMP_U(pb, panel_Map, nm, nm, nm, nm, nm));
            }
            SetButtonSkin(PB_SensorsTeldeno, new PB_BMP_U(PB_SensorsTeldeno, panel_Sensors, nm, nm, nm, nm, nm));
            ((PB_BMP_U)PB_GameVirtual.Tag).bSelectable = true;
            ((PB_BMP_U)PB_GameCoSpace.Tag).bSelectable = true;
            ((PB_BMP_U)PB_WorldA.Tag).bSelectable = true;
            ((PB_BMP_U)PB_WorldB.Tag).bSelectable = true;
        }

        private void SetButtonSkin(PictureBox pb, PB_BMP_U skin)
        {
            // The Tag holds the skin, which is how ShowButtonSkin and InvalidateAllPBs find
            // skinned buttons; a PictureBox with any other Tag is skipped.
            pb.Tag = skin;
            pb.MouseEnter += PB_MouseEnter;
            pb.MouseLeave += PB_MouseLeave;
            // Enabling or disabling redraws without the hover look, even with the mouse over the
            // button.
            pb.EnabledChanged += (s, a) => ShowButtonSkin(pb, false);
            ShowButtonSkin(pb, false);
        }

        private void ShowButtonSkin(PictureBox pb, bool bHover)
        {
            PB_BMP_U skin = pb.Tag as PB_BMP_U;
            if (skin == null) return;
            Bitmap img;
            // Disabled wins over selected, selected over hover, and hover over normal; a disabled
            // selected button without its own skin shows the plain disabled look.
            if (!pb.Enabled)
                img = (skin.bSelected && skin.Disable_Selected != null) ? skin.Disable_Selected : skin.Disable;
            else if (skin.bSelected && skin.Selected != null)
                img = skin.Selected;
            else if (bHover)
                img = skin.Hover;
            else
                img = skin.Normal;
            // Setting Image repaints, so it is set only when the look changes.
            if (pb.Image != img) pb.Image = img;
        }

        private void PB_MouseEnter(object sender, EventArgs e)
        {
            ShowButtonSkin((PictureBox)sender, true);
        }

        private void PB_MouseLeave(object sender, EventArgs e)
        {
            ShowButtonSkin((PictureBox)sender, false);
        }

        /// <summary>
        /// Every skinned button shows the look of its present state (selection, enabled).
        /// </summary>
        private void InvalidateAllPBs()
        {
            foreach (Control c in AllControls(this))
            {
                PictureBox pb = c as PictureBox;
                if (pb != null && pb.Tag is PB_BMP_U)
                {
                    // Hover comes from where the mouse is now, so the button under the cursor
                    // keeps its hover look.
                    ShowButtonSkin(pb, pb.ClientRectangle.Contains(pb.PointToClient(Control.MousePosition)));
                }
            }
        }

        /// <summary>
        /// Walks the tree depth first, parent before children, so buttons inside panels are reached
        /// too.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control cc in AllControls(c)) yield return cc;
            }
        }
    }
}

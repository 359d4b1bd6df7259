using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CS.Base.Doc;
using CBase;

namespace CS.AI.StateMachine.GP
{
    public partial class RED_StateMachineForm : Form
    {
        // The six layouts share the controls and their places (InitializeComponent_GP); each sets
        // the skin of its category and language, the texts, and the sensors its robot has:
        // FS (first step) has the line, ultrasonic, colour and time sensors and the Scratch panel,
        // F1_P (U12) adds the compass and the state, F1_S (U19) the tilt and the advanced texts.
        private void InitializeComponent_EN_FS()
        {
            // Must come first. It creates the controls that the text and sensor steps then set,
            // and it gives pB_UI_Python the place that SetLayoutSensors may move.
            InitializeComponent_GP();
            // Only the English FS skin picks its image by LanHelp.bC6_RCU; each of the other five
            // layouts uses a single image. The form's BackgroundImageLayout is None, so the image
            // is drawn unscaled from the top-left of the 1024 x 656 client area.
            this.BackgroundImage = LanHelp.bC6_RCU ? Properties.Resources.EN_FS_Normal_C6 : Properties.Resources.EN_FS_Normal;
            // false picks the English string of each pair.
            SetLayoutTexts(false);
            SetLayoutSensors(GP_SYS.GP_Cat.FS);
        }

        private void InitializeComponent_EN_U12()
        {
            InitializeComponent_GP();
            this.BackgroundImage = Properties.Resources.EN_F1P_Normal;
            SetLayoutTexts(false);
            SetLayoutSensors(GP_SYS.GP_Cat.F1_P);
        }

        private void InitializeComponent_EN_U19()
        {
            InitializeComponent_GP();
            this.BackgroundImage = Properties.Resources.EN_F1S_Normal;
            SetLayoutTexts(false);
            SetLayoutSensors(GP_SYS.GP_Cat.F1_S);
        }

        private void InitializeComponent_CN_FS()
        {
            InitializeComponent_GP();
            this.BackgroundImage = Properties.Resources.CN_FS_Normal;
            // true picks the Chinese strings; the controls and their places are the same as in
            // English.
            SetLayoutTexts(true);
            SetLayoutSensors(GP_SYS.GP_Cat.FS);
        }

        private void InitializeComponent_CN_U12()
        {
            InitializeComponent_GP();
            this.BackgroundImage = Properties.Resources.CN_F1P_Normal;
            SetLayoutTexts(true);
            SetLayoutSensors(GP_SYS.GP_Cat.F1_P);
        }

        private void InitializeComponent_CN_U19()
        {
            InitializeComponent_GP();
            this.BackgroundImage = Properties.Resources.CN_F1S_Normal;
            SetLayoutTexts(true);
            SetLayoutSensors(GP_SYS.GP_Cat.F1_S);
        }

        /// <summary>
        /// Sets every caption and tooltip that differs by language. It writes to the controls made
        /// by InitializeComponent_GP, so it must run after it. Texts set before would sit on
        /// objects that are then replaced.
        /// </summary>
        private void SetLayoutTexts(bool bCN)
        {
            // T takes the English string first and the Chinese one second. Swapping the arguments
            // at a call shows that text in the wrong language.
            Func<string, string, string> T = (en, cn) => bCN ? cn : en;
            this.Text = T("AI Development Panel", "AI编程界面");
            this.addLeafAtSubLevelToolStripMenuItem.Text = T("Add statement", "添加语句");
            this.TreeStripMenuItem_Cut.Text = T("Cut", "剪切");
            this.TreeStripMenuItem_Copy.Text = T("Copy", "复制");
            this.TreeStripMenuItem_Paste.Text = T("Paste", "粘贴");
            this.deleteToolStripMenuItem.Text = T("Delete", "删除");
            this.moveUpToolStripMenuItem.Text = T("Move up", "上移");
            this.moveDownToolStripMenuItem.Text = T("Move down", "下移");
            this.changeNameToolStripMenuItem.Text = T("Rename", "重命名");
            this.label_LFS.Text = T("Line sensors", "巡线传感器");
            this.label_LFS_IR6.Text = T("(black / white / any)", "(黑 / 白 / 任意)");
            this.label_US.Text = T("Ultrasonic", "超声波");
            // label_US_Min captions the row holding nUD_USF_Min and nUD_USF_Max (y 194).
            this.label_US_Min.Text = T("Front", "前");
            // label_US_Max captions the row below, which holds nUD_SideTurn_Min and
            // nUD_SideTurn_Max (y 224), not nUD_USF_Max.
            this.label_US_Max.Text = T("Left", "左");
            this.label_RotZ.Text = T("Compass", "指南针");
            this.label_RotX.Text = T("Tilt", "倾斜");
            this.label_CS.Text = T("Colour R/G/B", "颜色 R/G/B");
            this.label_Time.Text = T("Time (s)", "时间 (秒)");
            this.label_State.Text = T("State", "状态");
            this.label_Adv_Con.Text = T("Advanced condition", "高级条件");
            this.label_LSpeed.Text = T("Left wheel", "左轮");
            this.label_RSpeed.Text = T("Right wheel", "右轮");
            this.labelLed.Text = T("LED", "LED");
            this.label_Duration.Text = T("Duration", "持续时间");
            this.label_SetState.Text = T("Set state", "设置状态");
            this.label_Adv_Act.Text = T("Advanced action", "高级行动");
            // label1 stands just above picCamera (y 380 against 404), so this is the camera
            // caption.
            this.label1.Text = T("Camera", "摄像头");
            // Tooltips are set for these seven buttons only. bt_Add_Var, bt_CSharp, bt_Edit_AIFun,
            // bt_BuildRealAI, bt_Uploader and pB_UI_Python get none from this method. SetToolTip
            // replaces any text the control had, so calling again with the other language switches
            // it.
            this.toolTip1.SetToolTip(this.bt_NewProject, T("New project", "新建项目"));
            this.toolTip1.SetToolTip(this.bt_Load_Strategy, T("Open project", "打开项目"));
            this.toolTip1.SetToolTip(this.bt_Save_Strategy, T("Save project", "保存项目"));
            this.toolTip1.SetToolTip(this.bt_ActionPreview, T("Action preview", "行动预览"));
            this.toolTip1.SetToolTip(this.bt_Test_Play, T("Build and test play", "编译并测试"));
            this.toolTip1.SetToolTip(this.bt_UI_SM, T("Statement panel", "语句界面"));
            this.toolTip1.SetToolTip(this.bt_UI_Scartch, T("Scratch panel", "积木界面"));
        }

        /// <summary>
        /// Sets what each category shows. It works on the controls InitializeComponent_GP has just
        /// made and overrides a place that method set, so it must run after it; settings made
        /// before would be lost with the replaced objects. For U19 pB_UI_Python ends up on
        /// bt_CSharp's place (228, 12). Because pB_UI_Python is added to Controls before bt_CSharp,
        /// it lies in front of it where both are visible.
        /// </summary>
        private void SetLayoutSensors(GP_SYS.GP_Cat cat)
        {
            // bU12 holds for every category but FS, and bU19 for every category but FS and F1_P,
            // so bU19 implies bU12. FS shows neither group, F1_P only the first, and F1_S both.
            bool bU12 = cat != GP_SYS.GP_Cat.FS;
            bool bU19 = cat != GP_SYS.GP_Cat.FS && cat != GP_SYS.GP_Cat.F1_P;
            // The middle line-sensor box follows LanHelp.bC6_RCU in every category and both
            // languages. The other six boxes keep their places, so hiding it leaves a 40 px gap
            // between pB_IR_L1 (ends at 386) and pB_IR_R1 (starts at 426).
            this.pB_IR_M0.Visible = LanHelp.bC6_RCU;
            // These eight controls show and hide as one group. Visible defaults to true, so a
            // control added to the compass or state rows but left out of this list stays visible
            // on FS.
            foreach (Control c in new Control[] { label_RotZ, nUD_Rot_Min, nUD_Rot_Max, label_State, nUD_State_Min, nUD_State_Max, label_SetState, nUD_StateOut })
            {
                c.Visible = bU12;
            }
            // Tilt and the advanced condition and action show and hide together here. As above, a
            // control not in the list stays visible in every category.
            foreach (Control c in new Control[] { label_RotX, nUD_Tilt_Min, nUD_Tilt_Max, label_Adv_Con, cb_AddOr, tb_Adv_State, bt_AdvCon_Edit, label_Adv_Act, tb_Adv_Action, bt_AdvAct_Edit })
            {
                c.Visible = bU19;
            }
            // Hidden in every category. It spans x 290..522, y 166..250, which is the whole
            // ultrasonic block. It is added to Controls before those controls, so when shown it
            // would lie in front of them.
            this.pB_Non_UltraSonic.Visible = false;
            // Every layout starts on the statement panel with the Scratch panel hidden, FS
            // included.
            this.panel_Scratch.Visible = false;
            // The chained assignment gives both panel-switch buttons the same value, so they are
            // shown for FS only.
            this.bt_UI_SM.Visible = this.bt_UI_Scartch.Visible = cat == GP_SYS.GP_Cat.FS;
            // U19 shows one of the two source buttons, by the program language, in the C button's place.
            if (bU19) this.pB_UI_Python.Location = this.bt_CSharp.Location;
        }

        // Start places of the statement panel's controls; the Scratch panel lies over them.
        private Dictionary<Control, Point> ControlsPositionStart = new Dictionary<Control, Point>();

        /// <summary>
        /// Records where each of the form's own controls stands at the moment of the call. It reads
        /// Location live, so it belongs after SetLayoutSensors: for U19 that method moves
        /// pB_UI_Python from (444, 12) to (228, 12), and a call before it would store the old
        /// place.
        /// </summary>
        private void UpdateControlsPositionStart()
        {
            // InitializeComponent_GP makes new control objects, so entries from an earlier set
            // would stay as keys beside the new ones. Clearing first leaves only the controls now
            // on the form.
            ControlsPositionStart.Clear();
            // Only the form's own collection is walked. panel_Scratch itself and the toolbar
            // buttons are recorded, but the label and pictures inside panel_Scratch are not.
            foreach (Control c in Controls)
            {
                // The indexer overwrites an existing key, where Add would throw on a control met
                // twice.
                ControlsPositionStart[c] = c.Location;
            }
            // panel_Scratch is already first in Controls; this keeps it in front even if the add
            // order changes. Where it is shown it covers x 290..1012, y 104..644, which holds the
            // sensor column, the action column and the camera. The tree (x 12..272) and the
            // toolbar (y 12..60) stay outside it.
            panel_Scratch.BringToFront();
        }

        /// <summary>
        /// Builds every control at fixed pixel places shared by all six layouts. Each call makes
        /// new objects and a new components container and adds them to Controls without removing
        /// any, so a second call on the same form would leave two sets stacked.
        /// </summary>
        private void InitializeComponent_GP()
        {
            // The ImageList, both context menus, the ToolTip and the Timer are created with this
            // container; they are not added to Controls.
            this.components = new System.ComponentModel.Container();
            this.image_TreeLevel = new System.Windows.Forms.ImageList(this.components);
            this.Tree_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addLeafAtSubLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeStripMenuItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Variables_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer_SC = new System.Windows.Forms.Timer(this.components);
            this.bt_NewProject = new System.Windows.Forms.Button();
            this.bt_Load_Strategy = new System.Windows.Forms.Button();
            this.bt_Save_Strategy = new System.Windows.Forms.Button();
            this.bt_Add_Var = new System.Windows.Forms.Button();
            this.bt_CSharp = new System.Windows.Forms.Button();
            this.bt_Edit_AIFun = new System.Windows.Forms.Button();
            this.bt_BuildRealAI = new System.Windows.Forms.Button();
            this.bt_Uploader = new System.Windows.Forms.Button();
            this.pB_UI_Python = new System.Windows.Forms.Button();
            this.bt_ActionPreview = new System.Windows.Forms.Button();
            this.bt_Test_Play = new System.Windows.Forms.Button();
            this.bt_UI_SM = new System.Windows.Forms.Button();
            this.bt_UI_Scartch = new System.Windows.Forms.Button();
            this.pB_Help = new System.Windows.Forms.PictureBox();
            this.cB_Task = new System.Windows.Forms.ComboBox();
            this.lb_GUILocation = new System.Windows.Forms.Label();
            this.tree_Strategy = new System.Windows.Forms.TreeView();
            this.pB_ST_Add = new System.Windows.Forms.PictureBox();
            this.pB_ST_Delete = new System.Windows.Forms.PictureBox();
            this.pB_ST_MoveUp = new System.Windows.Forms.PictureBox();
            this.pB_ST_MoveDown = new System.Windows.Forms.PictureBox();
            this.label_LFS = new System.Windows.Forms.Label();
            this.pB_IR_L3 = new System.Windows.Forms.PictureBox();
            this.pB_IR_L2 = new System.Windows.Forms.PictureBox();
            this.pB_IR_L1 = new System.Windows.Forms.PictureBox();
            this.pB_IR_M0 = new System.Windows.Forms.PictureBox();
            this.pB_IR_R1 = new System.Windows.Forms.PictureBox();
            this.pB_IR_R2 = new System.Windows.Forms.PictureBox();
            this.pB_IR_R3 = new System.Windows.Forms.PictureBox();
            this.label_LFS_IR6 = new System.Windows.Forms.Label();
            this.label_US = new System.Windows.Forms.Label();
            this.label_US_Min = new System.Windows.Forms.Label();
            this.nUD_USF_Min = new System.Windows.Forms.NumericUpDown();
            this.nUD_USF_Max = new System.Windows.Forms.NumericUpDown();
            this.label_US_Max = new System.Windows.Forms.Label();
            this.nUD_SideTurn_Min = new System.Windows.Forms.NumericUpDown();
            this.nUD_SideTurn_Max = new System.Windows.Forms.NumericUpDown();
            this.pB_Non_UltraSonic = new System.Windows.Forms.PictureBox();
            this.label_RotZ = new System.Windows.Forms.Label();
            this.nUD_Rot_Min = new System.Windows.Forms.NumericUpDown();
            this.nUD_Rot_Max = new System.Windows.Forms.NumericUpDown();
            this.label_RotX = new System.Windows.Forms.Label();
            this.nUD_Tilt_Min = new System.Windows.Forms.NumericUpDown();
            this.nUD_Tilt_Max = new System.Windows.Forms.NumericUpDown();
            this.label_CS = new System.Windows.Forms.Label();
            this.pbCS_Color = new System.Windows.Forms.PictureBox();
            this.tbCS_R_Min = new System.Windows.Forms.TextBox();
            this.tbCS_R_Max = new System.Windows.Forms.TextBox();
            this.tbCS_G_Min = new System.Windows.Forms.TextBox();
            this.tbCS_G_Max = new System.Windows.Forms.TextBox();
            this.tbCS_B_Min = new System.Windows.Forms.TextBox();
            this.tbCS_B_Max = new System.Windows.Forms.TextBox();
            this.label_Time = new System.Windows.Forms.Label();
            this.tb_Time_Min = new System.Windows.Forms.TextBox();
            this.tb_Time_Max = new System.Windows.Forms.TextBox();
            this.label_State = new System.Windows.Forms.Label();
            this.nUD_State_Min = new System.Windows.Forms.NumericUpDown();
            this.nUD_State_Max = new System.Windows.Forms.NumericUpDown();
            this.label_Adv_Con = new System.Windows.Forms.Label();
            this.cb_AddOr = new System.Windows.Forms.ComboBox();
            this.tb_Adv_State = new System.Windows.Forms.TextBox();
            this.bt_AdvCon_Edit = new System.Windows.Forms.Button();
            this.label_LSpeed = new System.Windows.Forms.Label();
            this.NUD_WheelLeft = new System.Windows.Forms.NumericUpDown();
            this.label_RSpeed = new System.Windows.Forms.Label();
            this.NUD_WheelRight = new System.Windows.Forms.NumericUpDown();
            this.labelLed = new System.Windows.Forms.Label();
            this.cb_LED = new System.Windows.Forms.ComboBox();
            this.label_Duration = new System.Windows.Forms.Label();
            this.cb_Duration = new System.Windows.Forms.ComboBox();
            this.label_SetState = new System.Windows.Forms.Label();
            this.nUD_StateOut = new System.Windows.Forms.NumericUpDown();
            this.label_Adv_Act = new System.Windows.Forms.Label();
            this.tb_Adv_Action = new System.Windows.Forms.TextBox();
            this.bt_AdvAct_Edit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.picCamera = new System.Windows.Forms.PictureBox();
            this.panel_Scratch = new CS.Base.Doc.PanelNoScrollOnFocus();
            this.label_SC_CurStatement = new System.Windows.Forms.Label();
            this.pB_Start = new System.Windows.Forms.PictureBox();
            this.pB_Add = new System.Windows.Forms.PictureBox();
            this.pB_Delete = new System.Windows.Forms.PictureBox();
            this.pB_SC_L3 = new System.Windows.Forms.PictureBox();
            this.pB_SC_L2 = new System.Windows.Forms.PictureBox();
            this.pB_SC_L1 = new System.Windows.Forms.PictureBox();
            this.pB_SC_R1 = new System.Windows.Forms.PictureBox();
            this.pB_SC_R2 = new System.Windows.Forms.PictureBox();
            this.pB_SC_R3 = new System.Windows.Forms.PictureBox();
            this.pB_US_Min = new System.Windows.Forms.PictureBox();
            this.pB_US_Max = new System.Windows.Forms.PictureBox();
            this.pB_Time_Min = new System.Windows.Forms.PictureBox();
            this.pB_Time_Max = new System.Windows.Forms.PictureBox();
            this.pB_Left_Speed = new System.Windows.Forms.PictureBox();
            this.pB_Right_Speed = new System.Windows.Forms.PictureBox();
            this.pB_LED = new System.Windows.Forms.PictureBox();
            this.pB_Duration = new System.Windows.Forms.PictureBox();
            this.pB_Scratch = new System.Windows.Forms.PictureBox();
            // Tree_Menu and panel_Scratch suspend layout while their items and children are added.
            // Both resume with ResumeLayout(false), which leaves the single layout pass to the
            // form's PerformLayout at the end.
            this.Tree_Menu.SuspendLayout();
            this.panel_Scratch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Help)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ST_Add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ST_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ST_MoveUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ST_MoveDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_M0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_R1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_R2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_R3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_USF_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_USF_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SideTurn_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SideTurn_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Non_UltraSonic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Rot_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Rot_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Tilt_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Tilt_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCS_Color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_State_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_State_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_WheelLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_WheelRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_StateOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_R1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_R2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_R3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_US_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_US_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Time_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Time_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Left_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Right_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Scratch)).BeginInit();
            // The BeginInit calls above put the spinners into init, so Maximum 255 is set before
            // any Value check and the checks run at EndInit. Suspending the form's layout means
            // the many Location and Size settings below cause no pass per control.
            this.SuspendLayout();
            // 
            // image_TreeLevel
            // 
            this.image_TreeLevel.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            // Icons are 16 x 16 in 32-bit colour, which keeps their alpha without a key colour.
            this.image_TreeLevel.ImageSize = new System.Drawing.Size(16, 16);
            this.image_TreeLevel.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Tree_Menu
            // 
            this.Tree_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addLeafAtSubLevelToolStripMenuItem,
            this.TreeStripMenuItem_Cut,
            this.TreeStripMenuItem_Copy,
            this.TreeStripMenuItem_Paste,
            this.deleteToolStripMenuItem,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.changeNameToolStripMenuItem});
            this.Tree_Menu.Name = "Tree_Menu";
            // ContextMenuStrip is auto-sized by default, so this size is recomputed from its eight
            // items of 22 px each.
            this.Tree_Menu.Size = new System.Drawing.Size(220, 180);
            // 
            // addLeafAtSubLevelToolStripMenuItem
            // 
            this.addLeafAtSubLevelToolStripMenuItem.Name = "addLeafAtSubLevelToolStripMenuItem";
            this.addLeafAtSubLevelToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.addLeafAtSubLevelToolStripMenuItem.Click += new System.EventHandler(this.addLeafAtSubLevelToolStripMenuItem_Click);
            // 
            // TreeStripMenuItem_Cut
            // 
            this.TreeStripMenuItem_Cut.Name = "TreeStripMenuItem_Cut";
            this.TreeStripMenuItem_Cut.Size = new System.Drawing.Size(219, 22);
            this.TreeStripMenuItem_Cut.Click += new System.EventHandler(this.TreeStripMenuItem_Cut_Click);
            // 
            // TreeStripMenuItem_Copy
            // 
            this.TreeStripMenuItem_Copy.Name = "TreeStripMenuItem_Copy";
            this.TreeStripMenuItem_Copy.Size = new System.Drawing.Size(219, 22);
            this.TreeStripMenuItem_Copy.Click += new System.EventHandler(this.TreeStripMenuItem_Copy_Click);
            // 
            // TreeStripMenuItem_Paste
            // 
            this.TreeStripMenuItem_Paste.Name = "TreeStripMenuItem_Paste";
            this.TreeStripMenuItem_Paste.Size = new System.Drawing.Size(219, 22);
            this.TreeStripMenuItem_Paste.Click += new System.EventHandler(this.TreeStripMenuItem_Paste_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // changeNameToolStripMenuItem
            // 
            this.changeNameToolStripMenuItem.Name = "changeNameToolStripMenuItem";
            this.changeNameToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.changeNameToolStripMenuItem.Click += new System.EventHandler(this.changeNameToolStripMenuItem_Click);
            // 
            // Variables_Menu
            // 
            this.Variables_Menu.Name = "Variables_Menu";
            // Variables_Menu gets no items and is attached to no control in this method.
            this.Variables_Menu.Size = new System.Drawing.Size(61, 4);
            // 
            // timer_SC
            // 
            this.timer_SC.Interval = 50;
            // 50 ms gives 20 ticks a second. Enabled is left false, so no tick arrives until the
            // timer is started.
            this.timer_SC.Tick += new System.EventHandler(this.timer_SC_Tick);
            // 
            // bt_NewProject
            // 
            this.bt_NewProject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_NewProject.FlatAppearance.BorderSize = 0;
            // With a flat style, border 0 and a stretched background image, the button shows only
            // its image at 48 x 48. No image is assigned in this method.
            this.bt_NewProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // Toolbar buttons are 48 px wide at steps of 54 (6 px apart): 12, 66, 120, 174, 228,
            // 282, 336, 390, 444. The second group starts at 560 and runs 614, 668, 722.
            this.bt_NewProject.Location = new System.Drawing.Point(12, 12);
            this.bt_NewProject.Name = "bt_NewProject";
            this.bt_NewProject.Size = new System.Drawing.Size(48, 48);
            this.bt_NewProject.TabIndex = 0;
            this.bt_NewProject.UseVisualStyleBackColor = false;
            this.bt_NewProject.Click += new System.EventHandler(this.bt_NewProject_Click);
            // One MouseHover and MouseLeave pair serves all thirteen toolbar buttons, so the
            // handlers can tell them apart only by sender.
            this.bt_NewProject.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_NewProject.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_Load_Strategy
            // 
            this.bt_Load_Strategy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Load_Strategy.FlatAppearance.BorderSize = 0;
            this.bt_Load_Strategy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Load_Strategy.Location = new System.Drawing.Point(66, 12);
            this.bt_Load_Strategy.Name = "bt_Load_Strategy";
            this.bt_Load_Strategy.Size = new System.Drawing.Size(48, 48);
            this.bt_Load_Strategy.TabIndex = 1;
            this.bt_Load_Strategy.UseVisualStyleBackColor = false;
            this.bt_Load_Strategy.Click += new System.EventHandler(this.bt_Load_Strategy_Click);
            this.bt_Load_Strategy.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_Load_Strategy.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_Save_Strategy
            // 
            this.bt_Save_Strategy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Save_Strategy.FlatAppearance.BorderSize = 0;
            this.bt_Save_Strategy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Save_Strategy.Location = new System.Drawing.Point(120, 12);
            this.bt_Save_Strategy.Name = "bt_Save_Strategy";
            this.bt_Save_Strategy.Size = new System.Drawing.Size(48, 48);
            this.bt_Save_Strategy.TabIndex = 2;
            this.bt_Save_Strategy.UseVisualStyleBackColor = false;
            this.bt_Save_Strategy.Click += new System.EventHandler(this.bt_Save_Strategy_Click);
            this.bt_Save_Strategy.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_Save_Strategy.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_Add_Var
            // 
            this.bt_Add_Var.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Add_Var.FlatAppearance.BorderSize = 0;
            this.bt_Add_Var.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Add_Var.Location = new System.Drawing.Point(174, 12);
            this.bt_Add_Var.Name = "bt_Add_Var";
            this.bt_Add_Var.Size = new System.Drawing.Size(48, 48);
            this.bt_Add_Var.TabIndex = 3;
            this.bt_Add_Var.UseVisualStyleBackColor = false;
            this.bt_Add_Var.Click += new System.EventHandler(this.bt_Add_Var_Click);
            this.bt_Add_Var.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_Add_Var.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_CSharp
            // 
            this.bt_CSharp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_CSharp.FlatAppearance.BorderSize = 0;
            this.bt_CSharp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_CSharp.Location = new System.Drawing.Point(228, 12);
            this.bt_CSharp.Name = "bt_CSharp";
            this.bt_CSharp.Size = new System.Drawing.Size(48, 48);
            this.bt_CSharp.TabIndex = 4;
            this.bt_CSharp.UseVisualStyleBackColor = false;
            this.bt_CSharp.Click += new System.EventHandler(this.bt_CSharp_Click);
            this.bt_CSharp.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_CSharp.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_Edit_AIFun
            // 
            this.bt_Edit_AIFun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Edit_AIFun.FlatAppearance.BorderSize = 0;
            this.bt_Edit_AIFun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Edit_AIFun.Location = new System.Drawing.Point(282, 12);
            this.bt_Edit_AIFun.Name = "bt_Edit_AIFun";
            this.bt_Edit_AIFun.Size = new System.Drawing.Size(48, 48);
            this.bt_Edit_AIFun.TabIndex = 5;
            this.bt_Edit_AIFun.UseVisualStyleBackColor = false;
            this.bt_Edit_AIFun.Click += new System.EventHandler(this.bt_Edit_AIFun_Click);
            this.bt_Edit_AIFun.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_Edit_AIFun.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_BuildRealAI
            // 
            this.bt_BuildRealAI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_BuildRealAI.FlatAppearance.BorderSize = 0;
            this.bt_BuildRealAI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_BuildRealAI.Location = new System.Drawing.Point(336, 12);
            this.bt_BuildRealAI.Name = "bt_BuildRealAI";
            this.bt_BuildRealAI.Size = new System.Drawing.Size(48, 48);
            this.bt_BuildRealAI.TabIndex = 6;
            this.bt_BuildRealAI.UseVisualStyleBackColor = false;
            this.bt_BuildRealAI.Click += new System.EventHandler(this.bt_BuildRealAI_Click);
            this.bt_BuildRealAI.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_BuildRealAI.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_Uploader
            // 
            this.bt_Uploader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Uploader.FlatAppearance.BorderSize = 0;
            this.bt_Uploader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Uploader.Location = new System.Drawing.Point(390, 12);
            this.bt_Uploader.Name = "bt_Uploader";
            this.bt_Uploader.Size = new System.Drawing.Size(48, 48);
            this.bt_Uploader.TabIndex = 7;
            this.bt_Uploader.UseVisualStyleBackColor = false;
            this.bt_Uploader.Click += new System.EventHandler(this.bt_Uploader_Click);
            this.bt_Uploader.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_Uploader.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // pB_UI_Python
            // 
            this.pB_UI_Python.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_UI_Python.FlatAppearance.BorderSize = 0;
            this.pB_UI_Python.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            // This is a Button. It starts at (444, 12), and SetLayoutSensors moves it to
            // bt_CSharp's (228, 12) for every category except FS and F1_P.
            this.pB_UI_Python.Location = new System.Drawing.Point(444, 12);
            this.pB_UI_Python.Name = "pB_UI_Python";
            this.pB_UI_Python.Size = new System.Drawing.Size(48, 48);
            this.pB_UI_Python.TabIndex = 8;
            this.pB_UI_Python.UseVisualStyleBackColor = false;
            this.pB_UI_Python.Click += new System.EventHandler(this.pB_UI_Python_Click);
            this.pB_UI_Python.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.pB_UI_Python.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_ActionPreview
            // 
            this.bt_ActionPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_ActionPreview.FlatAppearance.BorderSize = 0;
            this.bt_ActionPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ActionPreview.Location = new System.Drawing.Point(560, 12);
            this.bt_ActionPreview.Name = "bt_ActionPreview";
            this.bt_ActionPreview.Size = new System.Drawing.Size(48, 48);
            this.bt_ActionPreview.TabIndex = 9;
            this.bt_ActionPreview.UseVisualStyleBackColor = false;
            this.bt_ActionPreview.Click += new System.EventHandler(this.bt_ActionPreview_Click);
            this.bt_ActionPreview.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_ActionPreview.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_Test_Play
            // 
            this.bt_Test_Play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_Test_Play.FlatAppearance.BorderSize = 0;
            this.bt_Test_Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Test_Play.Location = new System.Drawing.Point(614, 12);
            this.bt_Test_Play.Name = "bt_Test_Play";
            this.bt_Test_Play.Size = new System.Drawing.Size(48, 48);
            this.bt_Test_Play.TabIndex = 10;
            this.bt_Test_Play.UseVisualStyleBackColor = false;
            this.bt_Test_Play.Click += new System.EventHandler(this.bt_Test_Play_Click);
            this.bt_Test_Play.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_Test_Play.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_UI_SM
            // 
            this.bt_UI_SM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_UI_SM.FlatAppearance.BorderSize = 0;
            this.bt_UI_SM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_UI_SM.Location = new System.Drawing.Point(668, 12);
            this.bt_UI_SM.Name = "bt_UI_SM";
            this.bt_UI_SM.Size = new System.Drawing.Size(48, 48);
            this.bt_UI_SM.TabIndex = 11;
            this.bt_UI_SM.UseVisualStyleBackColor = false;
            this.bt_UI_SM.Click += new System.EventHandler(this.bt_UI_SM_Click);
            this.bt_UI_SM.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_UI_SM.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // bt_UI_Scartch
            // 
            this.bt_UI_Scartch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_UI_Scartch.FlatAppearance.BorderSize = 0;
            this.bt_UI_Scartch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_UI_Scartch.Location = new System.Drawing.Point(722, 12);
            this.bt_UI_Scartch.Name = "bt_UI_Scartch";
            this.bt_UI_Scartch.Size = new System.Drawing.Size(48, 48);
            this.bt_UI_Scartch.TabIndex = 12;
            this.bt_UI_Scartch.UseVisualStyleBackColor = false;
            this.bt_UI_Scartch.Click += new System.EventHandler(this.bt_UI_Scartch_Click);
            this.bt_UI_Scartch.MouseHover += new System.EventHandler(this.bt_AllButtons_MouseHover);
            this.bt_UI_Scartch.MouseLeave += new System.EventHandler(this.bt_AllButtons_MouseLeave);
            // 
            // pB_Help
            // 
            this.pB_Help.Location = new System.Drawing.Point(980, 12);
            this.pB_Help.Name = "pB_Help";
            this.pB_Help.Size = new System.Drawing.Size(32, 32);
            this.pB_Help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Help.TabStop = false;
            this.pB_Help.Click += new System.EventHandler(this.pB_Help_Click);
            // 
            // cB_Task
            // 
            this.cB_Task.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cB_Task.Location = new System.Drawing.Point(12, 72);
            this.cB_Task.Name = "cB_Task";
            this.cB_Task.Size = new System.Drawing.Size(260, 24);
            this.cB_Task.TabIndex = 13;
            // SelectedIndexChanged also fires when code sets the index, not only when the user
            // picks an item.
            this.cB_Task.SelectedIndexChanged += new System.EventHandler(this.cB_Task_SelectedIndexChanged);
            // 
            // lb_GUILocation
            // 
            this.lb_GUILocation.BackColor = System.Drawing.Color.Transparent;
            this.lb_GUILocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lb_GUILocation.ForeColor = System.Drawing.Color.White;
            this.lb_GUILocation.Location = new System.Drawing.Point(290, 72);
            this.lb_GUILocation.Name = "lb_GUILocation";
            this.lb_GUILocation.Size = new System.Drawing.Size(420, 20);
            // 
            // tree_Strategy
            // 
            this.tree_Strategy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tree_Strategy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tree_Strategy.ContextMenuStrip = this.Tree_Menu;
            this.tree_Strategy.ForeColor = System.Drawing.Color.White;
            // Keeps the selected statement highlighted while focus is in the editing fields to the
            // right.
            this.tree_Strategy.HideSelection = false;
            // Nodes without an index of their own use image 0. The list gets no images in this
            // method, so no icon shows until it is filled.
            this.tree_Strategy.ImageIndex = 0;
            this.tree_Strategy.ImageList = this.image_TreeLevel;
            this.tree_Strategy.SelectedImageIndex = 0;
            this.tree_Strategy.Location = new System.Drawing.Point(12, 104);
            this.tree_Strategy.Name = "tree_Strategy";
            // The tree spans y 104..604. The four statement buttons sit 8 px below it at y 612, at
            // x 12, 52, 92 and 132 (32 px icons, 40 px apart).
            this.tree_Strategy.Size = new System.Drawing.Size(260, 500);
            this.tree_Strategy.TabIndex = 14;
            this.tree_Strategy.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_Strategy_AfterSelect);
            // BeforeSelect runs before AfterSelect and may cancel the change; if it is cancelled,
            // AfterSelect does not fire.
            this.tree_Strategy.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tree_Strategy_BeforeSelect);
            // 
            // pB_ST_Add
            // 
            this.pB_ST_Add.Location = new System.Drawing.Point(12, 612);
            this.pB_ST_Add.Name = "pB_ST_Add";
            this.pB_ST_Add.Size = new System.Drawing.Size(32, 32);
            this.pB_ST_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_ST_Add.TabStop = false;
            this.pB_ST_Add.Click += new System.EventHandler(this.pB_ST_Add_Click);
            // 
            // pB_ST_Delete
            // 
            this.pB_ST_Delete.Location = new System.Drawing.Point(52, 612);
            this.pB_ST_Delete.Name = "pB_ST_Delete";
            this.pB_ST_Delete.Size = new System.Drawing.Size(32, 32);
            this.pB_ST_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_ST_Delete.TabStop = false;
            this.pB_ST_Delete.Click += new System.EventHandler(this.pB_ST_Delete_Click);
            // 
            // pB_ST_MoveUp
            // 
            this.pB_ST_MoveUp.Location = new System.Drawing.Point(92, 612);
            this.pB_ST_MoveUp.Name = "pB_ST_MoveUp";
            this.pB_ST_MoveUp.Size = new System.Drawing.Size(32, 32);
            this.pB_ST_MoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_ST_MoveUp.TabStop = false;
            this.pB_ST_MoveUp.Click += new System.EventHandler(this.pB_ST_MoveUp_Click);
            // 
            // pB_ST_MoveDown
            // 
            this.pB_ST_MoveDown.Location = new System.Drawing.Point(132, 612);
            this.pB_ST_MoveDown.Name = "pB_ST_MoveDown";
            this.pB_ST_MoveDown.Size = new System.Drawing.Size(32, 32);
            this.pB_ST_MoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_ST_MoveDown.TabStop = false;
            this.pB_ST_MoveDown.Click += new System.EventHandler(this.pB_ST_MoveDown_Click);
            // 
            // label_LFS
            // 
            this.label_LFS.BackColor = System.Drawing.Color.Transparent;
            this.label_LFS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_LFS.ForeColor = System.Drawing.Color.White;
            this.label_LFS.Location = new System.Drawing.Point(290, 104);
            this.label_LFS.Name = "label_LFS";
            this.label_LFS.Size = new System.Drawing.Size(126, 20);
            // 
            // pB_IR_L3
            // 
            this.pB_IR_L3.BackColor = System.Drawing.Color.Gray;
            // There are seven line-sensor boxes of 28 px, 34 px apart: 290, 324, 358, 392, 426,
            // 460, 494. pB_IR_M0 is the fourth, in the middle. All share pB_IR_Click, so the
            // handler tells them apart by sender.
            this.pB_IR_L3.Location = new System.Drawing.Point(290, 128);
            this.pB_IR_L3.Name = "pB_IR_L3";
            this.pB_IR_L3.Size = new System.Drawing.Size(28, 28);
            this.pB_IR_L3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_IR_L3.TabStop = false;
            this.pB_IR_L3.Click += new System.EventHandler(this.pB_IR_Click);
            // 
            // pB_IR_L2
            // 
            this.pB_IR_L2.BackColor = System.Drawing.Color.Gray;
            this.pB_IR_L2.Location = new System.Drawing.Point(324, 128);
            this.pB_IR_L2.Name = "pB_IR_L2";
            this.pB_IR_L2.Size = new System.Drawing.Size(28, 28);
            this.pB_IR_L2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_IR_L2.TabStop = false;
            this.pB_IR_L2.Click += new System.EventHandler(this.pB_IR_Click);
            // 
            // pB_IR_L1
            // 
            this.pB_IR_L1.BackColor = System.Drawing.Color.Gray;
            this.pB_IR_L1.Location = new System.Drawing.Point(358, 128);
            this.pB_IR_L1.Name = "pB_IR_L1";
            this.pB_IR_L1.Size = new System.Drawing.Size(28, 28);
            this.pB_IR_L1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_IR_L1.TabStop = false;
            this.pB_IR_L1.Click += new System.EventHandler(this.pB_IR_Click);
            // 
            // pB_IR_M0
            // 
            this.pB_IR_M0.BackColor = System.Drawing.Color.Gray;
            this.pB_IR_M0.Location = new System.Drawing.Point(392, 128);
            this.pB_IR_M0.Name = "pB_IR_M0";
            this.pB_IR_M0.Size = new System.Drawing.Size(28, 28);
            this.pB_IR_M0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_IR_M0.TabStop = false;
            this.pB_IR_M0.Click += new System.EventHandler(this.pB_IR_Click);
            // 
            // pB_IR_R1
            // 
            this.pB_IR_R1.BackColor = System.Drawing.Color.Gray;
            this.pB_IR_R1.Location = new System.Drawing.Point(426, 128);
            this.pB_IR_R1.Name = "pB_IR_R1";
            this.pB_IR_R1.Size = new System.Drawing.Size(28, 28);
            this.pB_IR_R1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_IR_R1.TabStop = false;
            this.pB_IR_R1.Click += new System.EventHandler(this.pB_IR_Click);
            // 
            // pB_IR_R2
            // 
            this.pB_IR_R2.BackColor = System.Drawing.Color.Gray;
            this.pB_IR_R2.Location = new System.Drawing.Point(460, 128);
            this.pB_IR_R2.Name = "pB_IR_R2";
            this.pB_IR_R2.Size = new System.Drawing.Size(28, 28);
            this.pB_IR_R2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_IR_R2.TabStop = false;
            this.pB_IR_R2.Click += new System.EventHandler(this.pB_IR_Click);
            // 
            // pB_IR_R3
            // 
            this.pB_IR_R3.BackColor = System.Drawing.Color.Gray;
            this.pB_IR_R3.Location = new System.Drawing.Point(494, 128);
            this.pB_IR_R3.Name = "pB_IR_R3";
            this.pB_IR_R3.Size = new System.Drawing.Size(28, 28);
            this.pB_IR_R3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_IR_R3.TabStop = false;
            this.pB_IR_R3.Click += new System.EventHandler(this.pB_IR_Click);
            // 
            // label_LFS_IR6
            // 
            this.label_LFS_IR6.BackColor = System.Drawing.Color.Transparent;
            this.label_LFS_IR6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_LFS_IR6.ForeColor = System.Drawing.Color.White;
            this.label_LFS_IR6.Location = new System.Drawing.Point(420, 104);
            this.label_LFS_IR6.Name = "label_LFS_IR6";
            this.label_LFS_IR6.Size = new System.Drawing.Size(170, 20);
            // 
            // label_US
            // 
            this.label_US.BackColor = System.Drawing.Color.Transparent;
            this.label_US.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_US.ForeColor = System.Drawing.Color.White;
            this.label_US.Location = new System.Drawing.Point(290, 170);
            this.label_US.Name = "label_US";
            this.label_US.Size = new System.Drawing.Size(120, 20);
            // 
            // label_US_Min
            // 
            this.label_US_Min.BackColor = System.Drawing.Color.Transparent;
            this.label_US_Min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_US_Min.ForeColor = System.Drawing.Color.White;
            // Labels sit 2 px lower than the 24 px spinners beside them (196 against 194) so their
            // text lines up.
            this.label_US_Min.Location = new System.Drawing.Point(290, 196);
            this.label_US_Min.Name = "label_US_Min";
            this.label_US_Min.Size = new System.Drawing.Size(80, 20);
            // 
            // nUD_USF_Min
            // 
            this.nUD_USF_Min.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // Maximum 255 with the default Minimum 0 and no decimal places limits every spinner in
            // this method to whole numbers 0..255, NUD_WheelLeft and NUD_WheelRight included. No
            // negative value can be entered in any of them. The int array gives the decimal's
            // bits: low word 255, the other words and the scale 0, which is 255.
            this.nUD_USF_Min.Location = new System.Drawing.Point(374, 194);
            this.nUD_USF_Min.Name = "nUD_USF_Min";
            this.nUD_USF_Min.Size = new System.Drawing.Size(70, 24);
            this.nUD_USF_Min.TabIndex = 15;
            // 
            // nUD_USF_Max
            // 
            this.nUD_USF_Max.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_USF_Max.Location = new System.Drawing.Point(452, 194);
            this.nUD_USF_Max.Name = "nUD_USF_Max";
            this.nUD_USF_Max.Size = new System.Drawing.Size(70, 24);
            this.nUD_USF_Max.TabIndex = 16;
            // 
            // label_US_Max
            // 
            this.label_US_Max.BackColor = System.Drawing.Color.Transparent;
            this.label_US_Max.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_US_Max.ForeColor = System.Drawing.Color.White;
            this.label_US_Max.Location = new System.Drawing.Point(290, 226);
            this.label_US_Max.Name = "label_US_Max";
            this.label_US_Max.Size = new System.Drawing.Size(80, 20);
            // 
            // nUD_SideTurn_Min
            // 
            this.nUD_SideTurn_Min.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_SideTurn_Min.Location = new System.Drawing.Point(374, 224);
            this.nUD_SideTurn_Min.Name = "nUD_SideTurn_Min";
            this.nUD_SideTurn_Min.Size = new System.Drawing.Size(70, 24);
            this.nUD_SideTurn_Min.TabIndex = 17;
            // 
            // nUD_SideTurn_Max
            // 
            this.nUD_SideTurn_Max.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_SideTurn_Max.Location = new System.Drawing.Point(452, 224);
            this.nUD_SideTurn_Max.Name = "nUD_SideTurn_Max";
            this.nUD_SideTurn_Max.Size = new System.Drawing.Size(70, 24);
            this.nUD_SideTurn_Max.TabIndex = 18;
            // 
            // pB_Non_UltraSonic
            // 
            this.pB_Non_UltraSonic.Location = new System.Drawing.Point(290, 166);
            this.pB_Non_UltraSonic.Name = "pB_Non_UltraSonic";
            this.pB_Non_UltraSonic.Size = new System.Drawing.Size(232, 84);
            this.pB_Non_UltraSonic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Non_UltraSonic.TabStop = false;
            // 
            // label_RotZ
            // 
            this.label_RotZ.BackColor = System.Drawing.Color.Transparent;
            this.label_RotZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_RotZ.ForeColor = System.Drawing.Color.White;
            this.label_RotZ.Location = new System.Drawing.Point(290, 262);
            this.label_RotZ.Name = "label_RotZ";
            this.label_RotZ.Size = new System.Drawing.Size(80, 20);
            // 
            // nUD_Rot_Min
            // 
            this.nUD_Rot_Min.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Rot_Min.Location = new System.Drawing.Point(374, 260);
            this.nUD_Rot_Min.Name = "nUD_Rot_Min";
            this.nUD_Rot_Min.Size = new System.Drawing.Size(70, 24);
            this.nUD_Rot_Min.TabIndex = 19;
            // 
            // nUD_Rot_Max
            // 
            this.nUD_Rot_Max.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Rot_Max.Location = new System.Drawing.Point(452, 260);
            this.nUD_Rot_Max.Name = "nUD_Rot_Max";
            this.nUD_Rot_Max.Size = new System.Drawing.Size(70, 24);
            this.nUD_Rot_Max.TabIndex = 20;
            // 
            // label_RotX
            // 
            this.label_RotX.BackColor = System.Drawing.Color.Transparent;
            this.label_RotX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_RotX.ForeColor = System.Drawing.Color.White;
            this.label_RotX.Location = new System.Drawing.Point(290, 292);
            this.label_RotX.Name = "label_RotX";
            this.label_RotX.Size = new System.Drawing.Size(80, 20);
            // 
            // nUD_Tilt_Min
            // 
            this.nUD_Tilt_Min.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Tilt_Min.Location = new System.Drawing.Point(374, 290);
            this.nUD_Tilt_Min.Name = "nUD_Tilt_Min";
            this.nUD_Tilt_Min.Size = new System.Drawing.Size(70, 24);
            this.nUD_Tilt_Min.TabIndex = 21;
            // 
            // nUD_Tilt_Max
            // 
            this.nUD_Tilt_Max.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_Tilt_Max.Location = new System.Drawing.Point(452, 290);
            this.nUD_Tilt_Max.Name = "nUD_Tilt_Max";
            this.nUD_Tilt_Max.Size = new System.Drawing.Size(70, 24);
            this.nUD_Tilt_Max.TabIndex = 22;
            // 
            // label_CS
            // 
            this.label_CS.BackColor = System.Drawing.Color.Transparent;
            this.label_CS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_CS.ForeColor = System.Drawing.Color.White;
            this.label_CS.Location = new System.Drawing.Point(290, 326);
            this.label_CS.Name = "label_CS";
            this.label_CS.Size = new System.Drawing.Size(80, 20);
            // 
            // pbCS_Color
            // 
            this.pbCS_Color.Location = new System.Drawing.Point(530, 326);
            this.pbCS_Color.Name = "pbCS_Color";
            this.pbCS_Color.Size = new System.Drawing.Size(40, 84);
            this.pbCS_Color.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbCS_Color.TabStop = false;
            // 
            // tbCS_R_Min
            // 
            this.tbCS_R_Min.Location = new System.Drawing.Point(374, 326);
            this.tbCS_R_Min.Name = "tbCS_R_Min";
            this.tbCS_R_Min.Size = new System.Drawing.Size(70, 24);
            this.tbCS_R_Min.TabIndex = 23;
            // 
            // tbCS_R_Max
            // 
            this.tbCS_R_Max.Location = new System.Drawing.Point(452, 326);
            this.tbCS_R_Max.Name = "tbCS_R_Max";
            this.tbCS_R_Max.Size = new System.Drawing.Size(70, 24);
            this.tbCS_R_Max.TabIndex = 24;
            // 
            // tbCS_G_Min
            // 
            this.tbCS_G_Min.Location = new System.Drawing.Point(374, 356);
            this.tbCS_G_Min.Name = "tbCS_G_Min";
            this.tbCS_G_Min.Size = new System.Drawing.Size(70, 24);
            this.tbCS_G_Min.TabIndex = 25;
            // 
            // tbCS_G_Max
            // 
            this.tbCS_G_Max.Location = new System.Drawing.Point(452, 356);
            this.tbCS_G_Max.Name = "tbCS_G_Max";
            this.tbCS_G_Max.Size = new System.Drawing.Size(70, 24);
            this.tbCS_G_Max.TabIndex = 26;
            // 
            // tbCS_B_Min
            // 
            this.tbCS_B_Min.Location = new System.Drawing.Point(374, 386);
            this.tbCS_B_Min.Name = "tbCS_B_Min";
            this.tbCS_B_Min.Size = new System.Drawing.Size(70, 24);
            this.tbCS_B_Min.TabIndex = 27;
            // 
            // tbCS_B_Max
            // 
            this.tbCS_B_Max.Location = new System.Drawing.Point(452, 386);
            this.tbCS_B_Max.Name = "tbCS_B_Max";
            this.tbCS_B_Max.Size = new System.Drawing.Size(70, 24);
            this.tbCS_B_Max.TabIndex = 28;
            // 
            // label_Time
            // 
            this.label_Time.BackColor = System.Drawing.Color.Transparent;
            this.label_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_Time.ForeColor = System.Drawing.Color.White;
            this.label_Time.Location = new System.Drawing.Point(290, 424);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(80, 20);
            // 
            // tb_Time_Min
            // 
            this.tb_Time_Min.Location = new System.Drawing.Point(374, 422);
            this.tb_Time_Min.Name = "tb_Time_Min";
            this.tb_Time_Min.Size = new System.Drawing.Size(70, 24);
            this.tb_Time_Min.TabIndex = 29;
            // 
            // tb_Time_Max
            // 
            this.tb_Time_Max.Location = new System.Drawing.Point(452, 422);
            this.tb_Time_Max.Name = "tb_Time_Max";
            this.tb_Time_Max.Size = new System.Drawing.Size(70, 24);
            this.tb_Time_Max.TabIndex = 30;
            // 
            // label_State
            // 
            this.label_State.BackColor = System.Drawing.Color.Transparent;
            this.label_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_State.ForeColor = System.Drawing.Color.White;
            this.label_State.Location = new System.Drawing.Point(290, 456);
            this.label_State.Name = "label_State";
            this.label_State.Size = new System.Drawing.Size(80, 20);
            // 
            // nUD_State_Min
            // 
            this.nUD_State_Min.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_State_Min.Location = new System.Drawing.Point(374, 454);
            this.nUD_State_Min.Name = "nUD_State_Min";
            this.nUD_State_Min.Size = new System.Drawing.Size(70, 24);
            this.nUD_State_Min.TabIndex = 31;
            // 
            // nUD_State_Max
            // 
            this.nUD_State_Max.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_State_Max.Location = new System.Drawing.Point(452, 454);
            this.nUD_State_Max.Name = "nUD_State_Max";
            this.nUD_State_Max.Size = new System.Drawing.Size(70, 24);
            this.nUD_State_Max.TabIndex = 32;
            // 
            // label_Adv_Con
            // 
            this.label_Adv_Con.BackColor = System.Drawing.Color.Transparent;
            this.label_Adv_Con.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_Adv_Con.ForeColor = System.Drawing.Color.White;
            this.label_Adv_Con.Location = new System.Drawing.Point(290, 490);
            this.label_Adv_Con.Name = "label_Adv_Con";
            this.label_Adv_Con.Size = new System.Drawing.Size(120, 20);
            // 
            // cb_AddOr
            // 
            this.cb_AddOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AddOr.Location = new System.Drawing.Point(452, 488);
            this.cb_AddOr.Name = "cb_AddOr";
            this.cb_AddOr.Size = new System.Drawing.Size(70, 24);
            this.cb_AddOr.TabIndex = 33;
            // 
            // tb_Adv_State
            // 
            this.tb_Adv_State.Multiline = true;
            this.tb_Adv_State.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_Adv_State.Location = new System.Drawing.Point(290, 518);
            this.tb_Adv_State.Name = "tb_Adv_State";
            this.tb_Adv_State.Size = new System.Drawing.Size(250, 86);
            this.tb_Adv_State.TabIndex = 34;
            // 
            // bt_AdvCon_Edit
            // 
            this.bt_AdvCon_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_AdvCon_Edit.FlatAppearance.BorderSize = 0;
            this.bt_AdvCon_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AdvCon_Edit.Location = new System.Drawing.Point(546, 518);
            this.bt_AdvCon_Edit.Name = "bt_AdvCon_Edit";
            this.bt_AdvCon_Edit.Size = new System.Drawing.Size(28, 28);
            this.bt_AdvCon_Edit.TabIndex = 35;
            this.bt_AdvCon_Edit.UseVisualStyleBackColor = false;
            this.bt_AdvCon_Edit.Click += new System.EventHandler(this.bt_AdvCon_Edit_Click);
            // 
            // label_LSpeed
            // 
            this.label_LSpeed.BackColor = System.Drawing.Color.Transparent;
            this.label_LSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_LSpeed.ForeColor = System.Drawing.Color.White;
            this.label_LSpeed.Location = new System.Drawing.Point(600, 104);
            this.label_LSpeed.Name = "label_LSpeed";
            this.label_LSpeed.Size = new System.Drawing.Size(110, 20);
            // 
            // NUD_WheelLeft
            // 
            this.NUD_WheelLeft.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NUD_WheelLeft.Location = new System.Drawing.Point(714, 102);
            this.NUD_WheelLeft.Name = "NUD_WheelLeft";
            this.NUD_WheelLeft.Size = new System.Drawing.Size(70, 24);
            this.NUD_WheelLeft.TabIndex = 36;
            // 
            // label_RSpeed
            // 
            this.label_RSpeed.BackColor = System.Drawing.Color.Transparent;
            this.label_RSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_RSpeed.ForeColor = System.Drawing.Color.White;
            this.label_RSpeed.Location = new System.Drawing.Point(600, 134);
            this.label_RSpeed.Name = "label_RSpeed";
            this.label_RSpeed.Size = new System.Drawing.Size(110, 20);
            // 
            // NUD_WheelRight
            // 
            this.NUD_WheelRight.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.NUD_WheelRight.Location = new System.Drawing.Point(714, 132);
            this.NUD_WheelRight.Name = "NUD_WheelRight";
            this.NUD_WheelRight.Size = new System.Drawing.Size(70, 24);
            this.NUD_WheelRight.TabIndex = 37;
            // 
            // labelLed
            // 
            this.labelLed.BackColor = System.Drawing.Color.Transparent;
            this.labelLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelLed.ForeColor = System.Drawing.Color.White;
            this.labelLed.Location = new System.Drawing.Point(600, 164);
            this.labelLed.Name = "labelLed";
            this.labelLed.Size = new System.Drawing.Size(110, 20);
            // 
            // cb_LED
            // 
            this.cb_LED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_LED.Location = new System.Drawing.Point(714, 162);
            this.cb_LED.Name = "cb_LED";
            this.cb_LED.Size = new System.Drawing.Size(110, 24);
            this.cb_LED.TabIndex = 38;
            // 
            // label_Duration
            // 
            this.label_Duration.BackColor = System.Drawing.Color.Transparent;
            this.label_Duration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_Duration.ForeColor = System.Drawing.Color.White;
            this.label_Duration.Location = new System.Drawing.Point(600, 194);
            this.label_Duration.Name = "label_Duration";
            this.label_Duration.Size = new System.Drawing.Size(110, 20);
            // 
            // cb_Duration
            // 
            this.cb_Duration.Location = new System.Drawing.Point(714, 192);
            this.cb_Duration.Name = "cb_Duration";
            this.cb_Duration.Size = new System.Drawing.Size(110, 24);
            this.cb_Duration.TabIndex = 39;
            // 
            // label_SetState
            // 
            this.label_SetState.BackColor = System.Drawing.Color.Transparent;
            this.label_SetState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_SetState.ForeColor = System.Drawing.Color.White;
            this.label_SetState.Location = new System.Drawing.Point(600, 224);
            this.label_SetState.Name = "label_SetState";
            this.label_SetState.Size = new System.Drawing.Size(110, 20);
            // 
            // nUD_StateOut
            // 
            this.nUD_StateOut.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // Same 0..255 range as the state bounds nUD_State_Min and nUD_State_Max, so every
            // state that can be set can also be tested.
            this.nUD_StateOut.Location = new System.Drawing.Point(714, 222);
            this.nUD_StateOut.Name = "nUD_StateOut";
            this.nUD_StateOut.Size = new System.Drawing.Size(70, 24);
            this.nUD_StateOut.TabIndex = 40;
            // 
            // label_Adv_Act
            // 
            this.label_Adv_Act.BackColor = System.Drawing.Color.Transparent;
            this.label_Adv_Act.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_Adv_Act.ForeColor = System.Drawing.Color.White;
            this.label_Adv_Act.Location = new System.Drawing.Point(600, 256);
            this.label_Adv_Act.Name = "label_Adv_Act";
            this.label_Adv_Act.Size = new System.Drawing.Size(120, 20);
            // 
            // tb_Adv_Action
            // 
            this.tb_Adv_Action.Multiline = true;
            this.tb_Adv_Action.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_Adv_Action.Location = new System.Drawing.Point(600, 280);
            this.tb_Adv_Action.Name = "tb_Adv_Action";
            this.tb_Adv_Action.Size = new System.Drawing.Size(380, 86);
            this.tb_Adv_Action.TabIndex = 41;
            // 
            // bt_AdvAct_Edit
            // 
            this.bt_AdvAct_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_AdvAct_Edit.FlatAppearance.BorderSize = 0;
            this.bt_AdvAct_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_AdvAct_Edit.Location = new System.Drawing.Point(984, 280);
            this.bt_AdvAct_Edit.Name = "bt_AdvAct_Edit";
            this.bt_AdvAct_Edit.Size = new System.Drawing.Size(28, 28);
            this.bt_AdvAct_Edit.TabIndex = 42;
            this.bt_AdvAct_Edit.UseVisualStyleBackColor = false;
            this.bt_AdvAct_Edit.Click += new System.EventHandler(this.bt_AdvAct_Edit_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(600, 380);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 20);
            // 
            // picCamera
            // 
            this.picCamera.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCamera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 320 x 240 at (600, 404) ends at y 644, the bottom of panel_Scratch, with 12 px left
            // to the 656 client height. It lies inside the panel's area, so the panel hides it
            // when shown.
            this.picCamera.Location = new System.Drawing.Point(600, 404);
            this.picCamera.Name = "picCamera";
            this.picCamera.Size = new System.Drawing.Size(320, 240);
            this.picCamera.TabStop = false;
            // 
            // panel_Scratch
            // 
            this.panel_Scratch.AutoScroll = true;
            this.panel_Scratch.Location = new System.Drawing.Point(290, 104);
            this.panel_Scratch.Name = "panel_Scratch";
            this.panel_Scratch.Size = new System.Drawing.Size(722, 540);
            this.panel_Scratch.TabIndex = 43;
            // 
            // label_SC_CurStatement
            // 
            this.label_SC_CurStatement.BackColor = System.Drawing.Color.Transparent;
            this.label_SC_CurStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label_SC_CurStatement.ForeColor = System.Drawing.Color.White;
            this.label_SC_CurStatement.Location = new System.Drawing.Point(8, 8);
            this.label_SC_CurStatement.Name = "label_SC_CurStatement";
            this.label_SC_CurStatement.Size = new System.Drawing.Size(400, 20);
            // Children of panel_Scratch are placed relative to the panel, so (8, 8) here is form
            // point (298, 112).
            this.panel_Scratch.Controls.Add(this.label_SC_CurStatement);
            // 
            // pB_Start
            // 
            this.pB_Start.Location = new System.Drawing.Point(8, 36);
            this.pB_Start.Name = "pB_Start";
            this.pB_Start.Size = new System.Drawing.Size(32, 32);
            this.pB_Start.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Start.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_Start);
            // 
            // pB_Add
            // 
            this.pB_Add.Location = new System.Drawing.Point(48, 36);
            this.pB_Add.Name = "pB_Add";
            this.pB_Add.Size = new System.Drawing.Size(32, 32);
            this.pB_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Add.TabStop = false;
            this.pB_Add.Click += new System.EventHandler(this.pB_Add_Click);
            this.panel_Scratch.Controls.Add(this.pB_Add);
            // 
            // pB_Delete
            // 
            this.pB_Delete.Location = new System.Drawing.Point(88, 36);
            this.pB_Delete.Name = "pB_Delete";
            this.pB_Delete.Size = new System.Drawing.Size(32, 32);
            this.pB_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Delete.TabStop = false;
            this.pB_Delete.Click += new System.EventHandler(this.pB_Delete_Click);
            this.panel_Scratch.Controls.Add(this.pB_Delete);
            // 
            // pB_SC_L3
            // 
            this.pB_SC_L3.Location = new System.Drawing.Point(140, 36);
            this.pB_SC_L3.Name = "pB_SC_L3";
            this.pB_SC_L3.Size = new System.Drawing.Size(28, 28);
            this.pB_SC_L3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_SC_L3.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_SC_L3);
            // 
            // pB_SC_L2
            // 
            this.pB_SC_L2.Location = new System.Drawing.Point(174, 36);
            this.pB_SC_L2.Name = "pB_SC_L2";
            this.pB_SC_L2.Size = new System.Drawing.Size(28, 28);
            this.pB_SC_L2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_SC_L2.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_SC_L2);
            // 
            // pB_SC_L1
            // 
            this.pB_SC_L1.Location = new System.Drawing.Point(208, 36);
            this.pB_SC_L1.Name = "pB_SC_L1";
            this.pB_SC_L1.Size = new System.Drawing.Size(28, 28);
            this.pB_SC_L1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_SC_L1.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_SC_L1);
            // 
            // pB_SC_R1
            // 
            this.pB_SC_R1.Location = new System.Drawing.Point(242, 36);
            this.pB_SC_R1.Name = "pB_SC_R1";
            this.pB_SC_R1.Size = new System.Drawing.Size(28, 28);
            this.pB_SC_R1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_SC_R1.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_SC_R1);
            // 
            // pB_SC_R2
            // 
            this.pB_SC_R2.Location = new System.Drawing.Point(276, 36);
            this.pB_SC_R2.Name = "pB_SC_R2";
            this.pB_SC_R2.Size = new System.Drawing.Size(28, 28);
            this.pB_SC_R2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_SC_R2.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_SC_R2);
            // 
            // pB_SC_R3
            // 
            this.pB_SC_R3.Location = new System.Drawing.Point(310, 36);
            this.pB_SC_R3.Name = "pB_SC_R3";
            this.pB_SC_R3.Size = new System.Drawing.Size(28, 28);
            this.pB_SC_R3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_SC_R3.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_SC_R3);
            // 
            // pB_US_Min
            // 
            this.pB_US_Min.Location = new System.Drawing.Point(360, 36);
            this.pB_US_Min.Name = "pB_US_Min";
            this.pB_US_Min.Size = new System.Drawing.Size(40, 28);
            this.pB_US_Min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_US_Min.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_US_Min);
            // 
            // pB_US_Max
            // 
            this.pB_US_Max.Location = new System.Drawing.Point(404, 36);
            this.pB_US_Max.Name = "pB_US_Max";
            this.pB_US_Max.Size = new System.Drawing.Size(40, 28);
            this.pB_US_Max.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_US_Max.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_US_Max);
            // 
            // pB_Time_Min
            // 
            this.pB_Time_Min.Location = new System.Drawing.Point(448, 36);
            this.pB_Time_Min.Name = "pB_Time_Min";
            this.pB_Time_Min.Size = new System.Drawing.Size(40, 28);
            this.pB_Time_Min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Time_Min.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_Time_Min);
            // 
            // pB_Time_Max
            // 
            this.pB_Time_Max.Location = new System.Drawing.Point(492, 36);
            this.pB_Time_Max.Name = "pB_Time_Max";
            this.pB_Time_Max.Size = new System.Drawing.Size(40, 28);
            this.pB_Time_Max.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Time_Max.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_Time_Max);
            // 
            // pB_Left_Speed
            // 
            this.pB_Left_Speed.Location = new System.Drawing.Point(536, 36);
            this.pB_Left_Speed.Name = "pB_Left_Speed";
            this.pB_Left_Speed.Size = new System.Drawing.Size(40, 28);
            this.pB_Left_Speed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Left_Speed.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_Left_Speed);
            // 
            // pB_Right_Speed
            // 
            this.pB_Right_Speed.Location = new System.Drawing.Point(580, 36);
            this.pB_Right_Speed.Name = "pB_Right_Speed";
            this.pB_Right_Speed.Size = new System.Drawing.Size(40, 28);
            this.pB_Right_Speed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Right_Speed.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_Right_Speed);
            // 
            // pB_LED
            // 
            this.pB_LED.Location = new System.Drawing.Point(624, 36);
            this.pB_LED.Name = "pB_LED";
            this.pB_LED.Size = new System.Drawing.Size(40, 28);
            this.pB_LED.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_LED.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_LED);
            // 
            // pB_Duration
            // 
            this.pB_Duration.Location = new System.Drawing.Point(668, 36);
            this.pB_Duration.Name = "pB_Duration";
            this.pB_Duration.Size = new System.Drawing.Size(40, 28);
            this.pB_Duration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Duration.TabStop = false;
            this.panel_Scratch.Controls.Add(this.pB_Duration);
            // 
            // pB_Scratch
            // 
            this.pB_Scratch.Location = new System.Drawing.Point(8, 76);
            this.pB_Scratch.Name = "pB_Scratch";
            this.pB_Scratch.Size = new System.Drawing.Size(690, 440);
            this.pB_Scratch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Scratch.TabStop = false;
            // pB_Scratch shows only what pB_Scratch_Paint draws, so a change appears after the box
            // is invalidated and repainted.
            this.pB_Scratch.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_Scratch_Paint);
            this.panel_Scratch.Controls.Add(this.pB_Scratch);
            // 
            // RED_StateMachineForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            // Controls keep a 12 px margin here: right edges end at 1012 of 1024, bottom edges at
            // 644 of 656.
            this.ClientSize = new System.Drawing.Size(1024, 656);
            // Added first, panel_Scratch is first in the z-order and lies in front of every
            // control it overlaps.
            this.Controls.Add(this.panel_Scratch);
            this.Controls.Add(this.picCamera);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_AdvAct_Edit);
            this.Controls.Add(this.tb_Adv_Action);
            this.Controls.Add(this.label_Adv_Act);
            this.Controls.Add(this.nUD_StateOut);
            this.Controls.Add(this.label_SetState);
            this.Controls.Add(this.cb_Duration);
            this.Controls.Add(this.label_Duration);
            this.Controls.Add(this.cb_LED);
            this.Controls.Add(this.labelLed);
            this.Controls.Add(this.NUD_WheelRight);
            this.Controls.Add(this.label_RSpeed);
            this.Controls.Add(this.NUD_WheelLeft);
            this.Controls.Add(this.label_LSpeed);
            this.Controls.Add(this.bt_AdvCon_Edit);
            this.Controls.Add(this.tb_Adv_State);
            this.Controls.Add(this.cb_AddOr);
            this.Controls.Add(this.label_Adv_Con);
            this.Controls.Add(this.nUD_State_Max);
            this.Controls.Add(this.nUD_State_Min);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.tb_Time_Max);
            this.Controls.Add(this.tb_Time_Min);
            this.Controls.Add(this.label_Time);
            this.Controls.Add(this.tbCS_B_Max);
            this.Controls.Add(this.tbCS_B_Min);
            this.Controls.Add(this.tbCS_G_Max);
            this.Controls.Add(this.tbCS_G_Min);
            this.Controls.Add(this.tbCS_R_Max);
            this.Controls.Add(this.tbCS_R_Min);
            this.Controls.Add(this.pbCS_Color);
            this.Controls.Add(this.label_CS);
            this.Controls.Add(this.nUD_Tilt_Max);
            this.Controls.Add(this.nUD_Tilt_Min);
            this.Controls.Add(this.label_RotX);
            this.Controls.Add(this.nUD_Rot_Max);
            this.Controls.Add(this.nUD_Rot_Min);
            this.Controls.Add(this.label_RotZ);
            this.Controls.Add(this.pB_Non_UltraSonic);
            this.Controls.Add(this.nUD_SideTurn_Max);
            this.Controls.Add(this.nUD_SideTurn_Min);
            this.Controls.Add(this.label_US_Max);
            this.Controls.Add(this.nUD_USF_Max);
            this.Controls.Add(this.nUD_USF_Min);
            this.Controls.Add(this.label_US_Min);
            this.Controls.Add(this.label_US);
            this.Controls.Add(this.label_LFS_IR6);
            this.Controls.Add(this.pB_IR_R3);
            this.Controls.Add(this.pB_IR_R2);
            this.Controls.Add(this.pB_IR_R1);
            this.Controls.Add(this.pB_IR_M0);
            this.Controls.Add(this.pB_IR_L1);
            this.Controls.Add(this.pB_IR_L2);
            this.Controls.Add(this.pB_IR_L3);
            this.Controls.Add(this.label_LFS);
            this.Controls.Add(this.pB_ST_MoveDown);
            this.Controls.Add(this.pB_ST_MoveUp);
            this.Controls.Add(this.pB_ST_Delete);
            this.Controls.Add(this.pB_ST_Add);
            this.Controls.Add(this.tree_Strategy);
            this.Controls.Add(this.lb_GUILocation);
            this.Controls.Add(this.cB_Task);
            this.Controls.Add(this.pB_Help);
            this.Controls.Add(this.bt_UI_Scartch);
            this.Controls.Add(this.bt_UI_SM);
            this.Controls.Add(this.bt_Test_Play);
            this.Controls.Add(this.bt_ActionPreview);
            // It is added before bt_CSharp, so once it is moved onto bt_CSharp's place it lies in
            // front of it.
            this.Controls.Add(this.pB_UI_Python);
            this.Controls.Add(this.bt_Uploader);
            this.Controls.Add(this.bt_BuildRealAI);
            this.Controls.Add(this.bt_Edit_AIFun);
            this.Controls.Add(this.bt_CSharp);
            this.Controls.Add(this.bt_Add_Var);
            this.Controls.Add(this.bt_Save_Strategy);
            this.Controls.Add(this.bt_Load_Strategy);
            this.Controls.Add(this.bt_NewProject);
            // A fixed border and no maximize box keep the client at 1024 x 656, which the fixed
            // places and the unscaled background rely on.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // Key events reach the form's handlers before the focused control gets them.
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "RED_StateMachineForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.VisibleChanged += new System.EventHandler(this.RED_StateMachineForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RED_StateMachineForm_FormClosing);
            this.Load += new System.EventHandler(this.RED_StateMachineForm_Load);
            this.Tree_Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_Help)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ST_Add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ST_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ST_MoveUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ST_MoveDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_M0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_R1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_R2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_IR_R3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_USF_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_USF_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SideTurn_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_SideTurn_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Non_UltraSonic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Rot_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Rot_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Tilt_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Tilt_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCS_Color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_State_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_State_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_WheelLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_WheelRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_StateOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_R1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_R2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_SC_R3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_US_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_US_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Time_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Time_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Left_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Right_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Scratch)).EndInit();
            this.panel_Scratch.ResumeLayout(false);
            this.ResumeLayout(false);
            // This runs the one layout pass after all the ResumeLayout(false) calls above.
            this.PerformLayout();
        }

    }
}

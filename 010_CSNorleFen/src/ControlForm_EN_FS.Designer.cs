namespace CS.NorleFen
{
    partial class ControlForm
    {
        private void InitializeComponent_EN_FS() {
            components = new System.ComponentModel.Container();
            MyUpdate = new System.Windows.Forms.Timer(components);
            label_Robot = new System.Windows.Forms.Label();
            tB_UL_Front = new System.Windows.Forms.TextBox();
            tB_C_R = new System.Windows.Forms.TextBox();
            tB_Rotation = new System.Windows.Forms.TextBox();
            tB_Tilt = new System.Windows.Forms.TextBox();
            tB_Time = new System.Windows.Forms.TextBox();
            tB_Wheel_Left = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            tb_Wheel_Right = new System.Windows.Forms.TextBox();
            tB_State = new System.Windows.Forms.TextBox();
            tB_C_B = new System.Windows.Forms.TextBox();
            tB_C_G = new System.Windows.Forms.TextBox();
            label_Time = new System.Windows.Forms.Label();
            label_Rotation = new System.Windows.Forms.Label();
            label_State = new System.Windows.Forms.Label();
            label_Tilt = new System.Windows.Forms.Label();
            label_ColorSensor = new System.Windows.Forms.Label();
            label_FL_CP = new System.Windows.Forms.Label();
            label_UL_Front = new System.Windows.Forms.Label();
            pB_GameMode_CoSpace = new System.Windows.Forms.PictureBox();
            pB_GameMode_Virtual = new System.Windows.Forms.PictureBox();
            pB_Debug = new System.Windows.Forms.PictureBox();
            pB_Blue_Reset = new System.Windows.Forms.PictureBox();
            pB_Blue_Load = new System.Windows.Forms.PictureBox();
            pB_Help = new System.Windows.Forms.PictureBox();
            pB_AI = new System.Windows.Forms.PictureBox();
            pB_GameStop = new System.Windows.Forms.PictureBox();
            pB_No_UltraSonic = new System.Windows.Forms.PictureBox();
            pB_CP_LED = new System.Windows.Forms.PictureBox();
            pb_IR_L2 = new System.Windows.Forms.PictureBox();
            pb_IR_L3 = new System.Windows.Forms.PictureBox();
            pb_IR_L1 = new System.Windows.Forms.PictureBox();
            pb_IR_R1 = new System.Windows.Forms.PictureBox();
            pb_IR_R2 = new System.Windows.Forms.PictureBox();
            pB_Sensor_Zoom = new System.Windows.Forms.PictureBox();
            pB_Color = new System.Windows.Forms.PictureBox();
            pb_IR_R3 = new System.Windows.Forms.PictureBox();
            pB_GamePause = new System.Windows.Forms.PictureBox();
            pB_GamePlay = new System.Windows.Forms.PictureBox();
            PB_Rob_VirtualBlue = new System.Windows.Forms.PictureBox();
            PB_Rob_RealBlue = new System.Windows.Forms.PictureBox();
            label_Field = new System.Windows.Forms.Label();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            label_ResetPt = new System.Windows.Forms.Label();
            pb_IR_M0 = new System.Windows.Forms.PictureBox();
            mCB_ResetPts = new CS.NorleFen.MyComboBox();
            ComboBox_Taskes = new CS.NorleFen.MyComboBox();
            comboBox_FieldView = new CS.NorleFen.MyComboBox();
            ((System.ComponentModel.ISupportInitialize)(pB_GameMode_CoSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_GameMode_Virtual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Debug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Blue_Reset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Blue_Load)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Help)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_AI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_GameStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_No_UltraSonic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_CP_LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_R1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_R2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Sensor_Zoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_R3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_GamePause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pB_GamePlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PB_Rob_VirtualBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PB_Rob_RealBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_M0)).BeginInit();
            SuspendLayout();
            // 
            // MyUpdate
            // 
            MyUpdate.Enabled = true;
            MyUpdate.Interval = 32;
            MyUpdate.Tick += MyUpdate_Tick;
            // 
            // label_Robot
            // 
            label_Robot.BackColor = System.Drawing.Color.Transparent;
            label_Robot.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_Robot.ForeColor = System.Drawing.Color.FromArgb(255, 180, 70);
            label_Robot.Location = new System.Drawing.Point(21, 241);
            label_Robot.Name = "label_Robot";
            label_Robot.Size = new System.Drawing.Size(102, 18);
            label_Robot.TabIndex = 40;
            label_Robot.Text = "Robot";
            // 
            // tB_UL_Front
            // 
            tB_UL_Front.BackColor = System.Drawing.Color.White;
            tB_UL_Front.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tB_UL_Front.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tB_UL_Front.ForeColor = System.Drawing.Color.Black;
            tB_UL_Front.Location = new System.Drawing.Point(95, 275);
            tB_UL_Front.Margin = new System.Windows.Forms.Padding(0);
            tB_UL_Front.Name = "tB_UL_Front";
            tB_UL_Front.Size = new System.Drawing.Size(35, 15);
            tB_UL_Front.TabIndex = 25;
            tB_UL_Front.Text = "888";
            tB_UL_Front.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tB_UL_Front.Visible = false;
            // 
            // tB_C_R
            // 
            tB_C_R.BackColor = System.Drawing.Color.Black;
            tB_C_R.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tB_C_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tB_C_R.ForeColor = System.Drawing.Color.Red;
            tB_C_R.Location = new System.Drawing.Point(130, 431);
            tB_C_R.Margin = new System.Windows.Forms.Padding(0);
            tB_C_R.Name = "tB_C_R";
            tB_C_R.ReadOnly = true;
            tB_C_R.Size = new System.Drawing.Size(32, 14);
            tB_C_R.TabIndex = 25;
            tB_C_R.Text = "888";
            tB_C_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tB_C_R.Visible = false;
            // 
            // tB_Rotation
            // 
            tB_Rotation.BackColor = System.Drawing.Color.Black;
            tB_Rotation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tB_Rotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tB_Rotation.ForeColor = System.Drawing.Color.MediumTurquoise;
            tB_Rotation.Location = new System.Drawing.Point(96, 492);
            tB_Rotation.Margin = new System.Windows.Forms.Padding(0);
            tB_Rotation.Name = "tB_Rotation";
            tB_Rotation.ReadOnly = true;
            tB_Rotation.Size = new System.Drawing.Size(32, 14);
            tB_Rotation.TabIndex = 25;
            tB_Rotation.Text = "888";
            tB_Rotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tB_Rotation.Visible = false;
            // 
            // tB_Tilt
            // 
            tB_Tilt.BackColor = System.Drawing.Color.Black;
            tB_Tilt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tB_Tilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tB_Tilt.ForeColor = System.Drawing.Color.MediumTurquoise;
            tB_Tilt.Location = new System.Drawing.Point(96, 464);
            tB_Tilt.Margin = new System.Windows.Forms.Padding(0);
            tB_Tilt.Name = "tB_Tilt";
            tB_Tilt.ReadOnly = true;
            tB_Tilt.Size = new System.Drawing.Size(32, 14);
            tB_Tilt.TabIndex = 25;
            tB_Tilt.Text = "888";
            tB_Tilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tB_Tilt.Visible = false;
            // 
            // tB_Time
            // 
            tB_Time.BackColor = System.Drawing.Color.Black;
            tB_Time.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tB_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tB_Time.ForeColor = System.Drawing.Color.White;
            tB_Time.Location = new System.Drawing.Point(95, 362);
            tB_Time.Margin = new System.Windows.Forms.Padding(0);
            tB_Time.Name = "tB_Time";
            tB_Time.ReadOnly = true;
            tB_Time.Size = new System.Drawing.Size(33, 14);
            tB_Time.TabIndex = 25;
            tB_Time.Text = "999";
            tB_Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tB_Time.Visible = false;
            // 
            // tB_Wheel_Left
            // 
            tB_Wheel_Left.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            tB_Wheel_Left.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tB_Wheel_Left.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tB_Wheel_Left.ForeColor = System.Drawing.Color.White;
            tB_Wheel_Left.Location = new System.Drawing.Point(6, 491);
            tB_Wheel_Left.Margin = new System.Windows.Forms.Padding(0);
            tB_Wheel_Left.Name = "tB_Wheel_Left";
            tB_Wheel_Left.ReadOnly = true;
            tB_Wheel_Left.Size = new System.Drawing.Size(32, 15);
            tB_Wheel_Left.TabIndex = 7;
            tB_Wheel_Left.Text = "88";
            tB_Wheel_Left.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tB_Wheel_Left.Visible = false;
            // 
            // label5
            // 
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.ForeColor = System.Drawing.Color.FromArgb(252, 183, 79);
            label5.Location = new System.Drawing.Point(6, 507);
            label5.Margin = new System.Windows.Forms.Padding(0);
            label5.Name = "label5";
            label5.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            label5.Size = new System.Drawing.Size(48, 34);
            label5.TabIndex = 42;
            // 
            // tb_Wheel_Right
            // 
            tb_Wheel_Right.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            tb_Wheel_Right.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tb_Wheel_Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tb_Wheel_Right.ForeColor = System.Drawing.Color.White;
            tb_Wheel_Right.Location = new System.Drawing.Point(185, 491);
            tb_Wheel_Right.Margin = new System.Windows.Forms.Padding(0);
            tb_Wheel_Right.Name = "tb_Wheel_Right";
            tb_Wheel_Right.ReadOnly = true;
            tb_Wheel_Right.Size = new System.Drawing.Size(32, 14);
            tb_Wheel_Right.TabIndex = 7;
            tb_Wheel_Right.Text = "88";
            tb_Wheel_Right.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tb_Wheel_Right.Visible = false;
            // 
            // tB_State
            // 
            tB_State.BackColor = System.Drawing.Color.Black;
            tB_State.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tB_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tB_State.ForeColor = System.Drawing.Color.MediumTurquoise;
            tB_State.Location = new System.Drawing.Point(100, 419);
            tB_State.Margin = new System.Windows.Forms.Padding(0);
            tB_State.Name = "tB_State";
            tB_State.ReadOnly = true;
            tB_State.Size = new System.Drawing.Size(32, 14);
            tB_State.TabIndex = 25;
            tB_State.Text = "888";
            tB_State.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tB_State.Visible = false;
            // 
            // tB_C_B
            // 
            tB_C_B.BackColor = System.Drawing.Color.Black;
            tB_C_B.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tB_C_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tB_C_B.ForeColor = System.Drawing.Color.RoyalBlue;
            tB_C_B.Location = new System.Drawing.Point(98, 374);
            tB_C_B.Margin = new System.Windows.Forms.Padding(0);
            tB_C_B.Name = "tB_C_B";
            tB_C_B.ReadOnly = true;
            tB_C_B.Size = new System.Drawing.Size(32, 14);
            tB_C_B.TabIndex = 25;
            tB_C_B.Text = "888";
            tB_C_B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tB_C_B.Visible = false;
            // 
            // tB_C_G
            // 
            tB_C_G.BackColor = System.Drawing.Color.Black;
            tB_C_G.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tB_C_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tB_C_G.ForeColor = System.Drawing.Color.Lime;
            tB_C_G.Location = new System.Drawing.Point(132, 449);
            tB_C_G.Margin = new System.Windows.Forms.Padding(0);
            tB_C_G.Name = "tB_C_G";
            tB_C_G.ReadOnly = true;
            tB_C_G.Size = new System.Drawing.Size(32, 14);
            tB_C_G.TabIndex = 25;
            tB_C_G.Text = "888";
            tB_C_G.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tB_C_G.Visible = false;
            // 
            // label_Time
            // 
            label_Time.BackColor = System.Drawing.Color.Transparent;
            label_Time.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_Time.ForeColor = System.Drawing.Color.FromArgb(220, 200, 200);
            label_Time.Location = new System.Drawing.Point(95, 374);
            label_Time.Margin = new System.Windows.Forms.Padding(0);
            label_Time.Name = "label_Time";
            label_Time.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            label_Time.Size = new System.Drawing.Size(43, 22);
            label_Time.TabIndex = 2;
            label_Time.Text = "Time";
            // 
            // label_Rotation
            // 
            label_Rotation.BackColor = System.Drawing.Color.Transparent;
            label_Rotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_Rotation.ForeColor = System.Drawing.Color.White;
            label_Rotation.Location = new System.Drawing.Point(88, 478);
            label_Rotation.Margin = new System.Windows.Forms.Padding(0);
            label_Rotation.Name = "label_Rotation";
            label_Rotation.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            label_Rotation.Size = new System.Drawing.Size(59, 17);
            label_Rotation.TabIndex = 2;
            label_Rotation.Text = "RotationZ";
            label_Rotation.Visible = false;
            // 
            // label_State
            // 
            label_State.BackColor = System.Drawing.Color.Transparent;
            label_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_State.ForeColor = System.Drawing.Color.White;
            label_State.Location = new System.Drawing.Point(102, 433);
            label_State.Margin = new System.Windows.Forms.Padding(0);
            label_State.Name = "label_State";
            label_State.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            label_State.Size = new System.Drawing.Size(34, 16);
            label_State.TabIndex = 2;
            label_State.Text = "State";
            label_State.Visible = false;
            // 
            // label_Tilt
            // 
            label_Tilt.BackColor = System.Drawing.Color.Transparent;
            label_Tilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_Tilt.ForeColor = System.Drawing.Color.White;
            label_Tilt.Location = new System.Drawing.Point(87, 449);
            label_Tilt.Margin = new System.Windows.Forms.Padding(0);
            label_Tilt.Name = "label_Tilt";
            label_Tilt.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            label_Tilt.Size = new System.Drawing.Size(60, 16);
            label_Tilt.TabIndex = 2;
            label_Tilt.Text = "RotationX";
            label_Tilt.Visible = false;
            // 
            // label_ColorSensor
            // 
            label_ColorSensor.BackColor = System.Drawing.Color.Transparent;
            label_ColorSensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_ColorSensor.ForeColor = System.Drawing.Color.White;
            label_ColorSensor.Location = new System.Drawing.Point(63, 432);
            label_ColorSensor.Margin = new System.Windows.Forms.Padding(0);
            label_ColorSensor.Name = "label_ColorSensor";
            label_ColorSensor.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            label_ColorSensor.Size = new System.Drawing.Size(47, 32);
            label_ColorSensor.TabIndex = 2;
            label_ColorSensor.Text = "  Color Sensor";
            label_ColorSensor.Visible = false;
            // 
            // label_FL_CP
            // 
            label_FL_CP.BackColor = System.Drawing.Color.Transparent;
            label_FL_CP.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_FL_CP.ForeColor = System.Drawing.Color.FromArgb(220, 200, 200);
            label_FL_CP.Location = new System.Drawing.Point(55, 325);
            label_FL_CP.Margin = new System.Windows.Forms.Padding(0);
            label_FL_CP.Name = "label_FL_CP";
            label_FL_CP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            label_FL_CP.Size = new System.Drawing.Size(126, 19);
            label_FL_CP.TabIndex = 2;
            label_FL_CP.Text = "Line Follower Sensor";
            // 
            // label_UL_Front
            // 
            label_UL_Front.BackColor = System.Drawing.Color.Transparent;
            label_UL_Front.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_UL_Front.ForeColor = System.Drawing.Color.FromArgb(220, 200, 200);
            label_UL_Front.Location = new System.Drawing.Point(66, 285);
            label_UL_Front.Margin = new System.Windows.Forms.Padding(0);
            label_UL_Front.Name = "label_UL_Front";
            label_UL_Front.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            label_UL_Front.Size = new System.Drawing.Size(109, 19);
            label_UL_Front.TabIndex = 2;
            label_UL_Front.Text = " Distance Sensor";
            // 
            // pB_GameMode_CoSpace
            // 
            pB_GameMode_CoSpace.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            pB_GameMode_CoSpace.Location = new System.Drawing.Point(84, 167);
            pB_GameMode_CoSpace.Name = "pB_GameMode_CoSpace";
            pB_GameMode_CoSpace.Size = new System.Drawing.Size(62, 30);
            pB_GameMode_CoSpace.TabIndex = 45;
            pB_GameMode_CoSpace.TabStop = false;
            pB_GameMode_CoSpace.Click += pB_GameMode_CoSpace_Click;
            pB_GameMode_CoSpace.MouseLeave += PB_GameMode_Update;
            pB_GameMode_CoSpace.MouseHover += PB_GameMode_MouseHover;
            // 
            // pB_GameMode_Virtual
            // 
            pB_GameMode_Virtual.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            pB_GameMode_Virtual.Location = new System.Drawing.Point(19, 167);
            pB_GameMode_Virtual.Name = "pB_GameMode_Virtual";
            pB_GameMode_Virtual.Size = new System.Drawing.Size(62, 30);
            pB_GameMode_Virtual.TabIndex = 45;
            pB_GameMode_Virtual.TabStop = false;
            pB_GameMode_Virtual.Click += pB_GameMode_Virtual_Click;
            pB_GameMode_Virtual.MouseLeave += PB_GameMode_Update;
            pB_GameMode_Virtual.MouseHover += PB_GameMode_MouseHover;
            // 
            // pB_Debug
            // 
            pB_Debug.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            pB_Debug.Location = new System.Drawing.Point(84, 99);
            pB_Debug.Name = "pB_Debug";
            pB_Debug.Size = new System.Drawing.Size(62, 24);
            pB_Debug.TabIndex = 45;
            pB_Debug.TabStop = false;
            pB_Debug.Click += pB_Debug_Click;
            // 
            // pB_Blue_Reset
            // 
            pB_Blue_Reset.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            pB_Blue_Reset.Location = new System.Drawing.Point(21, 126);
            pB_Blue_Reset.Name = "pB_Blue_Reset";
            pB_Blue_Reset.Size = new System.Drawing.Size(60, 25);
            pB_Blue_Reset.TabIndex = 45;
            pB_Blue_Reset.TabStop = false;
            pB_Blue_Reset.Click += pB_Blue_Reset_Click;
            // 
            // pB_Blue_Load
            // 
            pB_Blue_Load.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            pB_Blue_Load.Location = new System.Drawing.Point(21, 101);
            pB_Blue_Load.Name = "pB_Blue_Load";
            pB_Blue_Load.Size = new System.Drawing.Size(60, 25);
            pB_Blue_Load.TabIndex = 45;
            pB_Blue_Load.TabStop = false;
            pB_Blue_Load.Click += pB_Blue_Load_Click;
            // 
            // pB_Help
            // 
            pB_Help.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            pB_Help.Location = new System.Drawing.Point(84, 126);
            pB_Help.Name = "pB_Help";
            pB_Help.Size = new System.Drawing.Size(60, 25);
            pB_Help.TabIndex = 45;
            pB_Help.TabStop = false;
            pB_Help.Click += pB_Help_Click;
            // 
            // pB_AI
            // 
            pB_AI.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            pB_AI.Location = new System.Drawing.Point(147, 100);
            pB_AI.Name = "pB_AI";
            pB_AI.Size = new System.Drawing.Size(66, 47);
            pB_AI.TabIndex = 45;
            pB_AI.TabStop = false;
            toolTip1.SetToolTip(pB_AI, "Open AI Development Panal");
            pB_AI.Click += pB_AI_Click;
            // 
            // pB_GameStop
            // 
            pB_GameStop.BackColor = System.Drawing.Color.Gray;
            pB_GameStop.Location = new System.Drawing.Point(194, 172);
            pB_GameStop.Name = "pB_GameStop";
            pB_GameStop.Size = new System.Drawing.Size(22, 22);
            pB_GameStop.TabIndex = 45;
            pB_GameStop.TabStop = false;
            pB_GameStop.Click += pB_GameStop_Click;
            // 
            // pB_No_UltraSonic
            // 
            pB_No_UltraSonic.BackgroundImage = Properties.Resources.Non_UltraSonic;
            pB_No_UltraSonic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            pB_No_UltraSonic.Location = new System.Drawing.Point(147, 248);
            pB_No_UltraSonic.Name = "pB_No_UltraSonic";
            pB_No_UltraSonic.Size = new System.Drawing.Size(77, 22);
            pB_No_UltraSonic.TabIndex = 41;
            pB_No_UltraSonic.TabStop = false;
            pB_No_UltraSonic.Visible = false;
            // 
            // pB_CP_LED
            // 
            pB_CP_LED.BackColor = System.Drawing.Color.Lime;
            pB_CP_LED.Location = new System.Drawing.Point(87, 544);
            pB_CP_LED.Name = "pB_CP_LED";
            pB_CP_LED.Size = new System.Drawing.Size(54, 10);
            pB_CP_LED.TabIndex = 26;
            pB_CP_LED.TabStop = false;
            // 
            // pb_IR_L2
            // 
            pb_IR_L2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pb_IR_L2.Location = new System.Drawing.Point(72, 313);
            pb_IR_L2.Name = "pb_IR_L2";
            pb_IR_L2.Size = new System.Drawing.Size(14, 14);
            pb_IR_L2.TabIndex = 8;
            pb_IR_L2.TabStop = false;
            pb_IR_L2.Visible = false;
            // 
            // pb_IR_L3
            // 
            pb_IR_L3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pb_IR_L3.Location = new System.Drawing.Point(50, 313);
            pb_IR_L3.Name = "pb_IR_L3";
            pb_IR_L3.Size = new System.Drawing.Size(14, 14);
            pb_IR_L3.TabIndex = 8;
            pb_IR_L3.TabStop = false;
            pb_IR_L3.Visible = false;
            // 
            // pb_IR_L1
            // 
            pb_IR_L1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pb_IR_L1.Location = new System.Drawing.Point(94, 313);
            pb_IR_L1.Name = "pb_IR_L1";
            pb_IR_L1.Size = new System.Drawing.Size(14, 14);
            pb_IR_L1.TabIndex = 8;
            pb_IR_L1.TabStop = false;
            pb_IR_L1.Visible = false;
            // 
            // pb_IR_R1
            // 
            pb_IR_R1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pb_IR_R1.Location = new System.Drawing.Point(116, 313);
            pb_IR_R1.Name = "pb_IR_R1";
            pb_IR_R1.Size = new System.Drawing.Size(14, 14);
            pb_IR_R1.TabIndex = 8;
            pb_IR_R1.TabStop = false;
            pb_IR_R1.Visible = false;
            // 
            // pb_IR_R2
            // 
            pb_IR_R2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pb_IR_R2.Location = new System.Drawing.Point(138, 313);
            pb_IR_R2.Name = "pb_IR_R2";
            pb_IR_R2.Size = new System.Drawing.Size(14, 14);
            pb_IR_R2.TabIndex = 8;
            pb_IR_R2.TabStop = false;
            pb_IR_R2.Visible = false;
            // 
            // pB_Sensor_Zoom
            // 
            pB_Sensor_Zoom.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            pB_Sensor_Zoom.BackgroundImage = Properties.Resources.zoom_out_hightlight;
            pB_Sensor_Zoom.Location = new System.Drawing.Point(2, 239);
            pB_Sensor_Zoom.Name = "pB_Sensor_Zoom";
            pB_Sensor_Zoom.Size = new System.Drawing.Size(18, 18);
            pB_Sensor_Zoom.TabIndex = 39;
            pB_Sensor_Zoom.TabStop = false;
            pB_Sensor_Zoom.Click += pB_Sensors_Click;
            // 
            // pB_Color
            // 
            pB_Color.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pB_Color.Location = new System.Drawing.Point(137, 468);
            pB_Color.Name = "pB_Color";
            pB_Color.Size = new System.Drawing.Size(25, 25);
            pB_Color.TabIndex = 8;
            pB_Color.TabStop = false;
            pB_Color.Visible = false;
            // 
            // pb_IR_R3
            // 
            pb_IR_R3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pb_IR_R3.Location = new System.Drawing.Point(160, 313);
            pb_IR_R3.Name = "pb_IR_R3";
            pb_IR_R3.Size = new System.Drawing.Size(14, 14);
            pb_IR_R3.TabIndex = 8;
            pb_IR_R3.TabStop = false;
            pb_IR_R3.Visible = false;
            // 
            // pB_GamePause
            // 
            pB_GamePause.BackColor = System.Drawing.Color.Gray;
            pB_GamePause.Location = new System.Drawing.Point(147, 172);
            pB_GamePause.Name = "pB_GamePause";
            pB_GamePause.Size = new System.Drawing.Size(22, 22);
            pB_GamePause.TabIndex = 45;
            pB_GamePause.TabStop = false;
            pB_GamePause.Click += pB_GamePause_Click;
            // 
            // pB_GamePlay
            // 
            pB_GamePlay.BackColor = System.Drawing.Color.Gray;
            pB_GamePlay.Location = new System.Drawing.Point(169, 153);
            pB_GamePlay.Name = "pB_GamePlay";
            pB_GamePlay.Size = new System.Drawing.Size(26, 26);
            pB_GamePlay.TabIndex = 45;
            pB_GamePlay.TabStop = false;
            pB_GamePlay.Click += pB_GamePlay_Click;
            // 
            // PB_Rob_VirtualBlue
            // 
            PB_Rob_VirtualBlue.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            PB_Rob_VirtualBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            PB_Rob_VirtualBlue.Location = new System.Drawing.Point(31, 58);
            PB_Rob_VirtualBlue.Name = "PB_Rob_VirtualBlue";
            PB_Rob_VirtualBlue.Size = new System.Drawing.Size(36, 31);
            PB_Rob_VirtualBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PB_Rob_VirtualBlue.TabIndex = 1;
            PB_Rob_VirtualBlue.TabStop = false;
            toolTip1.SetToolTip(PB_Rob_VirtualBlue, "Connect to Virtual Robot");
            PB_Rob_VirtualBlue.Click += PB_Rob_Click;
            PB_Rob_VirtualBlue.MouseLeave += PB_Rob_MouseLeave;
            PB_Rob_VirtualBlue.MouseHover += PB_Rob_MouseHover;
            // 
            // PB_Rob_RealBlue
            // 
            PB_Rob_RealBlue.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            PB_Rob_RealBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            PB_Rob_RealBlue.Location = new System.Drawing.Point(162, 59);
            PB_Rob_RealBlue.Name = "PB_Rob_RealBlue";
            PB_Rob_RealBlue.Size = new System.Drawing.Size(36, 31);
            PB_Rob_RealBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PB_Rob_RealBlue.TabIndex = 1;
            PB_Rob_RealBlue.TabStop = false;
            toolTip1.SetToolTip(PB_Rob_RealBlue, "Connect to Real Robot");
            PB_Rob_RealBlue.Click += PB_Rob_Click;
            PB_Rob_RealBlue.MouseLeave += PB_Rob_MouseLeave;
            PB_Rob_RealBlue.MouseHover += PB_Rob_MouseHover;
            // 
            // label_Field
            // 
            label_Field.BackColor = System.Drawing.Color.Transparent;
            label_Field.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label_Field.ForeColor = System.Drawing.Color.FromArgb(220, 200, 200);
            label_Field.Location = new System.Drawing.Point(5, 210);
            label_Field.Margin = new System.Windows.Forms.Padding(0);
            label_Field.Name = "label_Field";
            label_Field.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            label_Field.Size = new System.Drawing.Size(43, 22);
            label_Field.TabIndex = 2;
            label_Field.Text = "Field";
            // 
            // label_ResetPt
            // 
            label_ResetPt.BackColor = System.Drawing.Color.Transparent;
            label_ResetPt.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_ResetPt.ForeColor = System.Drawing.Color.FromArgb(255, 180, 70);
            label_ResetPt.Location = new System.Drawing.Point(148, 9);
            label_ResetPt.Margin = new System.Windows.Forms.Padding(0);
            label_ResetPt.Name = "label_ResetPt";
            label_ResetPt.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            label_ResetPt.Size = new System.Drawing.Size(76, 23);
            label_ResetPt.TabIndex = 42;
            label_ResetPt.Text = "Reset Points";
            // 
            // pb_IR_M0
            // 
            pb_IR_M0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pb_IR_M0.Location = new System.Drawing.Point(180, 313);
            pb_IR_M0.Name = "pb_IR_M0";
            pb_IR_M0.Size = new System.Drawing.Size(14, 14);
            pb_IR_M0.TabIndex = 8;
            pb_IR_M0.TabStop = false;
            pb_IR_M0.Visible = false;
            // 
            // mCB_ResetPts
            // 
            mCB_ResetPts.BackColor = System.Drawing.Color.FromArgb(50, 10, 1);
            mCB_ResetPts.CausesValidation = false;
            mCB_ResetPts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            mCB_ResetPts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            mCB_ResetPts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            mCB_ResetPts.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            mCB_ResetPts.ForeColor = System.Drawing.Color.FromArgb(252, 183, 79);
            mCB_ResetPts.FormattingEnabled = true;
            mCB_ResetPts.Items.AddRange(new object[] { "Reset Point 1" });
            mCB_ResetPts.Location = new System.Drawing.Point(14, 34);
            mCB_ResetPts.Name = "mCB_ResetPts";
            mCB_ResetPts.Size = new System.Drawing.Size(125, 23);
            mCB_ResetPts.TabIndex = 48;
            mCB_ResetPts.DrawItem += mCB_ResetPts_DrawItem;
            mCB_ResetPts.SelectedIndexChanged += mCB_ResetPts_SelectedIndexChanged;
            mCB_ResetPts.KeyDown += mCB_ResetPts_KeyDown;
            // 
            // ComboBox_Taskes
            // 
            ComboBox_Taskes.BackColor = System.Drawing.Color.FromArgb(50, 10, 1);
            ComboBox_Taskes.CausesValidation = false;
            ComboBox_Taskes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            ComboBox_Taskes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBox_Taskes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            ComboBox_Taskes.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ComboBox_Taskes.FormattingEnabled = true;
            ComboBox_Taskes.Location = new System.Drawing.Point(39, 210);
            ComboBox_Taskes.Name = "ComboBox_Taskes";
            ComboBox_Taskes.Size = new System.Drawing.Size(174, 23);
            ComboBox_Taskes.TabIndex = 49;
            ComboBox_Taskes.DrawItem += ComboBox_Taskes_DrawItem;
            ComboBox_Taskes.SelectedIndexChanged += ComboBox_Taskes_SelectedIndexChanged;
            ComboBox_Taskes.KeyDown += ComboBox_Taskes_KeyDown;
            // 
            // comboBox_FieldView
            // 
            comboBox_FieldView.BackColor = System.Drawing.Color.FromArgb(50, 10, 1);
            comboBox_FieldView.CausesValidation = false;
            comboBox_FieldView.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            comboBox_FieldView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_FieldView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            comboBox_FieldView.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            comboBox_FieldView.ForeColor = System.Drawing.Color.FromArgb(252, 183, 79);
            comboBox_FieldView.FormattingEnabled = true;
            comboBox_FieldView.Location = new System.Drawing.Point(39, 210);
            comboBox_FieldView.Name = "comboBox_FieldView";
            comboBox_FieldView.Size = new System.Drawing.Size(174, 23);
            comboBox_FieldView.TabIndex = 47;
            comboBox_FieldView.DrawItem += comboBox_FieldView_DrawItem;
            comboBox_FieldView.SelectedIndexChanged += comboBox_FieldView_SelectedIndexChanged;
            comboBox_FieldView.KeyDown += comboBox_FieldView_KeyDown;
            // 
            // ControlForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackgroundImage = Properties.Resources.Control_Panel__Final_;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ClientSize = new System.Drawing.Size(226, 594);
            Controls.Add(mCB_ResetPts);
            Controls.Add(ComboBox_Taskes);
            Controls.Add(comboBox_FieldView);
            Controls.Add(label_ResetPt);
            Controls.Add(label5);
            Controls.Add(pB_GameMode_CoSpace);
            Controls.Add(pB_CP_LED);
            Controls.Add(pB_No_UltraSonic);
            Controls.Add(tb_Wheel_Right);
            Controls.Add(pB_Color);
            Controls.Add(tB_Wheel_Left);
            Controls.Add(pb_IR_L2);
            Controls.Add(tB_Time);
            Controls.Add(pB_GameMode_Virtual);
            Controls.Add(pb_IR_L3);
            Controls.Add(tB_State);
            Controls.Add(tB_Tilt);
            Controls.Add(tB_Rotation);
            Controls.Add(pb_IR_L1);
            Controls.Add(label_Field);
            Controls.Add(label_Time);
            Controls.Add(pB_Debug);
            Controls.Add(pb_IR_R1);
            Controls.Add(label_Rotation);
            Controls.Add(pB_Blue_Reset);
            Controls.Add(label_State);
            Controls.Add(tB_C_B);
            Controls.Add(label_Tilt);
            Controls.Add(pb_IR_R2);
            Controls.Add(tB_C_G);
            Controls.Add(tB_C_R);
            Controls.Add(pB_Blue_Load);
            Controls.Add(pb_IR_M0);
            Controls.Add(pb_IR_R3);
            Controls.Add(pB_Help);
            Controls.Add(pB_AI);
            Controls.Add(pB_GameStop);
            Controls.Add(label_Robot);
            Controls.Add(pB_Sensor_Zoom);
            Controls.Add(label_ColorSensor);
            Controls.Add(pB_GamePause);
            Controls.Add(pB_GamePlay);
            Controls.Add(PB_Rob_VirtualBlue);
            Controls.Add(PB_Rob_RealBlue);
            Controls.Add(tB_UL_Front);
            Controls.Add(label_UL_Front);
            Controls.Add(label_FL_CP);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "ControlForm";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Control Panel";
            TopMost = true;
            FormClosing += ControlForm_FormClosing;
            Load += ControlForm_Load;
            Paint += ControlForm_Paint;
            KeyDown += ControlForm_KeyDown;
            KeyUp += ControlForm_KeyUp;
            ((System.ComponentModel.ISupportInitialize)(pB_GameMode_CoSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_GameMode_Virtual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Debug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Blue_Reset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Blue_Load)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Help)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_AI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_GameStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_No_UltraSonic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_CP_LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_R1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_R2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Sensor_Zoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_Color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_R3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_GamePause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pB_GamePlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PB_Rob_VirtualBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PB_Rob_RealBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pb_IR_M0)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CS.NorleFen
{
    partial class ControlForm
    {
        private void InitializeComponent_EN_U12()
        {
            this.components = new System.ComponentModel.Container();
            this.MyUpdate   = new System.Windows.Forms.Timer(this.components);
            this.label_Robot = new System.Windows.Forms.Label();
            this.tB_UL_Front = new System.Windows.Forms.TextBox();
            this.tB_C_R = new System.Windows.Forms.TextBox();
            this.tB_Rotation = new System.Windows.Forms.TextBox();
            this.tB_Tilt = new System.Windows.Forms.TextBox();
            this.tB_Time = new System.Windows.Forms.TextBox();
            this.tB_Wheel_Left = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_Wheel_Right = new System.Windows.Forms.TextBox();
            this.tB_State = new System.Windows.Forms.TextBox();
            this.tB_C_B = new System.Windows.Forms.TextBox();
            this.tB_C_G = new System.Windows.Forms.TextBox();
            this.label_Time = new System.Windows.Forms.Label();
            this.label_Rotation = new System.Windows.Forms.Label();
            this.label_State = new System.Windows.Forms.Label();
            this.label_Tilt = new System.Windows.Forms.Label();
            this.label_ColorSensor = new System.Windows.Forms.Label();
            this.label_FL_CP = new System.Windows.Forms.Label();
            this.label_UL_Front = new System.Windows.Forms.Label();
            this.pB_GameMode_CoSpace = new System.Windows.Forms.PictureBox();
            this.pB_GameMode_Virtual = new System.Windows.Forms.PictureBox();
            this.pB_Debug = new System.Windows.Forms.PictureBox();
            this.pB_Blue_Reset = new System.Windows.Forms.PictureBox();
            this.pB_Blue_Load = new System.Windows.Forms.PictureBox();
            this.pB_Help = new System.Windows.Forms.PictureBox();
            this.pB_AI   = new System.Windows.Forms.PictureBox();
            this.pB_GameStop = new System.Windows.Forms.PictureBox();
            this.pB_No_UltraSonic = new System.Windows.Forms.PictureBox();
            this.pB_CP_LED = new System.Windows.Forms.PictureBox();
            this.pb_IR_L2 = new System.Windows.Forms.PictureBox();
            this.pb_IR_L3 = new System.Windows.Forms.PictureBox();
            this.pb_IR_L1 = new System.Windows.Forms.PictureBox();
            this.pb_IR_R1 = new System.Windows.Forms.PictureBox();
            this.pb_IR_R2 = new System.Windows.Forms.PictureBox();
            this.pB_Sensor_Zoom = new System.Windows.Forms.PictureBox();
            this.pB_Color = new System.Windows.Forms.PictureBox();
            this.pb_IR_R3 = new System.Windows.Forms.PictureBox();
            this.pB_GamePause = new System.Windows.Forms.PictureBox();
            this.pB_GamePlay = new System.Windows.Forms.PictureBox();
            this.PB_Rob_VirtualBlue = new System.Windows.Forms.PictureBox();
            this.PB_Rob_RealBlue = new System.Windows.Forms.PictureBox();
            this.label_ResetPt = new System.Windows.Forms.Label();
            this.pb_IR_M0 = new System.Windows.Forms.PictureBox();
            this.label_Field   = new System.Windows.Forms.Label();
            this.toolTip1      = new System.Windows.Forms.ToolTip(this.components);
            this.comboBox_FieldView = new CS.NorleFen.MyComboBox();
            this.mCB_ResetPts  = new CS.NorleFen.MyComboBox();
            this.ComboBox_Taskes = new CS.NorleFen.MyComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GameMode_CoSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GameMode_Virtual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Debug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Blue_Reset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Blue_Load)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Help)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_AI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GameStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_No_UltraSonic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_CP_LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_R1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_R2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Sensor_Zoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_R3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GamePause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GamePlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Rob_VirtualBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Rob_RealBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_M0)).BeginInit();
            this.SuspendLayout();
            // 
            // MyUpdate
            // 
            this.MyUpdate.Enabled = true;
            this.MyUpdate.Interval = 32;
            this.MyUpdate.Tick += new System.EventHandler(this.MyUpdate_Tick);
            // 
            // label_Robot
            // 
            this.label_Robot.BackColor = System.Drawing.Color.Transparent;
            this.label_Robot.Font = new System.Drawing.Font("Segoe UI Black",9.00F, FontStyle.Bold,
                              System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Robot.ForeColor = Color.FromArgb(255,190,30);
            this.label_Robot.Location = new System.Drawing.Point(22, 239);
            this.label_Robot.Name = "label_Robot";
            this.label_Robot.Size = new System.Drawing.Size(102, 18);
            this.label_Robot.TabIndex = 40;
            this.label_Robot.Text = "Robot";
            //
            // tB_UL_Front
            // 
            this.tB_UL_Front.BackColor =  Color.White;
            this.tB_UL_Front.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_UL_Front.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_UL_Front.ForeColor = Color.Black;
            this.tB_UL_Front.Location = new System.Drawing.Point(94, 274);
            this.tB_UL_Front.Margin = new System.Windows.Forms.Padding(0);
            this.tB_UL_Front.Name = "tB_UL_Front";
            this.tB_UL_Front.Size = new System.Drawing.Size(35, 15);
            this.tB_UL_Front.TabIndex = 25;
            this.tB_UL_Front.Text = "888";
            this.tB_UL_Front.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_UL_Front.Visible = false;
            // 
            // tB_C_R
            // 
            this.tB_C_R.BackColor = Color.DarkRed;
            this.tB_C_R.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_C_R.ForeColor = Color.White;
            this.tB_C_R.Location = new System.Drawing.Point(100, 355);
            this.tB_C_R.Margin = new System.Windows.Forms.Padding(0);
            this.tB_C_R.Name = "tB_C_R";
            this.tB_C_R.ReadOnly = true;
            this.tB_C_R.Size = new System.Drawing.Size(32, 14);
            this.tB_C_R.TabIndex = 25;
            this.tB_C_R.Text = "888";
            this.tB_C_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_C_R.Visible = false;
            // 
            // tB_Rotation
            // 
            this.tB_Rotation.BackColor = Color.Black;
            this.tB_Rotation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Rotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Rotation.ForeColor = Color.White;
            this.tB_Rotation.Location = new System.Drawing.Point(12, 283);
            this.tB_Rotation.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Rotation.Name = "tB_Rotation";
            this.tB_Rotation.ReadOnly = true;
            this.tB_Rotation.Size = new System.Drawing.Size(32, 14);
            this.tB_Rotation.TabIndex = 25;
            this.tB_Rotation.Text = "888";
            this.tB_Rotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_Rotation.UseWaitCursor = true;
            this.tB_Rotation.Visible = false;
            // 
            // tB_Tilt
            // 
            this.tB_Tilt.BackColor = Color.Black;
            this.tB_Tilt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Tilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Tilt.ForeColor = Color.White;
            this.tB_Tilt.Location = new System.Drawing.Point(12, 266);
            this.tB_Tilt.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Tilt.Name = "tB_Tilt";
            this.tB_Tilt.ReadOnly = true;
            this.tB_Tilt.Size = new System.Drawing.Size(32, 14);
            this.tB_Tilt.TabIndex = 25;
            this.tB_Tilt.Text = "888";
            this.tB_Tilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_Tilt.UseWaitCursor = true;
            this.tB_Tilt.Visible = false;
            // 
            // tB_Time
            // 
            this.tB_Time.BackColor = Color.Black;
            this.tB_Time.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Time.ForeColor = Color.White;
            this.tB_Time.Location = new System.Drawing.Point(111, 486);
            this.tB_Time.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Time.Name = "tB_Time";
            this.tB_Time.ReadOnly = true;
            this.tB_Time.Size = new System.Drawing.Size(33, 14);
            this.tB_Time.TabIndex = 25;
            this.tB_Time.Text = "999";
            this.tB_Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_Time.UseWaitCursor = true;
            this.tB_Time.Visible = false;
            // 
            // tB_Wheel_Left
            // 
            this.tB_Wheel_Left.BackColor = Color.FromArgb(32, 32, 32);
            this.tB_Wheel_Left.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Wheel_Left.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Wheel_Left.ForeColor = System.Drawing.Color.White;
            this.tB_Wheel_Left.Location = new System.Drawing.Point(6, 495);
            this.tB_Wheel_Left.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Wheel_Left.Name = "tB_Wheel_Left";
            this.tB_Wheel_Left.ReadOnly = true;
            this.tB_Wheel_Left.Size = new System.Drawing.Size(32, 15);
            this.tB_Wheel_Left.TabIndex = 7;
            this.tB_Wheel_Left.Text = "888";
            this.tB_Wheel_Left.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_Wheel_Left.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9.00F, System.Drawing.FontStyle.Regular,
                              System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.FromArgb(254,198,6);
            this.label5.Location = new System.Drawing.Point(5, 508);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label5.Size = new System.Drawing.Size(48, 34);
            this.label5.TabIndex = 42;
            // 
            // tb_Wheel_Right
            // 
            this.tb_Wheel_Right.BackColor = Color.FromArgb(32, 32, 32);
            this.tb_Wheel_Right.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Wheel_Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Wheel_Right.ForeColor = System.Drawing.Color.White;
            this.tb_Wheel_Right.Location = new System.Drawing.Point(186, 494);
            this.tb_Wheel_Right.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Wheel_Right.Name = "tb_Wheel_Right";
            this.tb_Wheel_Right.ReadOnly = true;
            this.tb_Wheel_Right.Size = new System.Drawing.Size(32, 15);
            this.tb_Wheel_Right.TabIndex = 7;
            this.tb_Wheel_Right.Text = "888";
            this.tb_Wheel_Right.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_Wheel_Right.Visible = false;
            // 
            // tB_State
            // 
            this.tB_State.BackColor = Color.Black;
            this.tB_State.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_State.ForeColor = Color.White;
            this.tB_State.Location = new System.Drawing.Point(112, 437);
            this.tB_State.Margin = new System.Windows.Forms.Padding(0);
            this.tB_State.Name = "tB_State";
            this.tB_State.ReadOnly = true;
            this.tB_State.Size = new System.Drawing.Size(32, 14);
            this.tB_State.TabIndex = 25;
            this.tB_State.Text = "888";
            this.tB_State.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_State.Visible = false;
            // 
            // tB_C_B
            // 
            this.tB_C_B.BackColor = Color.FromArgb(0, 0, 192);
            this.tB_C_B.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_C_B.ForeColor = Color.White;
            this.tB_C_B.Location = new System.Drawing.Point(100, 386);
            this.tB_C_B.Margin = new System.Windows.Forms.Padding(0);
            this.tB_C_B.Name = "tB_C_B";
            this.tB_C_B.ReadOnly = true;
            this.tB_C_B.Size = new System.Drawing.Size(32, 14);
            this.tB_C_B.TabIndex = 25;
            this.tB_C_B.Text = "888";
            this.tB_C_B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_C_B.Visible = false;
            // 
            // tB_C_G
            // 
            this.tB_C_G.BackColor = Color.DarkGreen;
            this.tB_C_G.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_C_G.ForeColor = System.Drawing.Color.White;
            this.tB_C_G.Location = new System.Drawing.Point(100, 370);
            this.tB_C_G.Margin = new System.Windows.Forms.Padding(0);
            this.tB_C_G.Name = "tB_C_G";
            this.tB_C_G.ReadOnly = true;
            this.tB_C_G.Size = new System.Drawing.Size(32, 14);
            this.tB_C_G.TabIndex = 25;
            this.tB_C_G.Text = "888";
            this.tB_C_G.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_C_G.Visible = false;
            // 
            // label_Time
            // 
            this.label_Time.BackColor = System.Drawing.Color.Transparent;
            this.label_Time.Font = new System.Drawing.Font("Segoe UI Semibold", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Time.ForeColor = Color.FromArgb(225, 240, 220);
            this.label_Time.Location = new System.Drawing.Point(76, 483);
            this.label_Time.Margin = new System.Windows.Forms.Padding(0);
            this.label_Time.Name = "label_Time";
            this.label_Time.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Time.Size = new System.Drawing.Size(43, 22);
            this.label_Time.TabIndex = 2;
            this.label_Time.Text = "Time";
            this.label_Time.UseWaitCursor = true;
            // 
            // label_Rotation
            // 
            this.label_Rotation.BackColor = System.Drawing.Color.Transparent;
            this.label_Rotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                          System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                          ((byte)(0)));
            this.label_Rotation.ForeColor = System.Drawing.Color.White;
            this.label_Rotation.Location = new System.Drawing.Point(1, 282);
            this.label_Rotation.Margin = new System.Windows.Forms.Padding(0);
            this.label_Rotation.Name = "label_Rotation";
            this.label_Rotation.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Rotation.Size = new System.Drawing.Size(59, 17);
            this.label_Rotation.TabIndex = 2;
            this.label_Rotation.Text = "RotationZ";
            this.label_Rotation.UseWaitCursor = true;
            this.label_Rotation.Visible = false;
            // 
            // label_State
            // 
            this.label_State.BackColor = System.Drawing.Color.Transparent;
            this.label_State.Font = new System.Drawing.Font("Segoe UI Semibold", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_State.ForeColor = Color.FromArgb(225, 240, 220);
            this.label_State.Location = new System.Drawing.Point(77, 434);
            this.label_State.Margin = new System.Windows.Forms.Padding(0);
            this.label_State.Name = "label_State";
            this.label_State.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_State.Size = new System.Drawing.Size(34, 16);
            this.label_State.TabIndex = 2;
            this.label_State.Text = "State";
            // 
            // label_Tilt
            // 
            this.label_Tilt.BackColor = System.Drawing.Color.Transparent;
            this.label_Tilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                          System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                          ((byte)(0)));
            this.label_Tilt.ForeColor = System.Drawing.Color.White;
            this.label_Tilt.Location = new System.Drawing.Point(0, 264);
            this.label_Tilt.Margin = new System.Windows.Forms.Padding(0);
            this.label_Tilt.Name = "label_Tilt";
            this.label_Tilt.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Tilt.Size = new System.Drawing.Size(60, 16);
            this.label_Tilt.TabIndex = 2;
            this.label_Tilt.Text = "RotationX";
            this.label_Tilt.UseWaitCursor = true;
            this.label_Tilt.Visible = false;
            // 
            // label_ColorSensor
            // 
            this.label_ColorSensor.BackColor = System.Drawing.Color.Transparent;
            this.label_ColorSensor.Font = new System.Drawing.Font("Segoe UI Semibold", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ColorSensor.ForeColor = Color.FromArgb(225, 240, 220);
            this.label_ColorSensor.Location = new System.Drawing.Point(56, 360);
            this.label_ColorSensor.Margin = new System.Windows.Forms.Padding(0);
            this.label_ColorSensor.Name = "label_ColorSensor";
            this.label_ColorSensor.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ColorSensor.Size = new System.Drawing.Size(54, 35);
            this.label_ColorSensor.TabIndex = 2;
            this.label_ColorSensor.Text = "  Color Sensor";
            // 
            // label_FL_CP
            // 
            this.label_FL_CP.BackColor = System.Drawing.Color.Transparent;
            this.label_FL_CP.Font = new System.Drawing.Font("Segoe UI Semibold", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FL_CP.ForeColor = Color.FromArgb(225, 240, 220);
            this.label_FL_CP.Location = new System.Drawing.Point(55, 325);
            this.label_FL_CP.Margin = new System.Windows.Forms.Padding(0);
            this.label_FL_CP.Name = "label_FL_CP";
            this.label_FL_CP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_FL_CP.Size = new System.Drawing.Size(126, 19);
            this.label_FL_CP.TabIndex = 2;
            this.label_FL_CP.Text = "Line Follower Sensor";
            //
            // label_UL_Front
            //
            this.label_UL_Front.BackColor = System.Drawing.Color.Transparent;
            this.label_UL_Front.Font = new System.Drawing.Font("Segoe UI Semibold", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UL_Front.ForeColor = Color.FromArgb(225, 240, 220);
            this.label_UL_Front.Location = new System.Drawing.Point(67, 285);
            this.label_UL_Front.Margin = new System.Windows.Forms.Padding(0);
            this.label_UL_Front.Name = "label_UL_Front";
            this.label_UL_Front.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_UL_Front.Size = new System.Drawing.Size(109, 19);
            this.label_UL_Front.TabIndex = 2;
            this.label_UL_Front.Text = " Distance Sensor";
            // 
            // pB_GameMode_CoSpace
            // 
            this.pB_GameMode_CoSpace.BackColor = Color.FromArgb(255, 192, 192);
            this.pB_GameMode_CoSpace.Location = new System.Drawing.Point(82, 165);
            this.pB_GameMode_CoSpace.Name = "pB_GameMode_CoSpace";
            this.pB_GameMode_CoSpace.Size = new System.Drawing.Size(62, 30);
            this.pB_GameMode_CoSpace.TabIndex = 45;
            this.pB_GameMode_CoSpace.TabStop = false;
            this.pB_GameMode_CoSpace.Click += new System.EventHandler(this.pB_GameMode_CoSpace_Click);
            this.pB_GameMode_CoSpace.MouseLeave += new System.EventHandler(this.PB_GameMode_Update);
            this.pB_GameMode_CoSpace.MouseHover += new System.EventHandler(this.PB_GameMode_MouseHover);
            // 
            // pB_GameMode_Virtual
            // 
            this.pB_GameMode_Virtual.BackColor = Color.FromArgb(255, 192, 192);
            this.pB_GameMode_Virtual.Location = new System.Drawing.Point(20, 165);
            this.pB_GameMode_Virtual.Name = "pB_GameMode_Virtual";
            this.pB_GameMode_Virtual.Size = new System.Drawing.Size(62, 30);
            this.pB_GameMode_Virtual.TabIndex = 45;
            this.pB_GameMode_Virtual.TabStop = false;
            this.pB_GameMode_Virtual.Click += new System.EventHandler(this.pB_GameMode_Virtual_Click);
            this.pB_GameMode_Virtual.MouseLeave += new System.EventHandler(this.PB_GameMode_Update);
            this.pB_GameMode_Virtual.MouseHover += new System.EventHandler(this.PB_GameMode_MouseHover);
            // 
            // pB_Debug
            // 
            this.pB_Debug.BackColor = Color.FromArgb(255,224,192);
            this.pB_Debug.Location = new System.Drawing.Point(84,99);
            this.pB_Debug.Name = "pB_Debug";
            this.pB_Debug.Size = new System.Drawing.Size(62, 24);
            this.pB_Debug.TabIndex = 45;
            this.pB_Debug.TabStop = false;
            this.pB_Debug.Click += new System.EventHandler(this.pB_Debug_Click);
            // 
            // pB_Blue_Reset
            // 
            this.pB_Blue_Reset.BackColor = Color.FromArgb(255,224,192);
            this.pB_Blue_Reset.Location = new System.Drawing.Point(21,125);
            this.pB_Blue_Reset.Name = "pB_Blue_Reset";
            this.pB_Blue_Reset.Size = new System.Drawing.Size(62, 24);
            this.pB_Blue_Reset.TabIndex = 45;
            this.pB_Blue_Reset.TabStop = false;
            this.pB_Blue_Reset.Click += new System.EventHandler(this.pB_Blue_Reset_Click);
            // 
            // pB_Blue_Load
            // 
            this.pB_Blue_Load.BackColor = Color.FromArgb(255,224,192);
            this.pB_Blue_Load.Location = new System.Drawing.Point(21,99);
            this.pB_Blue_Load.Name = "pB_Blue_Load";
            this.pB_Blue_Load.Size = new System.Drawing.Size(62, 24);
            this.pB_Blue_Load.TabIndex = 45;
            this.pB_Blue_Load.TabStop = false;
            this.pB_Blue_Load.Click += new System.EventHandler(this.pB_Blue_Load_Click);
            // 
            // pB_Help
            // 
            this.pB_Help.BackColor = Color.FromArgb(255,224,192);
            this.pB_Help.Location = new System.Drawing.Point(83,125);
            this.pB_Help.Name = "pB_Help";
            this.pB_Help.Size = new System.Drawing.Size(62, 24);
            this.pB_Help.TabIndex = 45;
            this.pB_Help.TabStop = false;
            this.pB_Help.Click += new System.EventHandler(this.pB_Help_Click);
            //
            // pB_AI
            //
            this.pB_AI.BackColor = Color.FromArgb(192,255,192);
            this.pB_AI.Location = new System.Drawing.Point(147, 100);
            this.pB_AI.Name = "pB_AI";
            this.pB_AI.Size = new System.Drawing.Size(66, 47);
            this.pB_AI.TabIndex = 45;
            this.pB_AI.TabStop = false;
            this.toolTip1.SetToolTip(this.pB_AI,"Open AI Development Panal");
            this.pB_AI.Click += new System.EventHandler(this.pB_AI_Click);
            //
            // pB_GameStop
            //
            this.pB_GameStop.BackColor = Color.Gray;
            this.pB_GameStop.Location = new System.Drawing.Point(193, 174);
            this.pB_GameStop.Name = "pB_GameStop";
            this.pB_GameStop.Size = new System.Drawing.Size(22,22);
            this.pB_GameStop.TabIndex = 45;
            this.pB_GameStop.TabStop = false;
            this.pB_GameStop.Click += new System.EventHandler(this.pB_GameStop_Click);
            //
            // pB_No_UltraSonic
            //
            this.pB_No_UltraSonic.BackgroundImage = CS.NorleFen.Properties.Resources.Non_UltraSonic;
            this.pB_No_UltraSonic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pB_No_UltraSonic.Location = new System.Drawing.Point(146, 248);
            this.pB_No_UltraSonic.Name = "pB_No_UltraSonic";
            this.pB_No_UltraSonic.Size = new System.Drawing.Size(77, 22);
            this.pB_No_UltraSonic.TabIndex = 41;
            this.pB_No_UltraSonic.TabStop = false;
            this.pB_No_UltraSonic.Visible = false;
            // 
            // pB_CP_LED
            // 
            this.pB_CP_LED.BackColor = System.Drawing.Color.Lime;
            this.pB_CP_LED.Location = new System.Drawing.Point(87, 543);
            this.pB_CP_LED.Name = "pB_CP_LED";
            this.pB_CP_LED.Size = new System.Drawing.Size(54, 10);
            this.pB_CP_LED.TabIndex = 26;
            this.pB_CP_LED.TabStop = false;
            // 
            // pb_IR_L2
            // 
            this.pb_IR_L2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_L2.Location = new System.Drawing.Point(72, 313);
            this.pb_IR_L2.Name = "pb_IR_L2";
            this.pb_IR_L2.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_L2.TabIndex = 8;
            this.pb_IR_L2.TabStop = false;
            this.pb_IR_L2.Visible = false;
            // 
            // pb_IR_L3
            // 
            this.pb_IR_L3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_L3.Location = new System.Drawing.Point(50, 313);
            this.pb_IR_L3.Name = "pb_IR_L3";
            this.pb_IR_L3.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_L3.TabIndex = 8;
            this.pb_IR_L3.TabStop = false;
            this.pb_IR_L3.Visible = false;
            // 
            // pb_IR_L1
            // 
            this.pb_IR_L1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_L1.Location = new System.Drawing.Point(94, 312);
            this.pb_IR_L1.Name = "pb_IR_L1";
            this.pb_IR_L1.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_L1.TabIndex = 8;
            this.pb_IR_L1.TabStop = false;
            this.pb_IR_L1.Visible = false;
            // 
            // pb_IR_R1
            // 
            this.pb_IR_R1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_R1.Location = new System.Drawing.Point(116, 312);
            this.pb_IR_R1.Name = "pb_IR_R1";
            this.pb_IR_R1.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_R1.TabIndex = 8;
            this.pb_IR_R1.TabStop = false;
            this.pb_IR_R1.Visible = false;
            // 
            // pb_IR_R2
            // 
            this.pb_IR_R2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_R2.Location = new System.Drawing.Point(138, 312);
            this.pb_IR_R2.Name = "pb_IR_R2";
            this.pb_IR_R2.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_R2.TabIndex = 8;
            this.pb_IR_R2.TabStop = false;
            this.pb_IR_R2.Visible = false;
            //
            // pB_Sensor_Zoom
            //
            this.pB_Sensor_Zoom.BackColor = System.Drawing.Color.FromArgb(255,224,192);
            this.pB_Sensor_Zoom.BackgroundImage = global::CS.NorleFen.Properties.Resources.zoom_out_hightlight;
            this.pB_Sensor_Zoom.Location = new System.Drawing.Point(3, 237);
            this.pB_Sensor_Zoom.Name = "pB_Sensor_Zoom";
            this.pB_Sensor_Zoom.Size = new System.Drawing.Size(18, 18);
            this.pB_Sensor_Zoom.TabIndex = 39;
            this.pB_Sensor_Zoom.TabStop = false;
            this.pB_Sensor_Zoom.Click += new System.EventHandler(this.pB_Sensors_Click);
            // 
            // pB_Color
            // 
            this.pB_Color.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Color.Location = new System.Drawing.Point(136, 366);
            this.pB_Color.Name = "pB_Color";
            this.pB_Color.Size = new System.Drawing.Size(25, 25);
            this.pB_Color.TabIndex = 8;
            this.pB_Color.TabStop = false;
            this.pB_Color.Visible = false;
            // 
            // pb_IR_R3
            // 
            this.pb_IR_R3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_R3.Location = new System.Drawing.Point(160, 312);
            this.pb_IR_R3.Name = "pb_IR_R3";
            this.pb_IR_R3.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_R3.TabIndex = 8;
            this.pb_IR_R3.TabStop = false;
            this.pb_IR_R3.Visible = false;
            // 
            // pB_GamePause
            // 
            this.pB_GamePause.BackColor = Color.Gray;
            this.pB_GamePause.Location = new System.Drawing.Point(146, 173);
            this.pB_GamePause.Name = "pB_GamePause";
            this.pB_GamePause.Size = new System.Drawing.Size(22,22);
            this.pB_GamePause.TabIndex = 45;
            this.pB_GamePause.TabStop = false;
            this.pB_GamePause.Click += new System.EventHandler(this.pB_GamePause_Click);
            //
            // pB_GamePlay
            //
            this.pB_GamePlay.BackColor = Color.Gray;
            this.pB_GamePlay.Location = new System.Drawing.Point(167, 152);
            this.pB_GamePlay.Name = "pB_GamePlay";
            this.pB_GamePlay.Size = new System.Drawing.Size(26,26);
            this.pB_GamePlay.TabIndex = 45;
            this.pB_GamePlay.TabStop = false;
            this.pB_GamePlay.Click += new System.EventHandler(this.pB_GamePlay_Click);
            // 
            // PB_Rob_VirtualBlue
            // 
            this.PB_Rob_VirtualBlue.BackColor = Color.FromArgb(255,224,192);
            this.PB_Rob_VirtualBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_Rob_VirtualBlue.Location = new System.Drawing.Point(31, 57);
            this.PB_Rob_VirtualBlue.Name = "PB_Rob_VirtualBlue";
            this.PB_Rob_VirtualBlue.Size = new System.Drawing.Size(36,31);
            this.PB_Rob_VirtualBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_Rob_VirtualBlue.TabIndex = 1;
            this.PB_Rob_VirtualBlue.TabStop = false;
            this.toolTip1.SetToolTip(this.PB_Rob_VirtualBlue,"Connect to Virtual Robot");
            this.PB_Rob_VirtualBlue.Click += new System.EventHandler(this.PB_Rob_Click);
            this.PB_Rob_VirtualBlue.MouseLeave += new System.EventHandler(this.PB_Rob_MouseLeave);
            this.PB_Rob_VirtualBlue.MouseHover += new System.EventHandler(this.PB_Rob_MouseHover);
            // 
            // PB_Rob_RealBlue
            // 
            this.PB_Rob_RealBlue.BackColor = Color.FromArgb(255, 224, 192);
            this.PB_Rob_RealBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_Rob_RealBlue.Location = new System.Drawing.Point(159, 58);
            this.PB_Rob_RealBlue.Name = "PB_Rob_RealBlue";
            this.PB_Rob_RealBlue.Size = new System.Drawing.Size(36,31);
            this.PB_Rob_RealBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_Rob_RealBlue.TabIndex = 1;
            this.PB_Rob_RealBlue.TabStop = false;
            this.toolTip1.SetToolTip(this.PB_Rob_RealBlue,"Connect to Real Robot");
            this.PB_Rob_RealBlue.Click += new System.EventHandler(this.PB_Rob_Click);
            this.PB_Rob_RealBlue.MouseLeave += new System.EventHandler(this.PB_Rob_MouseLeave);
            this.PB_Rob_RealBlue.MouseHover += new System.EventHandler(this.PB_Rob_MouseHover);
            //
            // label_ResetPt
            //
            this.label_ResetPt.BackColor = System.Drawing.Color.Transparent;
            this.label_ResetPt.Font = new System.Drawing.Font("Times New Roman", 9.00F,
                                            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ResetPt.ForeColor = Color.FromArgb(255,190,30);
            this.label_ResetPt.Location = new System.Drawing.Point(46, 6);
            this.label_ResetPt.Margin = new System.Windows.Forms.Padding(0);
            this.label_ResetPt.Name = "label_ResetPt";
            this.label_ResetPt.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ResetPt.Size = new System.Drawing.Size(51, 32);
            this.label_ResetPt.TabIndex = 42;
            this.label_ResetPt.Text = "Reset Points";
            //
            // pb_IR_M0
            //
            this.pb_IR_M0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_M0.Location = new System.Drawing.Point(180, 313);
            this.pb_IR_M0.Name = "pb_IR_M0";
            this.pb_IR_M0.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_M0.TabIndex = 8;
            this.pb_IR_M0.TabStop = false;
            this.pb_IR_M0.Visible = false;
            // 
            // label_Field
            //
            this.label_Field.BackColor = System.Drawing.Color.Transparent;
            this.label_Field.Font = new System.Drawing.Font("Segoe UI Semibold", 9F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Field.ForeColor = Color.FromArgb(225, 240, 220);
            this.label_Field.Location = new System.Drawing.Point(6, 208);
            this.label_Field.Margin = new System.Windows.Forms.Padding(0);
            this.label_Field.Name = "label_Field";
            this.label_Field.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Field.Size = new System.Drawing.Size(43, 22);
            this.label_Field.TabIndex = 2;
            this.label_Field.Text = "Field";
            // 
            // comboBox_FieldView
            // 
            this.comboBox_FieldView.BackColor = Color.FromArgb(3, 30, 19);
            this.comboBox_FieldView.CausesValidation = false;
            this.comboBox_FieldView.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_FieldView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FieldView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_FieldView.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F,
                              System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_FieldView.FormattingEnabled = true;
            this.comboBox_FieldView.Location = new System.Drawing.Point(40, 210);
            this.comboBox_FieldView.Name = "comboBox_FieldView";
            this.comboBox_FieldView.Size = new System.Drawing.Size(174, 23);
            this.comboBox_FieldView.TabIndex = 47;
            this.comboBox_FieldView.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_FieldView_DrawItem);
            this.comboBox_FieldView.SelectedIndexChanged += new System.EventHandler(this.comboBox_FieldView_SelectedIndexChanged);
            this.comboBox_FieldView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_FieldView_KeyDown);
            //
            // mCB_ResetPts
            //
            this.mCB_ResetPts.BackColor = Color.FromArgb(3, 30, 19);
            this.mCB_ResetPts.CausesValidation = false;
            this.mCB_ResetPts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCB_ResetPts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCB_ResetPts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mCB_ResetPts.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F,
                              System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mCB_ResetPts.ForeColor = Color.FromArgb(252, 183, 79);
            this.mCB_ResetPts.FormattingEnabled = true;
            this.mCB_ResetPts.Location = new System.Drawing.Point(63, 12);
            this.mCB_ResetPts.Name = "mCB_ResetPts";
            this.mCB_ResetPts.Size = new System.Drawing.Size(101, 23);
            this.mCB_ResetPts.TabIndex = 48;
            this.mCB_ResetPts.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mCB_ResetPts_DrawItem);
            this.mCB_ResetPts.SelectedIndexChanged += new System.EventHandler(this.mCB_ResetPts_SelectedIndexChanged);
            this.mCB_ResetPts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mCB_ResetPts_KeyDown);
            // 
            // ComboBox_Taskes
            // 
            this.ComboBox_Taskes.BackColor       = Color.FromArgb(12, 28, 37);
            this.ComboBox_Taskes.CausesValidation= false;
            this.ComboBox_Taskes.DrawMode        = System.Windows.Forms.DrawMode.OwnerDrawFixed; 
            this.ComboBox_Taskes.DropDownStyle   = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Taskes.FlatStyle       = System.Windows.Forms.FlatStyle.System;
            this.ComboBox_Taskes.Font            = new System.Drawing.Font("Microsoft YaHei",8.25F,
                              System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBox_Taskes.FormattingEnabled = true;
            this.ComboBox_Taskes.Location        = new System.Drawing.Point(40, 211);
            this.ComboBox_Taskes.Name            = "ComboBox_Taskes";
            this.ComboBox_Taskes.Size            = new System.Drawing.Size(174, 23);
            this.ComboBox_Taskes.TabIndex        = 49;
            this.ComboBox_Taskes.DrawItem       += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_Taskes_DrawItem);
            this.ComboBox_Taskes.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Taskes_SelectedIndexChanged);
            this.ComboBox_Taskes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Taskes_KeyDown);

            // 
            // ControlForm
            // 
            this.AutoScaleMode  = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = CS.NorleFen.Properties.Resources.EN_Panel__Final__F1P;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize     = new System.Drawing.Size(226, 594);
            this.Controls.Add(this.comboBox_FieldView);
            this.Controls.Add(this.ComboBox_Taskes);
            this.Controls.Add(this.mCB_ResetPts);
            this.Controls.Add(this.label_ResetPt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pB_GameMode_CoSpace);
            this.Controls.Add(this.pB_CP_LED);
            this.Controls.Add(this.pB_No_UltraSonic);
            this.Controls.Add(this.tb_Wheel_Right);
            this.Controls.Add(this.pB_Color);
            this.Controls.Add(this.tB_Wheel_Left);
            this.Controls.Add(this.pb_IR_L2);
            this.Controls.Add(this.tB_Time);
            this.Controls.Add(this.pB_GameMode_Virtual);
            this.Controls.Add(this.pb_IR_L3);
            this.Controls.Add(this.tB_State);
            this.Controls.Add(this.tB_Tilt);
            this.Controls.Add(this.tB_Rotation);
            this.Controls.Add(this.pb_IR_L1);
            this.Controls.Add(this.label_Field);
            this.Controls.Add(this.label_Time);
            this.Controls.Add(this.pB_Debug);
            this.Controls.Add(this.pb_IR_R1);
            this.Controls.Add(this.label_Rotation);
            this.Controls.Add(this.pB_Blue_Reset);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.tB_C_B);
            this.Controls.Add(this.label_Tilt);
            this.Controls.Add(this.pb_IR_R2);
            this.Controls.Add(this.tB_C_G);
            this.Controls.Add(this.tB_C_R);
            this.Controls.Add(this.pB_Blue_Load);
            this.Controls.Add(this.pb_IR_M0);
            this.Controls.Add(this.pb_IR_R3);
            this.Controls.Add(this.pB_Help);
            this.Controls.Add(this.pB_AI);
            this.Controls.Add(this.pB_GameStop);
            this.Controls.Add(this.label_Robot);
            this.Controls.Add(this.pB_Sensor_Zoom);
            this.Controls.Add(this.label_ColorSensor);
            this.Controls.Add(this.pB_GamePause);
            this.Controls.Add(this.pB_GamePlay);
            this.Controls.Add(this.PB_Rob_VirtualBlue);
            this.Controls.Add(this.PB_Rob_RealBlue);
            this.Controls.Add(this.tB_UL_Front);
            this.Controls.Add(this.label_UL_Front);
            this.Controls.Add(this.label_FL_CP);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F,
                              System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview     = true;
            this.MaximizeBox    = false;
            this.Name           = "ControlForm";
            this.SizeGripStyle  = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition  = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Control Panel";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControlForm_FormClosing);
            this.Load += new System.EventHandler(this.ControlForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ControlForm_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ControlForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ControlForm_KeyUp);

            ((System.ComponentModel.ISupportInitialize)(this.pB_GameMode_CoSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GameMode_Virtual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Debug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Blue_Reset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Blue_Load)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Help)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_AI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GameStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_No_UltraSonic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_CP_LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_R1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_R2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Sensor_Zoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_R3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GamePause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GamePlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Rob_VirtualBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Rob_RealBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IR_M0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        
    }
}

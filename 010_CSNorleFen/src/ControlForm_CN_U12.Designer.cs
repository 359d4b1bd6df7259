using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CS.NorleFen.Properties;




namespace CS.NorleFen
{
  public partial class ControlForm : Form
  {
        /// <summary>
        /// Builds every control of the panel, sets its pixels, fonts and colours, and wires all
        /// event handlers. It must run before the form is shown, since the handlers and the timer
        /// are attached only here.
        /// </summary>
        private void InitializeComponent_CN_U12()
        {
            // This container owns the non-visual components (the timer and the tooltip). Controls
            // added to this.Controls are disposed through the form instead.
            this.components = new System.ComponentModel.Container();
            // The timer is created with this.components as its container, so disposing the
            // container stops and releases it along with the form.
            this.MyUpdate = new System.Windows.Forms.Timer(this.components);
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
            this.pB_AI = new System.Windows.Forms.PictureBox();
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
            this.label_Field = new System.Windows.Forms.Label();
            // The tooltip is also owned by this.components and is released with it.
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            // These three are MyComboBox instances rather than plain ComboBox, so their DrawItem
            // and KeyDown wiring below goes through that type.
            this.comboBox_FieldView = new MyComboBox();
            this.ComboBox_Taskes = new MyComboBox();
            this.mCB_ResetPts = new MyComboBox();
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
            // Layout is suspended while dozens of controls are positioned. Each change therefore
            // triggers no layout pass until the matching ResumeLayout at the end.
            this.SuspendLayout();
            // 
            // MyUpdate
            // 
            this.MyUpdate.Enabled = true;
            // A 32 ms interval gives about 31 ticks a second. This Windows Forms timer raises Tick
            // on the UI thread, so MyUpdate_Tick may touch controls directly, but a slow tick
            // delays painting and input.
            this.MyUpdate.Interval = 32;
            this.MyUpdate.Tick += new System.EventHandler(this.MyUpdate_Tick);
            // 
            // label_Robot
            // 
            this.label_Robot.BackColor = System.Drawing.Color.Transparent;
            // Font sizes are in points, so unlike positions they do grow with DPI. 9 pt is 12 px
            // at 96 DPI but 18 px at 144 DPI, while this 18 px high label stays 18 px. Text can
            // then clip in the small fixed boxes throughout this form.
            this.label_Robot.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Robot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(190)))), ((int)(((byte)(30)))));
            this.label_Robot.Location = new System.Drawing.Point(23, 239);
            this.label_Robot.Name = "label_Robot";
            this.label_Robot.Size = new System.Drawing.Size(102, 18);
            this.label_Robot.TabIndex = 40;
            this.label_Robot.Text = "机器人";
            // 
            // tB_UL_Front
            // 
            this.tB_UL_Front.BackColor = System.Drawing.Color.White;
            // With no border, the box blends into the background artwork; its 35 x 15 size has to
            // fit the drawn slot exactly.
            this.tB_UL_Front.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_UL_Front.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_UL_Front.ForeColor = System.Drawing.Color.Black;
            this.tB_UL_Front.Location = new System.Drawing.Point(94, 274);
            this.tB_UL_Front.Margin = new System.Windows.Forms.Padding(0);
            this.tB_UL_Front.Name = "tB_UL_Front";
            // A 15 px height holds 9.75 pt bold text, about 13 px at 96 DPI, with little to spare;
            // at higher DPI the text grows and the box does not.
            this.tB_UL_Front.Size = new System.Drawing.Size(35, 15);
            this.tB_UL_Front.TabIndex = 25;
            // The designer text is only a placeholder; the box starts hidden, so this value is not
            // seen unless the box is made visible before the text is replaced.
            this.tB_UL_Front.Text = "888";
            this.tB_UL_Front.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_UL_Front.Visible = false;
            // 
            // tB_C_R
            // 
            this.tB_C_R.BackColor = System.Drawing.Color.DarkRed;
            this.tB_C_R.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_C_R.ForeColor = System.Drawing.Color.White;
            // The three colour boxes stack at y = 355, 370 and 386, about 15 px apart, which
            // matches their 14 px height plus a one-pixel gap.
            this.tB_C_R.Location = new System.Drawing.Point(100, 355);
            this.tB_C_R.Margin = new System.Windows.Forms.Padding(0);
            this.tB_C_R.Name = "tB_C_R";
            // ReadOnly stops the user editing a reading that the update code writes, while still
            // allowing the text to be selected and copied.
            this.tB_C_R.ReadOnly = true;
            this.tB_C_R.Size = new System.Drawing.Size(32, 14);
            this.tB_C_R.TabIndex = 25;
            this.tB_C_R.Text = "888";
            this.tB_C_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_C_R.Visible = false;
            // 
            // tB_Rotation
            // 
            this.tB_Rotation.BackColor = System.Drawing.Color.Black;
            this.tB_Rotation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Rotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Rotation.ForeColor = System.Drawing.Color.White;
            this.tB_Rotation.Location = new System.Drawing.Point(12, 283);
            this.tB_Rotation.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Rotation.Name = "tB_Rotation";
            this.tB_Rotation.ReadOnly = true;
            this.tB_Rotation.Size = new System.Drawing.Size(32, 14);
            this.tB_Rotation.TabIndex = 25;
            this.tB_Rotation.Text = "888";
            this.tB_Rotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // UseWaitCursor shows the busy cursor while the pointer is over this box. It has no
            // effect on what the box does.
            this.tB_Rotation.UseWaitCursor = true;
            this.tB_Rotation.Visible = false;
            // 
            // tB_Tilt
            // 
            this.tB_Tilt.BackColor = System.Drawing.Color.Black;
            this.tB_Tilt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Tilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Tilt.ForeColor = System.Drawing.Color.White;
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
            this.tB_Time.BackColor = System.Drawing.Color.Black;
            this.tB_Time.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Time.ForeColor = System.Drawing.Color.White;
            // The time box is placed right of label_Time, which starts at x = 76 and is 43 px
            // wide, so the two slightly overlap at x = 111.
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
            this.tB_Wheel_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tB_Wheel_Left.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Wheel_Left.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Wheel_Left.ForeColor = System.Drawing.Color.White;
            // The left wheel box is at x = 6 and the right one at x = 186. Each is 32 px wide,
            // which places them at the two sides of a 226 px wide panel.
            this.tB_Wheel_Left.Location = new System.Drawing.Point(6, 495);
            this.tB_Wheel_Left.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Wheel_Left.Name = "tB_Wheel_Left";
            this.tB_Wheel_Left.ReadOnly = true;
            this.tB_Wheel_Left.Size = new System.Drawing.Size(32, 15);
            // Several controls share the same TabIndex. Ties are broken by z-order, so the tab
            // sequence follows the Controls.Add order below.
            this.tB_Wheel_Left.TabIndex = 7;
            this.tB_Wheel_Left.Text = "888";
            this.tB_Wheel_Left.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_Wheel_Left.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(198)))), ((int)(((byte)(6)))));
            this.label5.Location = new System.Drawing.Point(5, 508);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            // A top padding of 3 px pushes the text down inside the label, lining it up with the
            // artwork behind it. The same padding recurs on the other labels.
            this.label5.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            // label5 is given no Text here. It shows nothing unless code sets the text or it is
            // drawn with a background image.
            this.label5.Size = new System.Drawing.Size(48, 34);
            this.label5.TabIndex = 42;
            // 
            // tb_Wheel_Right
            // 
            this.tb_Wheel_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tb_Wheel_Right.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Wheel_Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tB_State.BackColor = System.Drawing.Color.Black;
            this.tB_State.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_State.ForeColor = System.Drawing.Color.White;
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
            this.tB_C_B.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tB_C_B.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_C_B.ForeColor = System.Drawing.Color.White;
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
            this.tB_C_G.BackColor = System.Drawing.Color.DarkGreen;
            this.tB_C_G.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.label_Time.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(240)))), ((int)(((byte)(220)))));
            this.label_Time.Location = new System.Drawing.Point(76, 483);
            this.label_Time.Margin = new System.Windows.Forms.Padding(0);
            this.label_Time.Name = "label_Time";
            this.label_Time.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Time.Size = new System.Drawing.Size(43, 22);
            this.label_Time.TabIndex = 2;
            this.label_Time.Text = "时间";
            this.label_Time.UseWaitCursor = true;
            // 
            // label_Rotation
            // 
            this.label_Rotation.BackColor = System.Drawing.Color.Transparent;
            this.label_Rotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Rotation.ForeColor = System.Drawing.Color.White;
            // Rotation and tilt labels start hidden along with their boxes; they appear only
            // together when code sets Visible.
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
            this.label_State.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_State.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(240)))), ((int)(((byte)(220)))));
            this.label_State.Location = new System.Drawing.Point(77, 434);
            this.label_State.Margin = new System.Windows.Forms.Padding(0);
            this.label_State.Name = "label_State";
            this.label_State.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_State.Size = new System.Drawing.Size(34, 16);
            this.label_State.TabIndex = 2;
            this.label_State.Text = "状态";
            // 
            // label_Tilt
            // 
            this.label_Tilt.BackColor = System.Drawing.Color.Transparent;
            this.label_Tilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.label_ColorSensor.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ColorSensor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(240)))), ((int)(((byte)(220)))));
            this.label_ColorSensor.Location = new System.Drawing.Point(56, 360);
            this.label_ColorSensor.Margin = new System.Windows.Forms.Padding(0);
            this.label_ColorSensor.Name = "label_ColorSensor";
            this.label_ColorSensor.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ColorSensor.Size = new System.Drawing.Size(54, 35);
            this.label_ColorSensor.TabIndex = 2;
            // The line break splits the text into two lines, which the 35 px label height is sized
            // to hold at this font.
            this.label_ColorSensor.Text = "  颜色\r\n传感器";
            // 
            // label_FL_CP
            // 
            this.label_FL_CP.BackColor = System.Drawing.Color.Transparent;
            this.label_FL_CP.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FL_CP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(240)))), ((int)(((byte)(220)))));
            this.label_FL_CP.Location = new System.Drawing.Point(78, 325);
            this.label_FL_CP.Margin = new System.Windows.Forms.Padding(0);
            this.label_FL_CP.Name = "label_FL_CP";
            this.label_FL_CP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_FL_CP.Size = new System.Drawing.Size(126, 19);
            this.label_FL_CP.TabIndex = 2;
            this.label_FL_CP.Text = "巡线传感器";
            // 
            // label_UL_Front
            // 
            this.label_UL_Front.BackColor = System.Drawing.Color.Transparent;
            this.label_UL_Front.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UL_Front.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(240)))), ((int)(((byte)(220)))));
            this.label_UL_Front.Location = new System.Drawing.Point(77, 287);
            this.label_UL_Front.Margin = new System.Windows.Forms.Padding(0);
            this.label_UL_Front.Name = "label_UL_Front";
            this.label_UL_Front.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_UL_Front.Size = new System.Drawing.Size(109, 19);
            this.label_UL_Front.TabIndex = 2;
            this.label_UL_Front.Text = "距离传感器";
            // 
            // pB_GameMode_CoSpace
            // 
            this.pB_GameMode_CoSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // The two game-mode boxes sit side by side at x = 20 and x = 82, each 62 px wide, so
            // they meet at x = 82 with no gap.
            this.pB_GameMode_CoSpace.Location = new System.Drawing.Point(82, 165);
            this.pB_GameMode_CoSpace.Name = "pB_GameMode_CoSpace";
            this.pB_GameMode_CoSpace.Size = new System.Drawing.Size(62, 30);
            this.pB_GameMode_CoSpace.TabIndex = 45;
            // Picture boxes never take focus here, so keyboard control of the panel goes through
            // the form's key handlers instead.
            this.pB_GameMode_CoSpace.TabStop = false;
            // Both game-mode boxes share these handlers. PB_GameMode_Update runs on MouseLeave,
            // and PB_GameMode_MouseHover runs only after the pointer rests over the box for the
            // hover delay, not on entry.
            this.pB_GameMode_CoSpace.Click += new System.EventHandler(this.pB_GameMode_CoSpace_Click);
            this.pB_GameMode_CoSpace.MouseLeave += new System.EventHandler(this.PB_GameMode_Update);
            this.pB_GameMode_CoSpace.MouseHover += new System.EventHandler(this.PB_GameMode_MouseHover);
            // 
            // pB_GameMode_Virtual
            // 
            this.pB_GameMode_Virtual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pB_GameMode_Virtual.Location = new System.Drawing.Point(20, 165);
            this.pB_GameMode_Virtual.Name = "pB_GameMode_Virtual";
            this.pB_GameMode_Virtual.Size = new System.Drawing.Size(62, 30);
            this.pB_GameMode_Virtual.TabIndex = 45;
            this.pB_GameMode_Virtual.TabStop = false;
            this.pB_GameMode_Virtual.Click += new System.EventHandler(this.pB_GameMode_Virtual_Click);
            // MouseLeave reuses the update handler, so leaving either mode box redraws the mode
            // state rather than only clearing a hover effect.
            this.pB_GameMode_Virtual.MouseLeave += new System.EventHandler(this.PB_GameMode_Update);
            this.pB_GameMode_Virtual.MouseHover += new System.EventHandler(this.PB_GameMode_MouseHover);
            // 
            // pB_Debug
            // 
            this.pB_Debug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            // The four action boxes form a 2 x 2 grid of 62 x 24 cells at x = 21 or 84 and y = 99
            // or 125, left of the larger box at x = 147.
            this.pB_Debug.Location = new System.Drawing.Point(84, 99);
            this.pB_Debug.Name = "pB_Debug";
            this.pB_Debug.Size = new System.Drawing.Size(62, 24);
            this.pB_Debug.TabIndex = 45;
            this.pB_Debug.TabStop = false;
            this.pB_Debug.Click += new System.EventHandler(this.pB_Debug_Click);
            // 
            // pB_Blue_Reset
            // 
            this.pB_Blue_Reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pB_Blue_Reset.Location = new System.Drawing.Point(21, 125);
            this.pB_Blue_Reset.Name = "pB_Blue_Reset";
            this.pB_Blue_Reset.Size = new System.Drawing.Size(62, 24);
            this.pB_Blue_Reset.TabIndex = 45;
            this.pB_Blue_Reset.TabStop = false;
            this.pB_Blue_Reset.Click += new System.EventHandler(this.pB_Blue_Reset_Click);
            // 
            // pB_Blue_Load
            // 
            this.pB_Blue_Load.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pB_Blue_Load.Location = new System.Drawing.Point(21, 99);
            this.pB_Blue_Load.Name = "pB_Blue_Load";
            this.pB_Blue_Load.Size = new System.Drawing.Size(62, 24);
            this.pB_Blue_Load.TabIndex = 45;
            this.pB_Blue_Load.TabStop = false;
            this.pB_Blue_Load.Click += new System.EventHandler(this.pB_Blue_Load_Click);
            // 
            // pB_Help
            // 
            this.pB_Help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pB_Help.Location = new System.Drawing.Point(83, 125);
            this.pB_Help.Name = "pB_Help";
            this.pB_Help.Size = new System.Drawing.Size(62, 24);
            this.pB_Help.TabIndex = 45;
            this.pB_Help.TabStop = false;
            this.pB_Help.Click += new System.EventHandler(this.pB_Help_Click);
            // 
            // pB_AI
            // 
            this.pB_AI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // This box spans both rows of the grid, at 47 px high, covering y = 100 to 147.
            this.pB_AI.Location = new System.Drawing.Point(147, 100);
            this.pB_AI.Name = "pB_AI";
            this.pB_AI.Size = new System.Drawing.Size(66, 47);
            this.pB_AI.TabIndex = 45;
            this.pB_AI.TabStop = false;
            // The tooltip text is fixed English; it is separate from the Chinese label texts and
            // must be changed on its own.
            this.toolTip1.SetToolTip(this.pB_AI, "Open AI Development Panal");
            this.pB_AI.Click += new System.EventHandler(this.pB_AI_Click);
            // 
            // pB_GameStop
            // 
            this.pB_GameStop.BackColor = System.Drawing.Color.Gray;
            // Play, pause and stop sit close together at (167, 152), (146, 173) and (193, 174).
            // Play is larger at 26 px, so the three click areas nearly touch.
            this.pB_GameStop.Location = new System.Drawing.Point(193, 174);
            this.pB_GameStop.Name = "pB_GameStop";
            this.pB_GameStop.Size = new System.Drawing.Size(22, 22);
            this.pB_GameStop.TabIndex = 45;
            this.pB_GameStop.TabStop = false;
            this.pB_GameStop.Click += new System.EventHandler(this.pB_GameStop_Click);
            // 
            // pB_No_UltraSonic
            // 
            this.pB_No_UltraSonic.BackgroundImage = global::CS.NorleFen.Properties.Resources.Non_UltraSonic;
            // Centre layout draws the image at its own size in the middle of the 77 x 22 box,
            // without scaling it.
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
            // A 54 x 10 strip at the bottom starts lime green; its colour is the only thing shown,
            // since it has no image.
            this.pB_CP_LED.Location = new System.Drawing.Point(87, 543);
            this.pB_CP_LED.Name = "pB_CP_LED";
            this.pB_CP_LED.Size = new System.Drawing.Size(54, 10);
            this.pB_CP_LED.TabIndex = 26;
            this.pB_CP_LED.TabStop = false;
            // 
            // pb_IR_L2
            // 
            this.pb_IR_L2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // The line-sensor cells run left to right at x = 50, 72, 94, 116, 138 and 160, a 22 px
            // pitch. pb_IR_M0 follows at 180, only 20 px further.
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
            // pb_IR_L3 is the leftmost cell at x = 50, and it sits at y = 313 like L2, one pixel
            // lower than the L1 to R3 cells at y = 312.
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
            this.pB_Sensor_Zoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            // The zoom box shows its image from the start and is the only sensor control clickable
            // through pB_Sensors_Click.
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
            // The colour swatch is 25 x 25 and sits at x = 136, right of the three channel boxes
            // at x = 100 to 132.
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
            this.pB_GamePause.BackColor = System.Drawing.Color.Gray;
            this.pB_GamePause.Location = new System.Drawing.Point(146, 173);
            this.pB_GamePause.Name = "pB_GamePause";
            this.pB_GamePause.Size = new System.Drawing.Size(22, 22);
            this.pB_GamePause.TabIndex = 45;
            this.pB_GamePause.TabStop = false;
            this.pB_GamePause.Click += new System.EventHandler(this.pB_GamePause_Click);
            // 
            // pB_GamePlay
            // 
            this.pB_GamePlay.BackColor = System.Drawing.Color.Gray;
            this.pB_GamePlay.Location = new System.Drawing.Point(167, 152);
            this.pB_GamePlay.Name = "pB_GamePlay";
            this.pB_GamePlay.Size = new System.Drawing.Size(26, 26);
            this.pB_GamePlay.TabIndex = 45;
            this.pB_GamePlay.TabStop = false;
            this.pB_GamePlay.Click += new System.EventHandler(this.pB_GamePlay_Click);
            // 
            // PB_Rob_VirtualBlue
            // 
            this.PB_Rob_VirtualBlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.PB_Rob_VirtualBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_Rob_VirtualBlue.Location = new System.Drawing.Point(31, 57);
            this.PB_Rob_VirtualBlue.Name = "PB_Rob_VirtualBlue";
            this.PB_Rob_VirtualBlue.Size = new System.Drawing.Size(36, 31);
            // StretchImage scales the Image property to 36 x 31, while BackgroundImageLayout
            // governs any background image separately.
            this.PB_Rob_VirtualBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_Rob_VirtualBlue.TabIndex = 1;
            this.PB_Rob_VirtualBlue.TabStop = false;
            this.toolTip1.SetToolTip(this.PB_Rob_VirtualBlue, "Connect to Virtual Robot");
            // The virtual and real robot boxes share the same Click, MouseLeave and MouseHover
            // handlers. Each handler must tell the two apart by its sender argument.
            this.PB_Rob_VirtualBlue.Click += new System.EventHandler(this.PB_Rob_Click);
            this.PB_Rob_VirtualBlue.MouseLeave += new System.EventHandler(this.PB_Rob_MouseLeave);
            this.PB_Rob_VirtualBlue.MouseHover += new System.EventHandler(this.PB_Rob_MouseHover);
            // 
            // PB_Rob_RealBlue
            // 
            this.PB_Rob_RealBlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.PB_Rob_RealBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_Rob_RealBlue.Location = new System.Drawing.Point(159, 58);
            this.PB_Rob_RealBlue.Name = "PB_Rob_RealBlue";
            this.PB_Rob_RealBlue.Size = new System.Drawing.Size(36, 31);
            this.PB_Rob_RealBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_Rob_RealBlue.TabIndex = 1;
            this.PB_Rob_RealBlue.TabStop = false;
            this.toolTip1.SetToolTip(this.PB_Rob_RealBlue, "Connect to Real Robot");
            // Same shared handlers as PB_Rob_VirtualBlue. Renaming or replacing either box means
            // checking how PB_Rob_Click compares against sender.
            this.PB_Rob_RealBlue.Click += new System.EventHandler(this.PB_Rob_Click);
            this.PB_Rob_RealBlue.MouseLeave += new System.EventHandler(this.PB_Rob_MouseLeave);
            this.PB_Rob_RealBlue.MouseHover += new System.EventHandler(this.PB_Rob_MouseHover);
            // 
            // label_ResetPt
            // 
            this.label_ResetPt.BackColor = System.Drawing.Color.Transparent;
            this.label_ResetPt.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ResetPt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(190)))), ((int)(((byte)(30)))));
            // The reset-point label at (46, 6) overlaps the combo box at (63, 12). The combo is
            // added before the label, so it is higher in the z-order and drawn over the label.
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
            this.label_Field.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Field.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(240)))), ((int)(((byte)(220)))));
            this.label_Field.Location = new System.Drawing.Point(6, 208);
            this.label_Field.Margin = new System.Windows.Forms.Padding(0);
            this.label_Field.Name = "label_Field";
            this.label_Field.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Field.Size = new System.Drawing.Size(43, 22);
            this.label_Field.TabIndex = 2;
            this.label_Field.Text = "场地";
            // 
            // comboBox_FieldView
            // 
            this.comboBox_FieldView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(30)))), ((int)(((byte)(19)))));
            // With CausesValidation off, moving focus into this box does not raise Validating or
            // Validated on the control that is losing focus.
            this.comboBox_FieldView.CausesValidation = false;
            // With OwnerDrawFixed, the control paints nothing for its items itself.
            // comboBox_FieldView_DrawItem must draw every entry, or the list shows blank rows, and
            // all rows share one fixed height.
            this.comboBox_FieldView.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            // DropDownList lets the user pick only from the listed items; no free text can be
            // typed, so SelectedIndexChanged is the only way a choice arrives.
            this.comboBox_FieldView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FieldView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_FieldView.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_FieldView.FormattingEnabled = true;
            this.comboBox_FieldView.Location = new System.Drawing.Point(39, 208);
            this.comboBox_FieldView.Name = "comboBox_FieldView";
            this.comboBox_FieldView.Size = new System.Drawing.Size(174, 23);
            this.comboBox_FieldView.TabIndex = 47;
            this.comboBox_FieldView.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_FieldView_DrawItem);
            this.comboBox_FieldView.SelectedIndexChanged += new System.EventHandler(this.comboBox_FieldView_SelectedIndexChanged);
            this.comboBox_FieldView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_FieldView_KeyDown);
            // 
            // ComboBox_Taskes
            // 
            this.ComboBox_Taskes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(28)))), ((int)(((byte)(37)))));
            this.ComboBox_Taskes.CausesValidation = false;
            // Owner-drawn like the field box; ComboBox_Taskes_DrawItem alone renders the task
            // entries.
            this.ComboBox_Taskes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBox_Taskes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Taskes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ComboBox_Taskes.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBox_Taskes.FormattingEnabled = true;
            // This location and size are exactly those of comboBox_FieldView. The two boxes fully
            // overlap, so only the one on top of the z-order can be seen or clicked at any time.
            this.ComboBox_Taskes.Location = new System.Drawing.Point(39, 208);
            this.ComboBox_Taskes.Name = "ComboBox_Taskes";
            this.ComboBox_Taskes.Size = new System.Drawing.Size(174, 23);
            this.ComboBox_Taskes.TabIndex = 49;
            this.ComboBox_Taskes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_Taskes_DrawItem);
            this.ComboBox_Taskes.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Taskes_SelectedIndexChanged);
            this.ComboBox_Taskes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Taskes_KeyDown);
            // 
            // mCB_ResetPts
            // 
            this.mCB_ResetPts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(30)))), ((int)(((byte)(19)))));
            this.mCB_ResetPts.CausesValidation = false;
            // Owner-drawn; mCB_ResetPts_DrawItem alone renders the reset-point entries.
            this.mCB_ResetPts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCB_ResetPts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCB_ResetPts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mCB_ResetPts.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Only this combo sets its own ForeColor; the other two keep the default, so their
            // DrawItem handlers must choose text colours themselves.
            this.mCB_ResetPts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(183)))), ((int)(((byte)(79)))));
            this.mCB_ResetPts.FormattingEnabled = true;
            // The reset-point box is 101 px wide, narrower than the two 174 px field and task
            // boxes, and sits near the top of the panel instead of at y = 208.
            this.mCB_ResetPts.Location = new System.Drawing.Point(63, 12);
            this.mCB_ResetPts.Name = "mCB_ResetPts";
            this.mCB_ResetPts.Size = new System.Drawing.Size(101, 23);
            this.mCB_ResetPts.TabIndex = 48;
            this.mCB_ResetPts.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mCB_ResetPts_DrawItem);
            this.mCB_ResetPts.SelectedIndexChanged += new System.EventHandler(this.mCB_ResetPts_SelectedIndexChanged);
            this.mCB_ResetPts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mCB_ResetPts_KeyDown);
            // 
            // ControlForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            // The panel artwork comes from the project resources; replacing it requires the same
            // 226 x 594 layout, or every overlay position must change.
            this.BackgroundImage = CS.NorleFen.Properties.Resources.EN_Panel__Final__F1P;
            // ImageLayout.None draws the background at the top-left corner, unscaled. The
            // hard-coded control positions depend on that, so stretching or centring the image
            // would misalign every overlay.
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            // A client area of 226 x 594 is the pixel canvas that all Location values below are
            // measured in. It should match the background image if the overlays are to fall on
            // their drawn slots.
            this.ClientSize = new System.Drawing.Size(226, 594);
            // Controls added earlier sit higher in the z-order. ComboBox_Taskes is added first, so
            // it is drawn over comboBox_FieldView, which has the same location (39, 208) and size
            // (174 x 23). Whichever of the two should be seen depends on Visible or on reordering
            // these Add calls.
            this.Controls.Add(this.ComboBox_Taskes);
            this.Controls.Add(this.comboBox_FieldView);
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
            // Double buffering paints the form off-screen first. This matters because the readouts
            // refresh about 31 times a second over a background image, and would flicker without
            // it.
            this.DoubleBuffered = true;
            // The form font is inherited only by controls that do not set their own Font; every
            // control here sets one, so this mainly affects text drawn by the form itself.
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The fixed single border stops the user from resizing the window, which keeps the
            // pixel layout over the background intact.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // With KeyPreview on, the form's KeyDown and KeyUp run before the focused control's
            // own handler. The combo boxes' KeyDown handlers therefore see each key only after
            // ControlForm_KeyDown has had it, and they do not see it at all if the form sets
            // e.Handled.
            this.KeyPreview = true;
            // Maximising is disabled for the same reason: a larger client area would leave the
            // unscaled background and overlays in the top-left corner.
            this.MaximizeBox = false;
            this.Name = "ControlForm";
            // SizeGripStyle has no visible effect while the border is FixedSingle, because the
            // window cannot be resized.
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            // With StartPosition.Manual, the form opens at its Location property rather than at a
            // place chosen by Windows; if nothing sets Location it opens at (0, 0).
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "控制板";
            // TopMost keeps this panel above other ordinary windows, including the field view it
            // controls.
            this.TopMost = true;
            // FormClosing can cancel the close through e.Cancel, so closing this panel depends on
            // what ControlForm_FormClosing decides.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControlForm_FormClosing);
            this.Load += new System.EventHandler(this.ControlForm_Load);
            // The Paint handler draws after the background image, on top of it but under all child
            // controls.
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
            // ResumeLayout(false) re-enables layout without running it at once. PerformLayout then
            // does a single pass for all the changes made above.
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
} 

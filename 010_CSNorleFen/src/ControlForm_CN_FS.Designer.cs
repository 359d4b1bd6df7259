using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;




namespace CS.NorleFen
{
    public partial class ControlForm : Form
    {
        /// <summary>
        /// Builds every control on the panel, sets its look and position, and wires its events. It
        /// must run once, before the form is shown, because the handlers and fields it names are
        /// used from then on. Every handler named here must exist in the partial class, or the form
        /// will not compile.
        /// </summary>
        private void InitializeComponent_CN_FS()
        {
            // The container owns the timer and the tooltip created with it, so disposing the
            // container also disposes both. Components created without it would have to be
            // released by hand.
            this.components = new System.ComponentModel.Container();
            // This is a Windows Forms timer, so its Tick runs on the UI thread. That lets the
            // handler touch controls directly, but a slow handler will stall the whole panel.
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
            this.label_Field = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.mCB_ResetPts = new MyComboBox();
            this.comboBox_FieldView = new MyComboBox();
            this.ComboBox_Taskes = new MyComboBox();
            this.label_ResetPt = new System.Windows.Forms.Label();
            this.pb_IR_M0 = new System.Windows.Forms.PictureBox();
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
            // Layout is held off until ResumeLayout at the end, so the dozens of property changes
            // below trigger one layout pass instead of one per change.
            this.SuspendLayout();
            // 
            // MyUpdate
            // 
            this.MyUpdate.Enabled = true;
            // 32 ms asks for about 31 ticks per second (1000 / 32 ≈ 31). The real rate depends on
            // the system timer resolution and on how busy the UI thread is, so it can come out
            // lower.
            this.MyUpdate.Interval = 32;
            // Every tick calls MyUpdate_Tick. This is the panel's only periodic update hook set up
            // in this method.
            this.MyUpdate.Tick += new System.EventHandler(this.MyUpdate_Tick);
            // 
            // label_Robot
            // 
            this.label_Robot.BackColor = System.Drawing.Color.Transparent;
            // This label has an explicit font, so changing the form font at the end does not
            // affect it.
            this.label_Robot.Font = new System.Drawing.Font("Segoe UI Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Robot.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(180)))), ((int)(((byte)(70)))));
            // Positions are absolute pixels measured against the background image. Scaling is
            // turned off below, so these numbers line up with the artwork only at its native size.
            this.label_Robot.Location = new System.Drawing.Point(23, 241);
            this.label_Robot.Name = "label_Robot";
            this.label_Robot.Size = new System.Drawing.Size(102, 18);
            this.label_Robot.TabIndex = 40;
            this.label_Robot.Text = "机器人";
            // 
            // tB_UL_Front
            // 
            this.tB_UL_Front.BackColor = System.Drawing.Color.White;
            // Without a border, the box shows only its text over the background colour, so it
            // blends into the panel artwork.
            this.tB_UL_Front.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_UL_Front.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_UL_Front.ForeColor = System.Drawing.Color.Black;
            this.tB_UL_Front.Location = new System.Drawing.Point(95, 275);
            this.tB_UL_Front.Margin = new System.Windows.Forms.Padding(0);
            this.tB_UL_Front.Name = "tB_UL_Front";
            this.tB_UL_Front.Size = new System.Drawing.Size(35, 15);
            this.tB_UL_Front.TabIndex = 25;
            // The digits are filler shown only at design time. The box starts hidden, so this text
            // is never seen unless Visible is turned on elsewhere.
            this.tB_UL_Front.Text = "888";
            this.tB_UL_Front.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // This readout starts hidden, like the other sensor readouts.
            this.tB_UL_Front.Visible = false;
            // 
            // tB_C_R
            // 
            this.tB_C_R.BackColor = System.Drawing.Color.Black;
            this.tB_C_R.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // The readouts use a slightly smaller font than the left wheel box (9 against 9.75),
            // so a width of 32 px fits three digits.
            this.tB_C_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_C_R.ForeColor = System.Drawing.Color.Red;
            this.tB_C_R.Location = new System.Drawing.Point(130, 431);
            this.tB_C_R.Margin = new System.Windows.Forms.Padding(0);
            this.tB_C_R.Name = "tB_C_R";
            // ReadOnly keeps the user from typing into a value the code writes. The box can still
            // take focus and allow copying.
            this.tB_C_R.ReadOnly = true;
            this.tB_C_R.Size = new System.Drawing.Size(32, 14);
            this.tB_C_R.TabIndex = 25;
            // Filler text only; the box starts hidden.
            this.tB_C_R.Text = "888";
            this.tB_C_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_C_R.Visible = false;
            // 
            // tB_Rotation
            // 
            this.tB_Rotation.BackColor = System.Drawing.Color.Black;
            this.tB_Rotation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Rotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Rotation, tilt and state share one text colour, which sets them apart from the red,
            // green and blue colour channel readouts.
            this.tB_Rotation.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.tB_Rotation.Location = new System.Drawing.Point(96, 492);
            this.tB_Rotation.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Rotation.Name = "tB_Rotation";
            this.tB_Rotation.ReadOnly = true;
            this.tB_Rotation.Size = new System.Drawing.Size(32, 14);
            this.tB_Rotation.TabIndex = 25;
            this.tB_Rotation.Text = "888";
            this.tB_Rotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_Rotation.Visible = false;
            // 
            // tB_Tilt
            // 
            this.tB_Tilt.BackColor = System.Drawing.Color.Black;
            this.tB_Tilt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Tilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Tilt.ForeColor = System.Drawing.Color.MediumTurquoise;
            // Tilt sits 28 px above rotation (464 against 492), and their labels fill the rows
            // between them.
            this.tB_Tilt.Location = new System.Drawing.Point(96, 464);
            this.tB_Tilt.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Tilt.Name = "tB_Tilt";
            this.tB_Tilt.ReadOnly = true;
            this.tB_Tilt.Size = new System.Drawing.Size(32, 14);
            this.tB_Tilt.TabIndex = 25;
            this.tB_Tilt.Text = "888";
            this.tB_Tilt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_Tilt.Visible = false;
            // 
            // tB_Time
            // 
            this.tB_Time.BackColor = System.Drawing.Color.Black;
            this.tB_Time.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Time.ForeColor = System.Drawing.Color.White;
            this.tB_Time.Location = new System.Drawing.Point(95, 362);
            this.tB_Time.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Time.Name = "tB_Time";
            this.tB_Time.ReadOnly = true;
            // This box is 33 px wide, one pixel wider than the other readouts, to fit its
            // three-digit filler.
            this.tB_Time.Size = new System.Drawing.Size(33, 14);
            this.tB_Time.TabIndex = 25;
            // Filler text only; the box starts hidden.
            this.tB_Time.Text = "999";
            this.tB_Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_Time.Visible = false;
            // 
            // tB_Wheel_Left
            // 
            this.tB_Wheel_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tB_Wheel_Left.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Wheel_Left.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Wheel_Left.ForeColor = System.Drawing.Color.White;
            // The left wheel box sits at x = 6 and the right at x = 185 on the same row (491).
            // With widths of 32, they mirror each other across the 226 px client area: 6 on the
            // left, 226 − 217 = 9 on the right.
            this.tB_Wheel_Left.Location = new System.Drawing.Point(6, 491);
            this.tB_Wheel_Left.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Wheel_Left.Name = "tB_Wheel_Left";
            this.tB_Wheel_Left.ReadOnly = true;
            // Its height is 15 against 14 for the right wheel box, because its font is slightly
            // larger (9.75 against 9).
            this.tB_Wheel_Left.Size = new System.Drawing.Size(32, 15);
            this.tB_Wheel_Left.TabIndex = 7;
            this.tB_Wheel_Left.Text = "88";
            this.tB_Wheel_Left.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_Wheel_Left.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            // label5 has no text set here, so it shows nothing unless text is assigned elsewhere.
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(183)))), ((int)(((byte)(79)))));
            this.label5.Location = new System.Drawing.Point(6, 507);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            // The 3 px top padding pushes the text down inside the label, so it lines up with the
            // text boxes next to it.
            this.label5.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label5.Size = new System.Drawing.Size(48, 34);
            this.label5.TabIndex = 42;
            // 
            // tb_Wheel_Right
            // 
            this.tb_Wheel_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tb_Wheel_Right.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // This uses a 9 pt font while the left wheel box uses 9.75 pt, so the two wheel values
            // render at slightly different sizes.
            this.tb_Wheel_Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Wheel_Right.ForeColor = System.Drawing.Color.White;
            this.tb_Wheel_Right.Location = new System.Drawing.Point(185, 491);
            this.tb_Wheel_Right.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Wheel_Right.Name = "tb_Wheel_Right";
            this.tb_Wheel_Right.ReadOnly = true;
            this.tb_Wheel_Right.Size = new System.Drawing.Size(32, 14);
            this.tb_Wheel_Right.TabIndex = 7;
            this.tb_Wheel_Right.Text = "88";
            this.tb_Wheel_Right.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_Wheel_Right.Visible = false;
            // 
            // tB_State
            // 
            this.tB_State.BackColor = System.Drawing.Color.Black;
            this.tB_State.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_State.ForeColor = System.Drawing.Color.MediumTurquoise;
            // This box and the ones below start hidden. Their positions overlap some labels, which
            // is harmless only while they stay hidden.
            this.tB_State.Location = new System.Drawing.Point(100, 419);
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
            this.tB_C_B.BackColor = System.Drawing.Color.Black;
            this.tB_C_B.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Text colour shows which colour channel the box holds: red, green or blue.
            this.tB_C_B.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tB_C_B.Location = new System.Drawing.Point(98, 374);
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
            this.tB_C_G.BackColor = System.Drawing.Color.Black;
            this.tB_C_G.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_C_G.ForeColor = System.Drawing.Color.Lime;
            this.tB_C_G.Location = new System.Drawing.Point(132, 449);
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
            // This caption stays visible even though its value box starts hidden.
            this.label_Time.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.label_Time.Location = new System.Drawing.Point(95, 376);
            this.label_Time.Margin = new System.Windows.Forms.Padding(0);
            this.label_Time.Name = "label_Time";
            this.label_Time.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Time.Size = new System.Drawing.Size(43, 22);
            this.label_Time.TabIndex = 2;
            // The caption text is fixed here and is not localised.
            this.label_Time.Text = "时间";
            // 
            // label_Rotation
            // 
            this.label_Rotation.BackColor = System.Drawing.Color.Transparent;
            this.label_Rotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Rotation.ForeColor = System.Drawing.Color.White;
            this.label_Rotation.Location = new System.Drawing.Point(88, 478);
            this.label_Rotation.Margin = new System.Windows.Forms.Padding(0);
            this.label_Rotation.Name = "label_Rotation";
            this.label_Rotation.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Rotation.Size = new System.Drawing.Size(59, 17);
            this.label_Rotation.TabIndex = 2;
            // These English captions start hidden, like their value boxes.
            this.label_Rotation.Text = "RotationZ";
            this.label_Rotation.Visible = false;
            // 
            // label_State
            // 
            this.label_State.BackColor = System.Drawing.Color.Transparent;
            this.label_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_State.ForeColor = System.Drawing.Color.White;
            this.label_State.Location = new System.Drawing.Point(102, 433);
            this.label_State.Margin = new System.Windows.Forms.Padding(0);
            this.label_State.Name = "label_State";
            this.label_State.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_State.Size = new System.Drawing.Size(34, 16);
            this.label_State.TabIndex = 2;
            this.label_State.Text = "State";
            this.label_State.Visible = false;
            // 
            // label_Tilt
            // 
            this.label_Tilt.BackColor = System.Drawing.Color.Transparent;
            this.label_Tilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Tilt.ForeColor = System.Drawing.Color.White;
            this.label_Tilt.Location = new System.Drawing.Point(87, 449);
            this.label_Tilt.Margin = new System.Windows.Forms.Padding(0);
            this.label_Tilt.Name = "label_Tilt";
            this.label_Tilt.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Tilt.Size = new System.Drawing.Size(60, 16);
            this.label_Tilt.TabIndex = 2;
            this.label_Tilt.Text = "RotationX";
            this.label_Tilt.Visible = false;
            // 
            // label_ColorSensor
            // 
            this.label_ColorSensor.BackColor = System.Drawing.Color.Transparent;
            this.label_ColorSensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ColorSensor.ForeColor = System.Drawing.Color.White;
            this.label_ColorSensor.Location = new System.Drawing.Point(63, 432);
            this.label_ColorSensor.Margin = new System.Windows.Forms.Padding(0);
            this.label_ColorSensor.Name = "label_ColorSensor";
            this.label_ColorSensor.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ColorSensor.Size = new System.Drawing.Size(47, 32);
            this.label_ColorSensor.TabIndex = 2;
            // The two leading spaces, together with the 47 px width, make the text wrap over two
            // lines inside the 32 px height.
            this.label_ColorSensor.Text = "  Color Sensor";
            this.label_ColorSensor.Visible = false;
            // 
            // label_FL_CP
            // 
            this.label_FL_CP.BackColor = System.Drawing.Color.Transparent;
            this.label_FL_CP.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FL_CP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            // This caption sits just below the row of line sensor indicators at y ≈ 312–314.
            this.label_FL_CP.Location = new System.Drawing.Point(78, 325);
            this.label_FL_CP.Margin = new System.Windows.Forms.Padding(0);
            this.label_FL_CP.Name = "label_FL_CP";
            this.label_FL_CP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_FL_CP.Size = new System.Drawing.Size(81, 19);
            this.label_FL_CP.TabIndex = 2;
            this.label_FL_CP.Text = "巡线传感器";
            // 
            // label_UL_Front
            // 
            this.label_UL_Front.BackColor = System.Drawing.Color.Transparent;
            this.label_UL_Front.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UL_Front.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.label_UL_Front.Location = new System.Drawing.Point(79, 288);
            this.label_UL_Front.Margin = new System.Windows.Forms.Padding(0);
            this.label_UL_Front.Name = "label_UL_Front";
            this.label_UL_Front.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            // The label is 109 px wide and starts at x = 79, so it reaches x = 188, to the right
            // of the distance value box above it.
            this.label_UL_Front.Size = new System.Drawing.Size(109, 19);
            this.label_UL_Front.TabIndex = 2;
            this.label_UL_Front.Text = "距离传感器";
            // 
            // pB_GameMode_CoSpace
            // 
            this.pB_GameMode_CoSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pB_GameMode_CoSpace.Location = new System.Drawing.Point(84, 167);
            this.pB_GameMode_CoSpace.Name = "pB_GameMode_CoSpace";
            this.pB_GameMode_CoSpace.Size = new System.Drawing.Size(62, 30);
            this.pB_GameMode_CoSpace.TabIndex = 45;
            this.pB_GameMode_CoSpace.TabStop = false;
            // Click selects this mode. The hover and leave events below are shared with the other
            // mode button.
            this.pB_GameMode_CoSpace.Click += new System.EventHandler(this.pB_GameMode_CoSpace_Click);
            // On leaving, the shared update handler redraws the mode buttons, which clears any
            // hover look. Because both buttons use this one handler, it must work out which button
            // was left from sender or from state.
            this.pB_GameMode_CoSpace.MouseLeave += new System.EventHandler(this.PB_GameMode_Update);
            // MouseHover fires only after the system hover delay, not when the pointer first
            // enters. A quick pass over the button therefore gets a MouseLeave with no hover
            // before it.
            this.pB_GameMode_CoSpace.MouseHover += new System.EventHandler(this.PB_GameMode_MouseHover);
            // 
            // pB_GameMode_Virtual
            // 
            this.pB_GameMode_Virtual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            // The two mode buttons sit 65 px apart on the same row (19 and 84), each 62 px wide,
            // leaving a 3 px gap between them.
            this.pB_GameMode_Virtual.Location = new System.Drawing.Point(19, 167);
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
            this.pB_Debug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pB_Debug.Location = new System.Drawing.Point(84, 99);
            this.pB_Debug.Name = "pB_Debug";
            this.pB_Debug.Size = new System.Drawing.Size(62, 24);
            this.pB_Debug.TabIndex = 45;
            this.pB_Debug.TabStop = false;
            // The debug, load, reset and help buttons each have a single click handler and no
            // hover handling.
            this.pB_Debug.Click += new System.EventHandler(this.pB_Debug_Click);
            // 
            // pB_Blue_Reset
            // 
            this.pB_Blue_Reset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            // Reset sits directly under Load: 101 + 25 = 126.
            this.pB_Blue_Reset.Location = new System.Drawing.Point(21, 126);
            this.pB_Blue_Reset.Name = "pB_Blue_Reset";
            this.pB_Blue_Reset.Size = new System.Drawing.Size(60, 25);
            this.pB_Blue_Reset.TabIndex = 45;
            this.pB_Blue_Reset.TabStop = false;
            this.pB_Blue_Reset.Click += new System.EventHandler(this.pB_Blue_Reset_Click);
            // 
            // pB_Blue_Load
            // 
            this.pB_Blue_Load.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pB_Blue_Load.Location = new System.Drawing.Point(21, 101);
            this.pB_Blue_Load.Name = "pB_Blue_Load";
            this.pB_Blue_Load.Size = new System.Drawing.Size(60, 25);
            this.pB_Blue_Load.TabIndex = 45;
            this.pB_Blue_Load.TabStop = false;
            this.pB_Blue_Load.Click += new System.EventHandler(this.pB_Blue_Load_Click);
            // 
            // pB_Help
            // 
            this.pB_Help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pB_Help.Location = new System.Drawing.Point(84, 126);
            this.pB_Help.Name = "pB_Help";
            this.pB_Help.Size = new System.Drawing.Size(60, 25);
            this.pB_Help.TabIndex = 45;
            this.pB_Help.TabStop = false;
            this.pB_Help.Click += new System.EventHandler(this.pB_Help_Click);
            // 
            // pB_AI
            // 
            this.pB_AI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_AI.Location = new System.Drawing.Point(147, 100);
            this.pB_AI.Name = "pB_AI";
            this.pB_AI.Size = new System.Drawing.Size(66, 47);
            this.pB_AI.TabIndex = 45;
            this.pB_AI.TabStop = false;
            // The tooltip text is shown as written here. The tooltip is owned by components and is
            // disposed with it.
            this.toolTip1.SetToolTip(this.pB_AI, "Open AI Development Panal");
            this.pB_AI.Click += new System.EventHandler(this.pB_AI_Click);
            // 
            // pB_GameStop
            // 
            this.pB_GameStop.BackColor = System.Drawing.Color.Gray;
            this.pB_GameStop.Location = new System.Drawing.Point(194, 172);
            this.pB_GameStop.Name = "pB_GameStop";
            this.pB_GameStop.Size = new System.Drawing.Size(22, 22);
            this.pB_GameStop.TabIndex = 45;
            this.pB_GameStop.TabStop = false;
            this.pB_GameStop.Click += new System.EventHandler(this.pB_GameStop_Click);
            // 
            // pB_No_UltraSonic
            // 
            this.pB_No_UltraSonic.BackgroundImage = global::CS.NorleFen.Properties.Resources.Non_UltraSonic;
            // A centred background keeps the image at its own size inside the 77 × 22 box.
            this.pB_No_UltraSonic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pB_No_UltraSonic.Location = new System.Drawing.Point(147, 248);
            this.pB_No_UltraSonic.Name = "pB_No_UltraSonic";
            this.pB_No_UltraSonic.Size = new System.Drawing.Size(77, 22);
            this.pB_No_UltraSonic.TabIndex = 41;
            this.pB_No_UltraSonic.TabStop = false;
            this.pB_No_UltraSonic.Visible = false;
            // 
            // pB_CP_LED
            // 
            this.pB_CP_LED.BackColor = System.Drawing.Color.Lime;
            this.pB_CP_LED.Location = new System.Drawing.Point(87, 544);
            this.pB_CP_LED.Name = "pB_CP_LED";
            this.pB_CP_LED.Size = new System.Drawing.Size(54, 10);
            this.pB_CP_LED.TabIndex = 26;
            this.pB_CP_LED.TabStop = false;
            // 
            // pb_IR_L2
            // 
            this.pb_IR_L2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // The line sensor indicators are 14 px squares spaced 22 px apart from left to right:
            // L3 at 50, L2 at 72, L1 at 94, R1 at 116, R2 at 138 and R3 at 160. M0 is only 20 px
            // further, at 180, and sits one pixel lower, like L2.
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
            // L3 sits at y = 314, one pixel below L1, L2's neighbours and the right-hand sensors
            // at 312.
            this.pb_IR_L3.Location = new System.Drawing.Point(50, 314);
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
            // This button starts with the zoom-out image. Its single click handler controls the
            // sensor area.
            this.pB_Sensor_Zoom.BackgroundImage = global::CS.NorleFen.Properties.Resources.zoom_out_hightlight;
            this.pB_Sensor_Zoom.Location = new System.Drawing.Point(3, 239);
            this.pB_Sensor_Zoom.Name = "pB_Sensor_Zoom";
            // The button is 18 px square, the same height as the robot caption next to it.
            this.pB_Sensor_Zoom.Size = new System.Drawing.Size(18, 18);
            this.pB_Sensor_Zoom.TabIndex = 39;
            this.pB_Sensor_Zoom.TabStop = false;
            this.pB_Sensor_Zoom.Click += new System.EventHandler(this.pB_Sensors_Click);
            // 
            // pB_Color
            // 
            this.pB_Color.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_Color.Location = new System.Drawing.Point(137, 468);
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
            // Pause and stop are 22 px squares at y = 172. Play is 26 px and raised to y = 153, so
            // it stands out between and above them.
            this.pB_GamePause.Location = new System.Drawing.Point(147, 172);
            this.pB_GamePause.Name = "pB_GamePause";
            this.pB_GamePause.Size = new System.Drawing.Size(22, 22);
            this.pB_GamePause.TabIndex = 45;
            this.pB_GamePause.TabStop = false;
            this.pB_GamePause.Click += new System.EventHandler(this.pB_GamePause_Click);
            // 
            // pB_GamePlay
            // 
            this.pB_GamePlay.BackColor = System.Drawing.Color.Gray;
            this.pB_GamePlay.Location = new System.Drawing.Point(169, 153);
            this.pB_GamePlay.Name = "pB_GamePlay";
            this.pB_GamePlay.Size = new System.Drawing.Size(26, 26);
            this.pB_GamePlay.TabIndex = 45;
            this.pB_GamePlay.TabStop = false;
            this.pB_GamePlay.Click += new System.EventHandler(this.pB_GamePlay_Click);
            // 
            // PB_Rob_VirtualBlue
            // 
            this.PB_Rob_VirtualBlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            // Both stretch settings are set, so both a background image and a foreground image
            // fill the 36 × 31 box.
            this.PB_Rob_VirtualBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_Rob_VirtualBlue.Location = new System.Drawing.Point(31, 58);
            this.PB_Rob_VirtualBlue.Name = "PB_Rob_VirtualBlue";
            this.PB_Rob_VirtualBlue.Size = new System.Drawing.Size(36, 31);
            this.PB_Rob_VirtualBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_Rob_VirtualBlue.TabIndex = 1;
            this.PB_Rob_VirtualBlue.TabStop = false;
            // The virtual and real robot buttons share the click, leave and hover handlers. Those
            // handlers must tell the two apart through sender.
            this.toolTip1.SetToolTip(this.PB_Rob_VirtualBlue, "Connect to Virtual Robot");
            this.PB_Rob_VirtualBlue.Click += new System.EventHandler(this.PB_Rob_Click);
            this.PB_Rob_VirtualBlue.MouseLeave += new System.EventHandler(this.PB_Rob_MouseLeave);
            this.PB_Rob_VirtualBlue.MouseHover += new System.EventHandler(this.PB_Rob_MouseHover);
            // 
            // PB_Rob_RealBlue
            // 
            this.PB_Rob_RealBlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.PB_Rob_RealBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // The real robot button sits one pixel lower than the virtual one (59 against 58).
            this.PB_Rob_RealBlue.Location = new System.Drawing.Point(162, 59);
            this.PB_Rob_RealBlue.Name = "PB_Rob_RealBlue";
            this.PB_Rob_RealBlue.Size = new System.Drawing.Size(36, 31);
            this.PB_Rob_RealBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_Rob_RealBlue.TabIndex = 1;
            this.PB_Rob_RealBlue.TabStop = false;
            this.toolTip1.SetToolTip(this.PB_Rob_RealBlue, "Connect to Real Robot");
            this.PB_Rob_RealBlue.Click += new System.EventHandler(this.PB_Rob_Click);
            this.PB_Rob_RealBlue.MouseLeave += new System.EventHandler(this.PB_Rob_MouseLeave);
            this.PB_Rob_RealBlue.MouseHover += new System.EventHandler(this.PB_Rob_MouseHover);
            // 
            // label_Field
            // 
            this.label_Field.BackColor = System.Drawing.Color.Transparent;
            this.label_Field.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Field.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            // The label spans x = 5 to 48 while the field combo starts at x = 39. The combos are
            // added to Controls first and so sit above the label, covering its right 9 px.
            this.label_Field.Location = new System.Drawing.Point(5, 210);
            this.label_Field.Margin = new System.Windows.Forms.Padding(0);
            this.label_Field.Name = "label_Field";
            this.label_Field.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Field.Size = new System.Drawing.Size(43, 22);
            this.label_Field.TabIndex = 2;
            this.label_Field.Text = "场地";
            // 
            // mCB_ResetPts
            // 
            this.mCB_ResetPts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(10)))), ((int)(((byte)(1)))));
            // With CausesValidation off, moving focus into this combo does not raise validation on
            // the control that had focus before.
            this.mCB_ResetPts.CausesValidation = false;
            // With OwnerDrawFixed, nothing is painted for the items unless mCB_ResetPts_DrawItem
            // draws them. That handler can be called with an index of −1 when nothing is selected.
            this.mCB_ResetPts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            // DropDownList allows picking only from Items, with no free typing, so the selection
            // is either a valid index or −1.
            this.mCB_ResetPts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCB_ResetPts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mCB_ResetPts.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mCB_ResetPts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(183)))), ((int)(((byte)(79)))));
            this.mCB_ResetPts.FormattingEnabled = true;
            // Only one item exists at design time and none is selected, so SelectedIndex is −1
            // until code sets it. Adding items does not raise SelectedIndexChanged.
            this.mCB_ResetPts.Items.AddRange(new object[] {
            "Reset Point 1"});
            this.mCB_ResetPts.Location = new System.Drawing.Point(14, 34);
            this.mCB_ResetPts.Name = "mCB_ResetPts";
            this.mCB_ResetPts.Size = new System.Drawing.Size(125, 23);
            this.mCB_ResetPts.TabIndex = 48;
            this.mCB_ResetPts.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mCB_ResetPts_DrawItem);
            this.mCB_ResetPts.SelectedIndexChanged += new System.EventHandler(this.mCB_ResetPts_SelectedIndexChanged);
            // KeyPreview is on for the form, so ControlForm_KeyDown sees each key before this
            // handler does.
            this.mCB_ResetPts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mCB_ResetPts_KeyDown);
            // 
            // comboBox_FieldView
            // 
            this.comboBox_FieldView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(10)))), ((int)(((byte)(1)))));
            this.comboBox_FieldView.CausesValidation = false;
            this.comboBox_FieldView.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_FieldView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FieldView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_FieldView.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_FieldView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(183)))), ((int)(((byte)(79)))));
            this.comboBox_FieldView.FormattingEnabled = true;
            // This combo and ComboBox_Taskes have exactly the same location and size. Only the one
            // on top in z-order can be seen and clicked where they overlap, so code that switches
            // between them has to change visibility or order.
            this.comboBox_FieldView.Location = new System.Drawing.Point(39, 210);
            this.comboBox_FieldView.Name = "comboBox_FieldView";
            this.comboBox_FieldView.Size = new System.Drawing.Size(174, 23);
            this.comboBox_FieldView.TabIndex = 47;
            // Owner-drawn, like the other combos, so the handler must paint the item text itself.
            this.comboBox_FieldView.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_FieldView_DrawItem);
            this.comboBox_FieldView.SelectedIndexChanged += new System.EventHandler(this.comboBox_FieldView_SelectedIndexChanged);
            this.comboBox_FieldView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_FieldView_KeyDown);
            // 
            // ComboBox_Taskes
            // 
            this.ComboBox_Taskes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(10)))), ((int)(((byte)(1)))));
            this.ComboBox_Taskes.CausesValidation = false;
            this.ComboBox_Taskes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBox_Taskes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Taskes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ComboBox_Taskes.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Unlike the other two combos, no ForeColor is set here, so this combo takes the
            // form's text colour.
            this.ComboBox_Taskes.FormattingEnabled = true;
            // Same spot as comboBox_FieldView. ComboBox_Taskes is added to Controls first and so
            // is on top when both are visible.
            this.ComboBox_Taskes.Location = new System.Drawing.Point(39, 210);
            this.ComboBox_Taskes.Name = "ComboBox_Taskes";
            this.ComboBox_Taskes.Size = new System.Drawing.Size(174, 23);
            this.ComboBox_Taskes.TabIndex = 49;
            this.ComboBox_Taskes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_Taskes_DrawItem);
            this.ComboBox_Taskes.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Taskes_SelectedIndexChanged);
            this.ComboBox_Taskes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Taskes_KeyDown);
            // 
            // label_ResetPt
            // 
            this.label_ResetPt.BackColor = System.Drawing.Color.Transparent;
            this.label_ResetPt.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ResetPt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(180)))), ((int)(((byte)(70)))));
            // Placed to the right of the reset point combo, which ends at 14 + 125 = 139.
            this.label_ResetPt.Location = new System.Drawing.Point(148, 9);
            this.label_ResetPt.Margin = new System.Windows.Forms.Padding(0);
            this.label_ResetPt.Name = "label_ResetPt";
            this.label_ResetPt.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ResetPt.Size = new System.Drawing.Size(76, 23);
            this.label_ResetPt.TabIndex = 42;
            this.label_ResetPt.Text = "Reset Points";
            // 
            // pb_IR_M0
            // 
            this.pb_IR_M0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // M0 sits on the same row and at the same size as the other line sensor indicators,
            // and also starts hidden.
            this.pb_IR_M0.Location = new System.Drawing.Point(180, 313);
            this.pb_IR_M0.Name = "pb_IR_M0";
            this.pb_IR_M0.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_M0.TabIndex = 8;
            this.pb_IR_M0.TabStop = false;
            this.pb_IR_M0.Visible = false;
            // 
            // ControlForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            // The whole panel look comes from this one resource image. The controls above are
            // placed over specific spots in it.
            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Control_Panel__Final_;
            // ImageLayout.None draws the image once at its native size from the top-left corner,
            // with no tiling or stretching.
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            // 226 × 594 is the client area the control positions are laid out for. The lowest
            // control, the LED strip, ends at 544 + 10 = 554.
            this.ClientSize = new System.Drawing.Size(226, 594);
            // The order of Controls.Add sets the z-order: controls added earlier are drawn above
            // those added later. The combos are added first so they cover the labels they overlap.
            this.Controls.Add(this.mCB_ResetPts);
            this.Controls.Add(this.ComboBox_Taskes);
            this.Controls.Add(this.comboBox_FieldView);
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
            // Double buffering paints the form off screen first, which avoids flicker from
            // ControlForm_Paint when the image redraws.
            this.DoubleBuffered = true;
            // This form font is inherited only by controls that do not set their own font. Most
            // controls here set one.
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The border is fixed, so the user cannot resize the window. That keeps the pixel
            // layout above from being distorted.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // KeyPreview sends key events to ControlForm_KeyDown and ControlForm_KeyUp before the
            // focused control gets them. For the combos, the form handler runs first and can mark
            // the key as handled so the combo never sees it.
            this.KeyPreview = true;
            // Maximising is disabled, which matches the fixed-size layout.
            this.MaximizeBox = false;
            this.Name = "ControlForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            // With Manual, the window opens at its Location property. Nothing sets Location in
            // this method, so the opening position has to be set elsewhere.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "控制板 ";
            // TopMost keeps the panel above other, non-topmost windows, so it stays reachable
            // while another window has focus.
            this.TopMost = true;
            // ControlForm_FormClosing runs before the window closes and can cancel the close.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControlForm_FormClosing);
            // Load runs once, before the first display. By then the timer above may already be
            // enabled.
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
            // Passing false skips an immediate layout here. PerformLayout on the next line then
            // runs a single pass, after every control has been added and initialised.
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

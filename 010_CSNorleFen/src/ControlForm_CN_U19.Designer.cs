using System;
using System.Drawing;
using System.Windows.Forms;

namespace CS.NorleFen
{
    public partial class ControlForm : Form
    {
        /// <summary>
        /// Builds the whole panel: it creates every control, places each at fixed pixel
        /// coordinates, and wires all events. Every field is assigned a new instance here, so
        /// running this twice would put a second copy of each control on the form.
        /// </summary>
        private void InitializeComponent_CN_U19()
        {
            // The timer and the tooltip are created on this container, so disposing the container
            // disposes them too. Any new component that must be released along with them belongs
            // on it as well.
            this.components = new System.ComponentModel.Container();
            this.MyUpdate = new System.Windows.Forms.Timer(this.components);
            this.label_Robot = new System.Windows.Forms.Label();
            this.pB_No_UltraSonic = new System.Windows.Forms.PictureBox();
            this.tB_UL_Front = new System.Windows.Forms.TextBox();
            this.pB_CP_LED = new System.Windows.Forms.PictureBox();
            this.pb_IR_L2 = new System.Windows.Forms.PictureBox();
            this.pb_IR_L3 = new System.Windows.Forms.PictureBox();
            this.pb_IR_L1 = new System.Windows.Forms.PictureBox();
            this.pb_IR_R1 = new System.Windows.Forms.PictureBox();
            this.pb_IR_R2 = new System.Windows.Forms.PictureBox();
            this.pB_Sensor_Zoom = new System.Windows.Forms.PictureBox();
            this.pB_Color = new System.Windows.Forms.PictureBox();
            this.tB_C_R = new System.Windows.Forms.TextBox();
            this.tB_Rotation = new System.Windows.Forms.TextBox();
            this.tB_Tilt = new System.Windows.Forms.TextBox();
            this.tB_Time = new System.Windows.Forms.TextBox();
            this.tB_Wheel_Left = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_Wheel_Right = new System.Windows.Forms.TextBox();
            this.pb_IR_R3 = new System.Windows.Forms.PictureBox();
            this.pB_GamePause = new System.Windows.Forms.PictureBox();
            this.pB_GamePlay = new System.Windows.Forms.PictureBox();
            this.pB_Debug = new System.Windows.Forms.PictureBox();
            this.pB_Blue_Reset = new System.Windows.Forms.PictureBox();
            this.pB_Blue_Load = new System.Windows.Forms.PictureBox();
            this.pB_Help = new System.Windows.Forms.PictureBox();
            this.pB_AI = new System.Windows.Forms.PictureBox();
            this.pB_GameStop = new System.Windows.Forms.PictureBox();
            this.PB_Rob_VirtualBlue = new System.Windows.Forms.PictureBox();
            this.PB_Rob_RealBlue = new System.Windows.Forms.PictureBox();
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
            this.label_ResetPt = new System.Windows.Forms.Label();
            this.pb_IR_M0 = new System.Windows.Forms.PictureBox();
            this.label_Field = new System.Windows.Forms.Label();
            // This tooltip is created on components, like the timer. The one instance serves pB_AI
            // and both robot buttons.
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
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
            // Layout stays suspended until ResumeLayout at the end, so the many Location and Size
            // settings below do not each trigger a layout pass.
            this.SuspendLayout();
            // 
            // MyUpdate
            this.MyUpdate.Enabled = true;
            // At 32 ms the timer asks for about 31 ticks a second (1000 / 32 = 31.25). A Windows
            // Forms timer raises Tick on the UI thread and does not queue late ticks to catch up.
            // If MyUpdate_Tick runs longer than 32 ms, the rate just drops, and clicks, painting
            // and keys wait behind it.
            this.MyUpdate.Interval = 32;
            // Enabled is set just above, before this handler is attached, and no tick can slip in
            // between because ticks arrive through the message loop, which is not pumping while
            // this method runs. Once the thread does pump messages, ticks can start, and that may
            // be before the form's Load event. MyUpdate_Tick therefore cannot count on anything
            // ControlForm_Load sets up.
            this.MyUpdate.Tick += new System.EventHandler(this.MyUpdate_Tick);
            // 
            // label_Robot
            // 
            this.label_Robot.BackColor = System.Drawing.Color.Transparent;
            // A Font built without a GraphicsUnit uses points, the same unit the other fonts name
            // explicitly.
            this.label_Robot.Font = new System.Drawing.Font("Segoe UI Black", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.label_Robot.ForeColor = System.Drawing.Color.FromArgb(255, 190, 30);
            this.label_Robot.Location = new System.Drawing.Point(23, 242);
            this.label_Robot.Name = "label_Robot";
            this.label_Robot.Size = new System.Drawing.Size(102, 18);
            this.label_Robot.TabIndex = 40;
            this.label_Robot.Text = "机器人";
            // 
            // pB_No_UltraSonic
            this.pB_No_UltraSonic.BackgroundImage = global::CS.NorleFen.Properties.Resources.Non_UltraSonic;
            this.pB_No_UltraSonic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pB_No_UltraSonic.Location = new System.Drawing.Point(159, 253);
            this.pB_No_UltraSonic.Name = "pB_No_UltraSonic";
            this.pB_No_UltraSonic.Size = new System.Drawing.Size(77, 22);
            this.pB_No_UltraSonic.TabIndex = 41;
            this.pB_No_UltraSonic.TabStop = false;
            // Every sensor readout starts hidden, and nothing in this method makes one visible.
            // Each appears only once its Visible is set to true at run time.
            this.pB_No_UltraSonic.Visible = false;
            // 
            // tB_UL_Front
            this.tB_UL_Front.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tB_UL_Front.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_UL_Front.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_UL_Front.ForeColor = System.Drawing.Color.Teal;
            this.tB_UL_Front.Location = new System.Drawing.Point(95, 275);
            this.tB_UL_Front.Margin = new System.Windows.Forms.Padding(0);
            this.tB_UL_Front.Name = "tB_UL_Front";
            this.tB_UL_Front.Size = new System.Drawing.Size(35, 15);
            // Many boxes share TabIndex 25, and others share 2, 8 or 45. Where indexes tie, Tab
            // moves in Controls.Add order, and hidden controls are skipped.
            this.tB_UL_Front.TabIndex = 25;
            this.tB_UL_Front.Text = "888";
            this.tB_UL_Front.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_UL_Front.Visible = false;
            // 
            // pB_CP_LED
            this.pB_CP_LED.BackColor = System.Drawing.Color.Lime;
            this.pB_CP_LED.Location = new System.Drawing.Point(87, 545);
            this.pB_CP_LED.Name = "pB_CP_LED";
            this.pB_CP_LED.Size = new System.Drawing.Size(54, 10);
            this.pB_CP_LED.TabIndex = 26;
            this.pB_CP_LED.TabStop = false;
            // 
            // pb_IR_L2
            this.pb_IR_L2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // The line-sensor boxes form a row at a 22 px step (14 px box plus 8 px gap): L3 at x
            // = 50, L2 at 72, L1 at 94, R1 at 116, R2 at 138 and R3 at 160.
            this.pb_IR_L2.Location = new System.Drawing.Point(72, 313);
            this.pb_IR_L2.Name = "pb_IR_L2";
            this.pb_IR_L2.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_L2.TabIndex = 8;
            this.pb_IR_L2.TabStop = false;
            this.pb_IR_L2.Visible = false;
            // 
            // pb_IR_L3
            this.pb_IR_L3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_L3.Location = new System.Drawing.Point(50, 313);
            this.pb_IR_L3.Name = "pb_IR_L3";
            this.pb_IR_L3.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_L3.TabIndex = 8;
            this.pb_IR_L3.TabStop = false;
            this.pb_IR_L3.Visible = false;
            // 
            // pb_IR_L1
            this.pb_IR_L1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_L1.Location = new System.Drawing.Point(94, 312);
            this.pb_IR_L1.Name = "pb_IR_L1";
            this.pb_IR_L1.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_L1.TabIndex = 8;
            this.pb_IR_L1.TabStop = false;
            this.pb_IR_L1.Visible = false;
            // 
            // pb_IR_R1
            this.pb_IR_R1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_R1.Location = new System.Drawing.Point(116, 312);
            this.pb_IR_R1.Name = "pb_IR_R1";
            this.pb_IR_R1.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_R1.TabIndex = 8;
            this.pb_IR_R1.TabStop = false;
            this.pb_IR_R1.Visible = false;
            // 
            // pb_IR_R2
            this.pb_IR_R2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_R2.Location = new System.Drawing.Point(138, 312);
            this.pb_IR_R2.Name = "pb_IR_R2";
            this.pb_IR_R2.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_R2.TabIndex = 8;
            this.pb_IR_R2.TabStop = false;
            this.pb_IR_R2.Visible = false;
            // 
            // pB_Sensor_Zoom
            this.pB_Sensor_Zoom.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.pB_Sensor_Zoom.BackgroundImage = global::CS.NorleFen.Properties.Resources.zoom_out_hightlight;
            this.pB_Sensor_Zoom.Location = new System.Drawing.Point(3, 240);
            this.pB_Sensor_Zoom.Name = "pB_Sensor_Zoom";
            this.pB_Sensor_Zoom.Size = new System.Drawing.Size(18, 18);
            this.pB_Sensor_Zoom.TabIndex = 39;
            this.pB_Sensor_Zoom.TabStop = false;
            this.pB_Sensor_Zoom.Click += new System.EventHandler(this.pB_Sensors_Click);
            // 
            // pB_Color
            this.pB_Color.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // This 25 px swatch sits at x = 136, just right of the R, G and B boxes (x = 100 to
            // 132). It spans y = 365 to 390, level with the green box.
            this.pB_Color.Location = new System.Drawing.Point(136, 365);
            this.pB_Color.Name = "pB_Color";
            this.pB_Color.Size = new System.Drawing.Size(25, 25);
            this.pB_Color.TabIndex = 8;
            this.pB_Color.TabStop = false;
            this.pB_Color.Visible = false;
            // 
            // tB_C_R
            this.tB_C_R.BackColor = System.Drawing.Color.Black;
            this.tB_C_R.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_C_R.ForeColor = System.Drawing.Color.Red;
            // The colour readouts stack at x = 100, each 14 px high: red at y = 354, green at 369
            // and blue at 385. Each one's ForeColor matches its channel.
            this.tB_C_R.Location = new System.Drawing.Point(100, 354);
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
            this.tB_Rotation.BackColor = System.Drawing.Color.Black;
            this.tB_Rotation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Rotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Rotation.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.tB_Rotation.Location = new System.Drawing.Point(114, 444);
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
            this.tB_Tilt.BackColor = System.Drawing.Color.Black;
            this.tB_Tilt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Tilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Tilt.ForeColor = System.Drawing.Color.MediumTurquoise;
            // tB_Tilt (y = 427) lines up with label_Tilt, captioned "旋转 X". tB_Rotation (y = 444)
            // lines up with label_Rotation, captioned "旋转 Z".
            this.tB_Tilt.Location = new System.Drawing.Point(114, 427);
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
            this.tB_Time.BackColor = System.Drawing.Color.Black;
            this.tB_Time.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Time.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.tB_Time.Location = new System.Drawing.Point(113, 484);
            this.tB_Time.Margin = new System.Windows.Forms.Padding(0);
            this.tB_Time.Name = "tB_Time";
            this.tB_Time.ReadOnly = true;
            this.tB_Time.Size = new System.Drawing.Size(33, 14);
            this.tB_Time.TabIndex = 25;
            this.tB_Time.Text = "999";
            this.tB_Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_Time.Visible = false;
            // 
            // tB_Wheel_Left
            this.tB_Wheel_Left.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.tB_Wheel_Left.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_Wheel_Left.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_Wheel_Left.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.tB_Wheel_Left.Location = new System.Drawing.Point(6, 493);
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
            this.label5.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(255, 207, 45);
            // No Text is set here, so label5 shows only its transparent backdrop until text is
            // assigned.
            this.label5.Location = new System.Drawing.Point(5, 506);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label5.Size = new System.Drawing.Size(48, 34);
            this.label5.TabIndex = 42;
            // 
            // tb_Wheel_Right
            this.tb_Wheel_Right.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.tb_Wheel_Right.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_Wheel_Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Wheel_Right.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.tb_Wheel_Right.Location = new System.Drawing.Point(185, 492);
            this.tb_Wheel_Right.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Wheel_Right.Name = "tb_Wheel_Right";
            this.tb_Wheel_Right.ReadOnly = true;
            this.tb_Wheel_Right.Size = new System.Drawing.Size(32, 14);
            this.tb_Wheel_Right.TabIndex = 7;
            this.tb_Wheel_Right.Text = "88";
            this.tb_Wheel_Right.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_Wheel_Right.Visible = false;
            // 
            // pb_IR_R3
            this.pb_IR_R3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_R3.Location = new System.Drawing.Point(160, 312);
            this.pb_IR_R3.Name = "pb_IR_R3";
            this.pb_IR_R3.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_R3.TabIndex = 8;
            this.pb_IR_R3.TabStop = false;
            this.pb_IR_R3.Visible = false;
            // 
            // pB_GamePause
            this.pB_GamePause.BackColor = System.Drawing.Color.Gray;
            this.pB_GamePause.Location = new System.Drawing.Point(146, 172);
            this.pB_GamePause.Name = "pB_GamePause";
            this.pB_GamePause.Size = new System.Drawing.Size(23, 23);
            this.pB_GamePause.TabIndex = 45;
            this.pB_GamePause.TabStop = false;
            this.pB_GamePause.Click += new System.EventHandler(this.pB_GamePause_Click);
            // 
            // pB_GamePlay
            this.pB_GamePlay.BackColor = System.Drawing.Color.Gray;
            // Play spans x = 168 to 194 and y = 153 to 179. Pause ends at x = 169 and Stop starts
            // at x = 193, so each shares one pixel column with Play, at y = 172 to 179 and y = 174
            // to 179. Stop and Pause are added before Play, so they take clicks in those pixels.
            this.pB_GamePlay.Location = new System.Drawing.Point(168, 153);
            this.pB_GamePlay.Name = "pB_GamePlay";
            this.pB_GamePlay.Size = new System.Drawing.Size(26, 26);
            this.pB_GamePlay.TabIndex = 45;
            this.pB_GamePlay.TabStop = false;
            this.pB_GamePlay.Click += new System.EventHandler(this.pB_GamePlay_Click);
            // 
            // pB_Debug
            this.pB_Debug.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.pB_Debug.Location = new System.Drawing.Point(84, 99);
            this.pB_Debug.Name = "pB_Debug";
            this.pB_Debug.Size = new System.Drawing.Size(62, 24);
            this.pB_Debug.TabIndex = 45;
            this.pB_Debug.TabStop = false;
            this.pB_Debug.Click += new System.EventHandler(this.pB_Debug_Click);
            // 
            // pB_Blue_Reset
            this.pB_Blue_Reset.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.pB_Blue_Reset.Location = new System.Drawing.Point(20, 125);
            this.pB_Blue_Reset.Name = "pB_Blue_Reset";
            this.pB_Blue_Reset.Size = new System.Drawing.Size(62, 24);
            this.pB_Blue_Reset.TabIndex = 45;
            this.pB_Blue_Reset.TabStop = false;
            this.pB_Blue_Reset.Click += new System.EventHandler(this.pB_Blue_Reset_Click);
            // 
            // pB_Blue_Load
            this.pB_Blue_Load.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.pB_Blue_Load.Location = new System.Drawing.Point(20, 99);
            this.pB_Blue_Load.Name = "pB_Blue_Load";
            this.pB_Blue_Load.Size = new System.Drawing.Size(62, 24);
            this.pB_Blue_Load.TabIndex = 45;
            this.pB_Blue_Load.TabStop = false;
            this.pB_Blue_Load.Click += new System.EventHandler(this.pB_Blue_Load_Click);
            // 
            // pB_Help
            this.pB_Help.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.pB_Help.Location = new System.Drawing.Point(83, 126);
            this.pB_Help.Name = "pB_Help";
            this.pB_Help.Size = new System.Drawing.Size(62, 24);
            this.pB_Help.TabIndex = 45;
            this.pB_Help.TabStop = false;
            this.pB_Help.Click += new System.EventHandler(this.pB_Help_Click);
            // 
            // pB_AI
            this.pB_AI.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.pB_AI.Location = new System.Drawing.Point(147, 100);
            this.pB_AI.Name = "pB_AI";
            this.pB_AI.Size = new System.Drawing.Size(66, 49);
            this.pB_AI.TabIndex = 45;
            this.pB_AI.TabStop = false;
            this.pB_AI.Click += new System.EventHandler(this.pB_AI_Click);
            this.toolTip1.SetToolTip(this.pB_AI, "Open AI Development Panal");
            // 
            // pB_GameStop
            this.pB_GameStop.BackColor = System.Drawing.Color.Gray;
            this.pB_GameStop.Location = new System.Drawing.Point(193, 174);
            this.pB_GameStop.Name = "pB_GameStop";
            this.pB_GameStop.Size = new System.Drawing.Size(22, 22);
            this.pB_GameStop.TabIndex = 45;
            this.pB_GameStop.TabStop = false;
            this.pB_GameStop.Click += new System.EventHandler(this.pB_GameStop_Click);
            // 
            // tB_State
            this.tB_State.BackColor = System.Drawing.Color.Black;
            this.tB_State.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_State.ForeColor = System.Drawing.Color.MediumTurquoise;
            this.tB_State.Location = new System.Drawing.Point(4, 293);
            this.tB_State.Margin = new System.Windows.Forms.Padding(0);
            this.tB_State.Name = "tB_State";
            this.tB_State.ReadOnly = true;
            this.tB_State.Size = new System.Drawing.Size(32, 14);
            this.tB_State.TabIndex = 25;
            this.tB_State.Text = "888";
            this.tB_State.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tB_State.Visible = false;
            // 
            // PB_Rob_VirtualBlue
            this.PB_Rob_VirtualBlue.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.PB_Rob_VirtualBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_Rob_VirtualBlue.Location = new System.Drawing.Point(30, 59);
            this.PB_Rob_VirtualBlue.Name = "PB_Rob_VirtualBlue";
            this.PB_Rob_VirtualBlue.Size = new System.Drawing.Size(36, 31);
            this.PB_Rob_VirtualBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_Rob_VirtualBlue.TabIndex = 1;
            this.PB_Rob_VirtualBlue.TabStop = false;
            // Both robot buttons share PB_Rob_Click, PB_Rob_MouseLeave and PB_Rob_MouseHover.
            // Those handlers must tell the buttons apart by sender, and a new robot button wired
            // to them has to be recognised there too.
            this.PB_Rob_VirtualBlue.Click += new System.EventHandler(this.PB_Rob_Click);
            this.PB_Rob_VirtualBlue.MouseLeave += new System.EventHandler(this.PB_Rob_MouseLeave);
            // MouseHover fires only after the pointer has rested on the control for the system
            // hover time, and at most once per entry. A quick pass can raise MouseLeave with no
            // MouseHover before it, so the leave handler must cope with that.
            this.PB_Rob_VirtualBlue.MouseHover += new System.EventHandler(this.PB_Rob_MouseHover);
            this.toolTip1.SetToolTip(this.PB_Rob_VirtualBlue, "Connect to Virtual Robot");
            // 
            // PB_Rob_RealBlue
            this.PB_Rob_RealBlue.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.PB_Rob_RealBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_Rob_RealBlue.Location = new System.Drawing.Point(163, 59);
            this.PB_Rob_RealBlue.Name = "PB_Rob_RealBlue";
            this.PB_Rob_RealBlue.Size = new System.Drawing.Size(36, 31);
            this.PB_Rob_RealBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_Rob_RealBlue.TabIndex = 1;
            this.PB_Rob_RealBlue.TabStop = false;
            this.PB_Rob_RealBlue.Click += new System.EventHandler(this.PB_Rob_Click);
            this.PB_Rob_RealBlue.MouseLeave += new System.EventHandler(this.PB_Rob_MouseLeave);
            this.PB_Rob_RealBlue.MouseHover += new System.EventHandler(this.PB_Rob_MouseHover);
            this.toolTip1.SetToolTip(this.PB_Rob_RealBlue, "Connect to Real Robot");
            // 
            // tB_C_B
            this.tB_C_B.BackColor = System.Drawing.Color.Black;
            this.tB_C_B.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_C_B.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tB_C_B.Location = new System.Drawing.Point(100, 385);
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
            this.tB_C_G.BackColor = System.Drawing.Color.Black;
            this.tB_C_G.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_C_G.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tB_C_G.ForeColor = System.Drawing.Color.Lime;
            this.tB_C_G.Location = new System.Drawing.Point(100, 369);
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
            this.label_Time.BackColor = System.Drawing.Color.Transparent;
            this.label_Time.Font = new System.Drawing.Font("Microsoft YaHei", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Time.ForeColor = System.Drawing.Color.FromArgb(210, 220, 240);
            this.label_Time.Location = new System.Drawing.Point(81, 481);
            this.label_Time.Margin = new System.Windows.Forms.Padding(0);
            this.label_Time.Name = "label_Time";
            this.label_Time.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Time.Size = new System.Drawing.Size(43, 22);
            this.label_Time.TabIndex = 2;
            this.label_Time.Text = "时间";
            // 
            // label_Rotation
            this.label_Rotation.BackColor = System.Drawing.Color.Transparent;
            this.label_Rotation.Font = new System.Drawing.Font("Microsoft YaHei", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Rotation.ForeColor = System.Drawing.Color.FromArgb(210, 220, 240);
            this.label_Rotation.Location = new System.Drawing.Point(71, 441);
            this.label_Rotation.Margin = new System.Windows.Forms.Padding(0);
            this.label_Rotation.Name = "label_Rotation";
            this.label_Rotation.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Rotation.Size = new System.Drawing.Size(59, 17);
            this.label_Rotation.TabIndex = 2;
            this.label_Rotation.Text = "旋转 Z";
            // 
            // label_State
            this.label_State.BackColor = System.Drawing.Color.Transparent;
            this.label_State.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_State.ForeColor = System.Drawing.Color.White;
            this.label_State.Location = new System.Drawing.Point(6, 275);
            this.label_State.Margin = new System.Windows.Forms.Padding(0);
            this.label_State.Name = "label_State";
            this.label_State.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_State.Size = new System.Drawing.Size(34, 16);
            this.label_State.TabIndex = 2;
            this.label_State.Text = "状态";
            // 
            // label_Tilt
            this.label_Tilt.BackColor = System.Drawing.Color.Transparent;
            this.label_Tilt.Font = new System.Drawing.Font("Microsoft YaHei", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Tilt.ForeColor = System.Drawing.Color.FromArgb(210, 220, 240);
            this.label_Tilt.Location = new System.Drawing.Point(71, 425);
            this.label_Tilt.Margin = new System.Windows.Forms.Padding(0);
            this.label_Tilt.Name = "label_Tilt";
            this.label_Tilt.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Tilt.Size = new System.Drawing.Size(60, 16);
            this.label_Tilt.TabIndex = 2;
            this.label_Tilt.Text = "旋转 X";
            // 
            // label_ColorSensor
            this.label_ColorSensor.BackColor = System.Drawing.Color.Transparent;
            this.label_ColorSensor.Font = new System.Drawing.Font("Microsoft YaHei", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ColorSensor.ForeColor = System.Drawing.Color.FromArgb(210, 220, 240);
            this.label_ColorSensor.Location = new System.Drawing.Point(59, 358);
            this.label_ColorSensor.Margin = new System.Windows.Forms.Padding(0);
            this.label_ColorSensor.Name = "label_ColorSensor";
            this.label_ColorSensor.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ColorSensor.Size = new System.Drawing.Size(47, 38);
            this.label_ColorSensor.TabIndex = 2;
            // The line break splits the caption over two lines. The two leading spaces push the
            // two-character first line toward the middle of the three-character second line. The
            // 38 px height holds both lines plus the 3 px top padding.
            this.label_ColorSensor.Text = "  颜色\r\n传感器";
            // 
            // label_FL_CP
            this.label_FL_CP.BackColor = System.Drawing.Color.Transparent;
            this.label_FL_CP.Font = new System.Drawing.Font("Microsoft YaHei", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FL_CP.ForeColor = System.Drawing.Color.FromArgb(210, 220, 240);
            this.label_FL_CP.Location = new System.Drawing.Point(79, 325);
            this.label_FL_CP.Margin = new System.Windows.Forms.Padding(0);
            this.label_FL_CP.Name = "label_FL_CP";
            this.label_FL_CP.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_FL_CP.Size = new System.Drawing.Size(126, 19);
            this.label_FL_CP.TabIndex = 2;
            this.label_FL_CP.Text = "巡线传感器";
            // 
            // label_UL_Front
            this.label_UL_Front.BackColor = System.Drawing.Color.Transparent;
            this.label_UL_Front.Font = new System.Drawing.Font("Microsoft YaHei", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UL_Front.ForeColor = System.Drawing.Color.FromArgb(210, 220, 240);
            this.label_UL_Front.Location = new System.Drawing.Point(80, 288);
            this.label_UL_Front.Margin = new System.Windows.Forms.Padding(0);
            this.label_UL_Front.Name = "label_UL_Front";
            this.label_UL_Front.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_UL_Front.Size = new System.Drawing.Size(109, 19);
            this.label_UL_Front.TabIndex = 2;
            this.label_UL_Front.Text = "距离传感器";
            // 
            // pB_GameMode_CoSpace
            this.pB_GameMode_CoSpace.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            // The Virtual button spans x = 19 to 81 and this one starts at 81, so the two mode
            // buttons abut with no gap.
            this.pB_GameMode_CoSpace.Location = new System.Drawing.Point(81, 165);
            this.pB_GameMode_CoSpace.Name = "pB_GameMode_CoSpace";
            this.pB_GameMode_CoSpace.Size = new System.Drawing.Size(62, 30);
            this.pB_GameMode_CoSpace.TabIndex = 45;
            this.pB_GameMode_CoSpace.TabStop = false;
            this.pB_GameMode_CoSpace.Click += new System.EventHandler(this.pB_GameMode_CoSpace_Click);
            // Each mode button keeps its own Click handler but shares PB_GameMode_Update and
            // PB_GameMode_MouseHover with the other mode button. The same hover and leave rules as
            // the robot buttons apply: work from sender, and expect leave without hover.
            this.pB_GameMode_CoSpace.MouseLeave += new System.EventHandler(this.PB_GameMode_Update);
            this.pB_GameMode_CoSpace.MouseHover += new System.EventHandler(this.PB_GameMode_MouseHover);
            // 
            // pB_GameMode_Virtual
            this.pB_GameMode_Virtual.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.pB_GameMode_Virtual.Location = new System.Drawing.Point(19, 165);
            this.pB_GameMode_Virtual.Name = "pB_GameMode_Virtual";
            this.pB_GameMode_Virtual.Size = new System.Drawing.Size(62, 30);
            this.pB_GameMode_Virtual.TabIndex = 45;
            this.pB_GameMode_Virtual.TabStop = false;
            this.pB_GameMode_Virtual.Click += new System.EventHandler(this.pB_GameMode_Virtual_Click);
            this.pB_GameMode_Virtual.MouseLeave += new System.EventHandler(this.PB_GameMode_Update);
            this.pB_GameMode_Virtual.MouseHover += new System.EventHandler(this.PB_GameMode_MouseHover);
            // 
            // label_ResetPt
            this.label_ResetPt.BackColor = System.Drawing.Color.Transparent;
            this.label_ResetPt.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ResetPt.ForeColor = System.Drawing.Color.FromArgb(255, 190, 30);
            // The label spans x = 46 to 97 and y = 6 to 38. mCB_ResetPts spans x = 63 to 164 and y
            // = 12 to 35, and it is added before the label, so it is drawn over the label from x =
            // 63 to 97. Only the leftmost 17 px of the label stay uncovered.
            this.label_ResetPt.Location = new System.Drawing.Point(46, 6);
            this.label_ResetPt.Margin = new System.Windows.Forms.Padding(0);
            this.label_ResetPt.Name = "label_ResetPt";
            this.label_ResetPt.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_ResetPt.Size = new System.Drawing.Size(51, 32);
            this.label_ResetPt.TabIndex = 42;
            this.label_ResetPt.Text = "Reset Points";
            // 
            // pb_IR_M0
            this.pb_IR_M0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_IR_M0.Location = new System.Drawing.Point(180, 313);
            this.pb_IR_M0.Name = "pb_IR_M0";
            this.pb_IR_M0.Size = new System.Drawing.Size(14, 14);
            this.pb_IR_M0.TabIndex = 8;
            this.pb_IR_M0.TabStop = false;
            this.pb_IR_M0.Visible = false;
            // 
            // label_Field
            this.label_Field.BackColor = System.Drawing.Color.Transparent;
            this.label_Field.Font = new System.Drawing.Font("Microsoft YaHei", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Field.ForeColor = System.Drawing.Color.FromArgb(210, 220, 240);
            // label_Field spans x = 5 to 48. The two combo boxes start at x = 39 and 40 and are
            // added earlier, so they are drawn over the label's right 9 px.
            this.label_Field.Location = new System.Drawing.Point(5, 214);
            this.label_Field.Margin = new System.Windows.Forms.Padding(0);
            this.label_Field.Name = "label_Field";
            this.label_Field.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Field.Size = new System.Drawing.Size(43, 22);
            this.label_Field.TabIndex = 2;
            this.label_Field.Text = "场地";
            // 
            // comboBox_FieldView
            this.comboBox_FieldView.BackColor = System.Drawing.Color.FromArgb(12, 28, 37);
            // With CausesValidation false, moving focus into this box does not raise Validating on
            // the control that loses focus.
            this.comboBox_FieldView.CausesValidation = false;
            // With OwnerDrawFixed, items appear only as comboBox_FieldView_DrawItem paints them.
            // An index the handler draws nothing for shows blank, and all items share one height.
            // The same holds for the other two selectors and their handlers.
            this.comboBox_FieldView.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            // DropDownList accepts no typed text, so the selection is always one of the items, or
            // none (SelectedIndex -1).
            this.comboBox_FieldView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FieldView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_FieldView.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_FieldView.FormattingEnabled = true;
            this.comboBox_FieldView.Location = new System.Drawing.Point(39, 214);
            this.comboBox_FieldView.Name = "comboBox_FieldView";
            this.comboBox_FieldView.Size = new System.Drawing.Size(174, 23);
            this.comboBox_FieldView.TabIndex = 47;
            this.comboBox_FieldView.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_FieldView_DrawItem);
            this.comboBox_FieldView.SelectedIndexChanged += new System.EventHandler(this.comboBox_FieldView_SelectedIndexChanged);
            this.comboBox_FieldView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_FieldView_KeyDown);
            // 
            // ComboBox_Taskes
            this.ComboBox_Taskes.BackColor = System.Drawing.Color.FromArgb(12, 28, 37);
            this.ComboBox_Taskes.CausesValidation = false;
            this.ComboBox_Taskes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBox_Taskes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Taskes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ComboBox_Taskes.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBox_Taskes.FormattingEnabled = true;
            // This box and comboBox_FieldView are both 174 x 23 at y = 214, one pixel apart (x =
            // 40 and 39), so each covers the other almost completely. Neither is hidden here.
            // ComboBox_Taskes is added first, so it is the one in front. Showing
            // comboBox_FieldView needs ComboBox_Taskes hidden or comboBox_FieldView brought
            // forward.
            this.ComboBox_Taskes.Location = new System.Drawing.Point(40, 214);
            this.ComboBox_Taskes.Name = "ComboBox_Taskes";
            this.ComboBox_Taskes.Size = new System.Drawing.Size(174, 23);
            this.ComboBox_Taskes.TabIndex = 49;
            this.ComboBox_Taskes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_Taskes_DrawItem);
            this.ComboBox_Taskes.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Taskes_SelectedIndexChanged);
            this.ComboBox_Taskes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Taskes_KeyDown);
            // 
            // mCB_ResetPts
            this.mCB_ResetPts.BackColor = System.Drawing.Color.FromArgb(12, 28, 37);
            this.mCB_ResetPts.CausesValidation = false;
            this.mCB_ResetPts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCB_ResetPts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCB_ResetPts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mCB_ResetPts.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Only this combo box sets ForeColor. The other two keep the default, which affects
            // their items only if their DrawItem handlers read ForeColor.
            this.mCB_ResetPts.ForeColor = System.Drawing.Color.FromArgb(252, 183, 79);
            this.mCB_ResetPts.FormattingEnabled = true;
            this.mCB_ResetPts.Location = new System.Drawing.Point(63, 12);
            this.mCB_ResetPts.Name = "mCB_ResetPts";
            this.mCB_ResetPts.Size = new System.Drawing.Size(101, 23);
            this.mCB_ResetPts.TabIndex = 48;
            this.mCB_ResetPts.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mCB_ResetPts_DrawItem);
            this.mCB_ResetPts.SelectedIndexChanged += new System.EventHandler(this.mCB_ResetPts_SelectedIndexChanged);
            this.mCB_ResetPts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mCB_ResetPts_KeyDown);
            // 
            // ControlForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            // Transparent labels paint the part of this image that lies behind them, so changing
            // the image changes their backdrop as well.
            this.BackgroundImage = global::CS.NorleFen.Properties.Resources.Control_Panel__Final__F1S;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            // ClientSize excludes the border and caption, so these 226 x 594 pixels map one to one
            // onto the background image. The lowest control, pB_CP_LED, ends at y = 555 (545 +
            // 10).
            this.ClientSize = new System.Drawing.Size(226, 594);
            // The order of these Add calls sets the z-order. A control added earlier is drawn
            // above a control added later, and takes the clicks where the two overlap. Several
            // pairs below do overlap, so reordering these lines changes what the user sees and
            // clicks.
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
            // label_FL_CP is added last, so it lies behind everything. Its top edge (y = 325)
            // meets the bottom of the line-sensor boxes (y = 312 to 327), so those boxes are drawn
            // over its first one or two rows.
            this.Controls.Add(this.label_FL_CP);
            // Double buffering paints the form's own surface, meaning the background image and the
            // ControlForm_Paint output, in an off-screen buffer first, so repeated repaints do not
            // flicker. Child controls are not covered by this flag.
            this.DoubleBuffered = true;
            // Every label, text box and combo box above sets its own Font. This form font
            // therefore reaches only the picture boxes, which show no text, and any control added
            // later without a Font.
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // KeyPreview passes key events to ControlForm_KeyDown and ControlForm_KeyUp before the
            // focused control sees them, including the three combo boxes' own KeyDown handlers. If
            // the form handler sets Handled, the control's KeyDown does not run for that key.
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ControlForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            // With StartPosition Manual, the form opens at its Location as it stands when shown.
            // This method sets no Location, so unless one is assigned before showing, the form
            // opens at (0, 0).
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "控制板";
            // TopMost keeps the panel above every window that is not itself topmost, so it stays
            // visible while another application has focus.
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
            // Passing false skips the pass ResumeLayout would otherwise run. PerformLayout on the
            // next line then runs a single pass with every control in place.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

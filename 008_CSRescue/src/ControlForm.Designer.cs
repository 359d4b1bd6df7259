using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CS.Core;
using System.Threading;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace CS.Rescue
{
    /// <summary>
    /// ControlForm control the game 
    /// </summary>
    public partial class ControlForm : Form
    {
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlForm));
            this.MyUpdate = new System.Windows.Forms.Timer(this.components);
            this.PosHis = new System.Windows.Forms.Timer(this.components);
            this.panel_Sensors = new System.Windows.Forms.Panel();
            this.PB_SensorsTeldeno = new System.Windows.Forms.PictureBox();
            this.pB_Sensors = new System.Windows.Forms.PictureBox();
            this.panel_Map = new System.Windows.Forms.Panel();
            this.ComboBox_Taskes = new System.Windows.Forms.ComboBox();
            this.PB_FieldMap = new System.Windows.Forms.PictureBox();
            this.PB_MapTeldeno = new System.Windows.Forms.PictureBox();
            this.PB_Map_GrabImg = new System.Windows.Forms.PictureBox();
            this.PB_Map_Video_Stop = new System.Windows.Forms.PictureBox();
            this.PB_Map_Video = new System.Windows.Forms.PictureBox();
            this.PB_Map_Camera = new System.Windows.Forms.PictureBox();
            this.PB_Map_Map = new System.Windows.Forms.PictureBox();
            this.PB_WorldA = new System.Windows.Forms.PictureBox();
            this.PB_WorldB = new System.Windows.Forms.PictureBox();
            this.PB_Red_Relocate = new System.Windows.Forms.PictureBox();
            this.PB_Red_Load = new System.Windows.Forms.PictureBox();
            this.PB_Blue_Quit = new System.Windows.Forms.PictureBox();
            this.PB_Blue_Relocate = new System.Windows.Forms.PictureBox();
            this.PB_GamePenalty = new System.Windows.Forms.PictureBox();
            this.PB_GameCoSpace = new System.Windows.Forms.PictureBox();
            this.PB_GameVirtual = new System.Windows.Forms.PictureBox();
            this.PB_Blue_Load = new System.Windows.Forms.PictureBox();
            this.pB_GameStop = new System.Windows.Forms.PictureBox();
            this.pB_GameReset = new System.Windows.Forms.PictureBox();
            this.pB_AIDebug = new System.Windows.Forms.PictureBox();
            this.pB_AI = new System.Windows.Forms.PictureBox();
            this.pB_GamePause = new System.Windows.Forms.PictureBox();
            this.pB_GamePlay = new System.Windows.Forms.PictureBox();
            this.PB_VirtualBlue = new System.Windows.Forms.PictureBox();
            this.PB_VirtualRed = new System.Windows.Forms.PictureBox();
            this.PB_RealRed = new System.Windows.Forms.PictureBox();
            this.PB_RealBlue = new System.Windows.Forms.PictureBox();
            this.PB_Red_Quit = new System.Windows.Forms.PictureBox();
            this.toolTipControlPanal = new System.Windows.Forms.ToolTip(this.components);
            this.panel_Sensors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_SensorsTeldeno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Sensors)).BeginInit();
            this.panel_Map.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_FieldMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MapTeldeno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Map_GrabImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Map_Video_Stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Map_Video)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Map_Camera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Map_Map)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_WorldA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_WorldB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Red_Relocate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Red_Load)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Blue_Quit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Blue_Relocate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_GamePenalty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_GameCoSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_GameVirtual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Blue_Load)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GameStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GameReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_AIDebug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_AI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GamePause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GamePlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_VirtualBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_VirtualRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_RealRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_RealBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Red_Quit)).BeginInit();
            this.SuspendLayout();
            // 
            // MyUpdate
            // 
            this.MyUpdate.Interval = 48;
            this.MyUpdate.Tick += new System.EventHandler(this.MyUpdate_Tick);
            // 
            // PosHis
            // 
            this.PosHis.Enabled = true;
            this.PosHis.Interval = 2000;
            this.PosHis.Tick += new System.EventHandler(this.PosHis_Tick);
            // 
            // panel_Sensors
            // 
            this.panel_Sensors.BackColor = System.Drawing.Color.Transparent;
            this.panel_Sensors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_Sensors.Controls.Add(this.PB_SensorsTeldeno);
            this.panel_Sensors.Controls.Add(this.pB_Sensors);
            this.panel_Sensors.Location = new System.Drawing.Point(5, 394);
            this.panel_Sensors.Name = "panel_Sensors";
            this.panel_Sensors.Size = new System.Drawing.Size(216, 286);
            this.panel_Sensors.TabIndex = 40;
            // 
            // PB_SensorsTeldeno
            // 
            this.PB_SensorsTeldeno.BackColor = System.Drawing.Color.Black;
            this.PB_SensorsTeldeno.Location = new System.Drawing.Point(1, 1);
            this.PB_SensorsTeldeno.Name = "PB_SensorsTeldeno";
            this.PB_SensorsTeldeno.Size = new System.Drawing.Size(18, 18);
            this.PB_SensorsTeldeno.TabIndex = 7;
            this.PB_SensorsTeldeno.TabStop = false;
            this.PB_SensorsTeldeno.Click += new System.EventHandler(this.pB_SensorsTeldeno_Click);
            // 
            // pB_Sensors
            // 
            this.pB_Sensors.BackColor = System.Drawing.Color.Transparent;
            this.pB_Sensors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pB_Sensors.Location = new System.Drawing.Point(0, 20);
            this.pB_Sensors.Name = "pB_Sensors";
            this.pB_Sensors.Size = new System.Drawing.Size(216, 266);
            this.pB_Sensors.TabIndex = 36;
            this.pB_Sensors.TabStop = false;
            this.pB_Sensors.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_Sensors_Paint);
            // 
            // panel_Map
            // 
            this.panel_Map.BackColor = System.Drawing.Color.Transparent;
            this.panel_Map.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_Map.Controls.Add(this.ComboBox_Taskes);
            this.panel_Map.Controls.Add(this.PB_FieldMap);
            this.panel_Map.Controls.Add(this.PB_MapTeldeno);
            this.panel_Map.Controls.Add(this.PB_Map_GrabImg);
            this.panel_Map.Controls.Add(this.PB_Map_Video_Stop);
            this.panel_Map.Controls.Add(this.PB_Map_Video);
            this.panel_Map.Controls.Add(this.PB_Map_Camera);
            this.panel_Map.Controls.Add(this.PB_Map_Map);
            this.panel_Map.Controls.Add(this.PB_WorldA);
            this.panel_Map.Controls.Add(this.PB_WorldB);
            this.panel_Map.Location = new System.Drawing.Point(5, 240);
            this.panel_Map.Name = "panel_Map";
            this.panel_Map.Size = new System.Drawing.Size(211, 149);
            this.panel_Map.TabIndex = 41;
            // 
            // ComboBox_Taskes
            // 
            this.ComboBox_Taskes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(10)))), ((int)(((byte)(1)))));
            this.ComboBox_Taskes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBox_Taskes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Taskes.Enabled = false;
            this.ComboBox_Taskes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBox_Taskes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBox_Taskes.ForeColor = System.Drawing.Color.White;
            this.ComboBox_Taskes.FormattingEnabled = true;
            this.ComboBox_Taskes.Items.AddRange(new object[] {
            "-5",
            "-4",
            "-3",
            "-2",
            "-1",
            "+0",
            "+1",
            "+2",
            "+3",
            "+4",
            "+5"});
            this.ComboBox_Taskes.Location = new System.Drawing.Point(54, 0);
            this.ComboBox_Taskes.Name = "ComboBox_Taskes";
            this.ComboBox_Taskes.Size = new System.Drawing.Size(157, 24);
            this.ComboBox_Taskes.TabIndex = 55;
            this.ComboBox_Taskes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_Taskes_DrawItem);
            this.ComboBox_Taskes.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Taskes_SelectedIndexChanged);
            this.ComboBox_Taskes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Taskes_KeyDown);
            // 
            // PB_FieldMap
            // 
            this.PB_FieldMap.BackColor = System.Drawing.Color.Gray;
            this.PB_FieldMap.Location = new System.Drawing.Point(19, 24);
            this.PB_FieldMap.Name = "PB_FieldMap";
            this.PB_FieldMap.Size = new System.Drawing.Size(180, 124);
            this.PB_FieldMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_FieldMap.TabIndex = 0;
            this.PB_FieldMap.TabStop = false;
            this.PB_FieldMap.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PB_FieldMap_MouseClick);
            // 
            // PB_MapTeldeno
            // 
            this.PB_MapTeldeno.BackColor = System.Drawing.Color.Black;
            this.PB_MapTeldeno.Location = new System.Drawing.Point(0, 0);
            this.PB_MapTeldeno.Name = "PB_MapTeldeno";
            this.PB_MapTeldeno.Size = new System.Drawing.Size(18, 18);
            this.PB_MapTeldeno.TabIndex = 7;
            this.PB_MapTeldeno.TabStop = false;
            this.PB_MapTeldeno.Click += new System.EventHandler(this.pB_MapTeldeno_Click);
            // 
            // PB_Map_GrabImg
            // 
            this.PB_Map_GrabImg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.PB_Map_GrabImg.Location = new System.Drawing.Point(3, 87);
            this.PB_Map_GrabImg.Name = "PB_Map_GrabImg";
            this.PB_Map_GrabImg.Size = new System.Drawing.Size(24, 24);
            this.PB_Map_GrabImg.TabIndex = 48;
            this.PB_Map_GrabImg.TabStop = false;
            this.PB_Map_GrabImg.Visible = false;
            this.PB_Map_GrabImg.Click += new System.EventHandler(this.PB_Map_GrabImg_Click);
            // 
            // PB_Map_Video_Stop
            // 
            this.PB_Map_Video_Stop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.PB_Map_Video_Stop.Location = new System.Drawing.Point(3, 115);
            this.PB_Map_Video_Stop.Name = "PB_Map_Video_Stop";
            this.PB_Map_Video_Stop.Size = new System.Drawing.Size(24, 24);
            this.PB_Map_Video_Stop.TabIndex = 48;
            this.PB_Map_Video_Stop.TabStop = false;
            this.PB_Map_Video_Stop.Visible = false;
            this.PB_Map_Video_Stop.Click += new System.EventHandler(this.PB_Map_Video_Click);
            // 
            // PB_Map_Video
            // 
            this.PB_Map_Video.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.PB_Map_Video.Location = new System.Drawing.Point(3, 115);
            this.PB_Map_Video.Name = "PB_Map_Video";
            this.PB_Map_Video.Size = new System.Drawing.Size(24, 24);
            this.PB_Map_Video.TabIndex = 48;
            this.PB_Map_Video.TabStop = false;
            this.PB_Map_Video.Visible = false;
            this.PB_Map_Video.Click += new System.EventHandler(this.PB_Map_Video_Click);
            // 
            // PB_Map_Camera
            // 
            this.PB_Map_Camera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.PB_Map_Camera.Location = new System.Drawing.Point(3, 59);
            this.PB_Map_Camera.Name = "PB_Map_Camera";
            this.PB_Map_Camera.Size = new System.Drawing.Size(24, 24);
            this.PB_Map_Camera.TabIndex = 48;
            this.PB_Map_Camera.TabStop = false;
            this.PB_Map_Camera.Visible = false;
            this.PB_Map_Camera.Click += new System.EventHandler(this.PB_Map_Camera_Click);
            // 
            // PB_Map_Map
            // 
            this.PB_Map_Map.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.PB_Map_Map.BackgroundImage = global::CS.Rescue.Properties.Resources.RSUMapButtons_Normal;
            this.PB_Map_Map.Location = new System.Drawing.Point(3, 31);
            this.PB_Map_Map.Name = "PB_Map_Map";
            this.PB_Map_Map.Size = new System.Drawing.Size(24, 24);
            this.PB_Map_Map.TabIndex = 48;
            this.PB_Map_Map.TabStop = false;
            this.PB_Map_Map.Visible = false;
            this.PB_Map_Map.Click += new System.EventHandler(this.PB_Map_Map_Click);
            // 
            // PB_WorldA
            // 
            this.PB_WorldA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.PB_WorldA.Location = new System.Drawing.Point(167, 4);
            this.PB_WorldA.Name = "PB_WorldA";
            this.PB_WorldA.Size = new System.Drawing.Size(20, 20);
            this.PB_WorldA.TabIndex = 48;
            this.PB_WorldA.TabStop = false;
            this.PB_WorldA.Click += new System.EventHandler(this.PB_WorldA_Click);
            // 
            // PB_WorldB
            // 
            this.PB_WorldB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.PB_WorldB.Location = new System.Drawing.Point(188, 4);
            this.PB_WorldB.Name = "PB_WorldB";
            this.PB_WorldB.Size = new System.Drawing.Size(20, 20);
            this.PB_WorldB.TabIndex = 48;
            this.PB_WorldB.TabStop = false;
            this.PB_WorldB.Click += new System.EventHandler(this.PB_WorldB_Click);
            // 
            // PB_Red_Relocate
            // 
            this.PB_Red_Relocate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.PB_Red_Relocate.Location = new System.Drawing.Point(150, 126);
            this.PB_Red_Relocate.Name = "PB_Red_Relocate";
            this.PB_Red_Relocate.Size = new System.Drawing.Size(58, 28);
            this.PB_Red_Relocate.TabIndex = 48;
            this.PB_Red_Relocate.TabStop = false;
            this.PB_Red_Relocate.Click += new System.EventHandler(this.PB_Red_Relocate_Click);
            // 
            // PB_Red_Load
            // 
            this.PB_Red_Load.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.PB_Red_Load.Location = new System.Drawing.Point(150, 94);
            this.PB_Red_Load.Name = "PB_Red_Load";
            this.PB_Red_Load.Size = new System.Drawing.Size(58, 28);
            this.PB_Red_Load.TabIndex = 48;
            this.PB_Red_Load.TabStop = false;
            this.PB_Red_Load.Click += new System.EventHandler(this.PB_Red_Load_Click);
            // 
            // PB_Blue_Quit
            // 
            this.PB_Blue_Quit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.PB_Blue_Quit.Location = new System.Drawing.Point(17, 157);
            this.PB_Blue_Quit.Name = "PB_Blue_Quit";
            this.PB_Blue_Quit.Size = new System.Drawing.Size(58, 28);
            this.PB_Blue_Quit.TabIndex = 48;
            this.PB_Blue_Quit.TabStop = false;
            this.PB_Blue_Quit.Click += new System.EventHandler(this.PB_Blue_Quit_Click);
            // 
            // PB_Blue_Relocate
            // 
            this.PB_Blue_Relocate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.PB_Blue_Relocate.Location = new System.Drawing.Point(17, 126);
            this.PB_Blue_Relocate.Name = "PB_Blue_Relocate";
            this.PB_Blue_Relocate.Size = new System.Drawing.Size(58, 28);
            this.PB_Blue_Relocate.TabIndex = 48;
            this.PB_Blue_Relocate.TabStop = false;
            this.PB_Blue_Relocate.Click += new System.EventHandler(this.PB_Blue_Relocate_Click);
            // 
            // PB_GamePenalty
            // 
            this.PB_GamePenalty.BackColor = System.Drawing.Color.Red;
            this.PB_GamePenalty.Location = new System.Drawing.Point(83, 157);
            this.PB_GamePenalty.Name = "PB_GamePenalty";
            this.PB_GamePenalty.Size = new System.Drawing.Size(61, 28);
            this.PB_GamePenalty.TabIndex = 48;
            this.PB_GamePenalty.TabStop = false;
            this.PB_GamePenalty.Click += new System.EventHandler(this.PB_GamePenalty_Click);
            // 
            // PB_GameCoSpace
            // 
            this.PB_GameCoSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.PB_GameCoSpace.Location = new System.Drawing.Point(84, 126);
            this.PB_GameCoSpace.Name = "PB_GameCoSpace";
            this.PB_GameCoSpace.Size = new System.Drawing.Size(56, 21);
            this.PB_GameCoSpace.TabIndex = 48;
            this.PB_GameCoSpace.TabStop = false;
            this.PB_GameCoSpace.Click += new System.EventHandler(this.PB_GameCoSpace_Click);
            // 
            // PB_GameVirtual
            // 
            this.PB_GameVirtual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.PB_GameVirtual.Location = new System.Drawing.Point(84, 100);
            this.PB_GameVirtual.Name = "PB_GameVirtual";
            this.PB_GameVirtual.Size = new System.Drawing.Size(56, 24);
            this.PB_GameVirtual.TabIndex = 48;
            this.PB_GameVirtual.TabStop = false;
            this.PB_GameVirtual.Click += new System.EventHandler(this.PB_GameVirtual_Click);
            // 
            // PB_Blue_Load
            // 
            this.PB_Blue_Load.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.PB_Blue_Load.Location = new System.Drawing.Point(17, 95);
            this.PB_Blue_Load.Name = "PB_Blue_Load";
            this.PB_Blue_Load.Size = new System.Drawing.Size(58, 28);
            this.PB_Blue_Load.TabIndex = 48;
            this.PB_Blue_Load.TabStop = false;
            this.PB_Blue_Load.Click += new System.EventHandler(this.PB_Blue_Load_Click);
            // 
            // pB_GameStop
            // 
            this.pB_GameStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pB_GameStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pB_GameStop.Location = new System.Drawing.Point(75, 195);
            this.pB_GameStop.Name = "pB_GameStop";
            this.pB_GameStop.Size = new System.Drawing.Size(28, 28);
            this.pB_GameStop.TabIndex = 45;
            this.pB_GameStop.TabStop = false;
            this.pB_GameStop.Click += new System.EventHandler(this.pB_GameStop_Click);
            // 
            // pB_GameReset
            // 
            this.pB_GameReset.BackColor = System.Drawing.Color.Yellow;
            this.pB_GameReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pB_GameReset.Location = new System.Drawing.Point(108, 190);
            this.pB_GameReset.Name = "pB_GameReset";
            this.pB_GameReset.Size = new System.Drawing.Size(36, 36);
            this.pB_GameReset.TabIndex = 47;
            this.pB_GameReset.TabStop = false;
            this.pB_GameReset.Click += new System.EventHandler(this.pB_GameReset_Click);
            // 
            // pB_AIDebug
            // 
            this.pB_AIDebug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.pB_AIDebug.Location = new System.Drawing.Point(178, 190);
            this.pB_AIDebug.Name = "pB_AIDebug";
            this.pB_AIDebug.Size = new System.Drawing.Size(36, 36);
            this.pB_AIDebug.TabIndex = 45;
            this.pB_AIDebug.TabStop = false;
            this.pB_AIDebug.Click += new System.EventHandler(this.pB_AIDebug_Click);
            // 
            // pB_AI
            // 
            this.pB_AI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.pB_AI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pB_AI.Location = new System.Drawing.Point(143, 190);
            this.pB_AI.Name = "pB_AI";
            this.pB_AI.Size = new System.Drawing.Size(36, 36);
            this.pB_AI.TabIndex = 45;
            this.pB_AI.TabStop = false;
            this.pB_AI.Click += new System.EventHandler(this.pB_AI_Click);
            // 
            // pB_GamePause
            // 
            this.pB_GamePause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.pB_GamePause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pB_GamePause.Location = new System.Drawing.Point(11, 194);
            this.pB_GamePause.Name = "pB_GamePause";
            this.pB_GamePause.Size = new System.Drawing.Size(30, 30);
            this.pB_GamePause.TabIndex = 45;
            this.pB_GamePause.TabStop = false;
            this.pB_GamePause.Click += new System.EventHandler(this.pB_GamePause_Click);
            // 
            // pB_GamePlay
            // 
            this.pB_GamePlay.BackColor = System.Drawing.Color.Lime;
            this.pB_GamePlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pB_GamePlay.Location = new System.Drawing.Point(42, 193);
            this.pB_GamePlay.Name = "pB_GamePlay";
            this.pB_GamePlay.Size = new System.Drawing.Size(32, 32);
            this.pB_GamePlay.TabIndex = 45;
            this.pB_GamePlay.TabStop = false;
            this.pB_GamePlay.Click += new System.EventHandler(this.pB_GamePlay_Click);
            // 
            // PB_VirtualBlue
            // 
            this.PB_VirtualBlue.BackColor = System.Drawing.Color.Transparent;
            this.PB_VirtualBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_VirtualBlue.Location = new System.Drawing.Point(17, 53);
            this.PB_VirtualBlue.Name = "PB_VirtualBlue";
            this.PB_VirtualBlue.Size = new System.Drawing.Size(30, 30);
            this.PB_VirtualBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_VirtualBlue.TabIndex = 1;
            this.PB_VirtualBlue.TabStop = false;
            this.PB_VirtualBlue.Click += new System.EventHandler(this.PB_VirtualBlue_Click);
            // 
            // PB_VirtualRed
            // 
            this.PB_VirtualRed.BackColor = System.Drawing.Color.Transparent;
            this.PB_VirtualRed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_VirtualRed.Location = new System.Drawing.Point(149, 53);
            this.PB_VirtualRed.Name = "PB_VirtualRed";
            this.PB_VirtualRed.Size = new System.Drawing.Size(30, 30);
            this.PB_VirtualRed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_VirtualRed.TabIndex = 1;
            this.PB_VirtualRed.TabStop = false;
            this.PB_VirtualRed.Click += new System.EventHandler(this.PB_VirtualRed_Click);
            // 
            // PB_RealRed
            // 
            this.PB_RealRed.BackColor = System.Drawing.Color.Transparent;
            this.PB_RealRed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_RealRed.Enabled = false;
            this.PB_RealRed.Location = new System.Drawing.Point(179, 53);
            this.PB_RealRed.Name = "PB_RealRed";
            this.PB_RealRed.Size = new System.Drawing.Size(30, 30);
            this.PB_RealRed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_RealRed.TabIndex = 1;
            this.PB_RealRed.TabStop = false;
            this.PB_RealRed.Click += new System.EventHandler(this.PB_RealRed_Click);
            this.PB_RealRed.DoubleClick += new System.EventHandler(this.PB_RealRed_DoubleClick);
            // 
            // PB_RealBlue
            // 
            this.PB_RealBlue.BackColor = System.Drawing.Color.Transparent;
            this.PB_RealBlue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_RealBlue.Enabled = false;
            this.PB_RealBlue.Location = new System.Drawing.Point(47, 53);
            this.PB_RealBlue.Name = "PB_RealBlue";
            this.PB_RealBlue.Size = new System.Drawing.Size(30, 30);
            this.PB_RealBlue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_RealBlue.TabIndex = 1;
            this.PB_RealBlue.TabStop = false;
            this.PB_RealBlue.Click += new System.EventHandler(this.PB_RealBlue_Click);
            this.PB_RealBlue.DoubleClick += new System.EventHandler(this.PB_RealBlue_DoubleClick);
            // 
            // PB_Red_Quit
            // 
            this.PB_Red_Quit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.PB_Red_Quit.Location = new System.Drawing.Point(150, 157);
            this.PB_Red_Quit.Name = "PB_Red_Quit";
            this.PB_Red_Quit.Size = new System.Drawing.Size(58, 28);
            this.PB_Red_Quit.TabIndex = 48;
            this.PB_Red_Quit.TabStop = false;
            this.PB_Red_Quit.Click += new System.EventHandler(this.PB_Red_Quit_Click);
            // 
            // ControlForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(55)))), ((int)(((byte)(58)))));
            this.BackgroundImage = global::CS.Rescue.Properties.Resources.CN_Normal1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(226, 680);
            this.Controls.Add(this.pB_GameStop);
            this.Controls.Add(this.PB_Red_Quit);
            this.Controls.Add(this.pB_GameReset);
            this.Controls.Add(this.PB_RealRed);
            this.Controls.Add(this.pB_AIDebug);
            this.Controls.Add(this.pB_AI);
            this.Controls.Add(this.panel_Sensors);
            this.Controls.Add(this.pB_GamePlay);
            this.Controls.Add(this.PB_GamePenalty);
            this.Controls.Add(this.pB_GamePause);
            this.Controls.Add(this.PB_Red_Relocate);
            this.Controls.Add(this.PB_GameCoSpace);
            this.Controls.Add(this.PB_VirtualRed);
            this.Controls.Add(this.PB_Blue_Quit);
            this.Controls.Add(this.PB_Red_Load);
            this.Controls.Add(this.PB_Blue_Relocate);
            this.Controls.Add(this.PB_VirtualBlue);
            this.Controls.Add(this.panel_Map);
            this.Controls.Add(this.PB_GameVirtual);
            this.Controls.Add(this.PB_RealBlue);
            this.Controls.Add(this.PB_Blue_Load);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ControlForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Rescue";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControlForm_FormClosing);
            this.Load += new System.EventHandler(this.ControlForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ControlForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ControlForm_KeyUp);
            this.panel_Sensors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_SensorsTeldeno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Sensors)).EndInit();
            this.panel_Map.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_FieldMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MapTeldeno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Map_GrabImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Map_Video_Stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Map_Video)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Map_Camera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Map_Map)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_WorldA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_WorldB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Red_Relocate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Red_Load)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Blue_Quit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Blue_Relocate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_GamePenalty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_GameCoSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_GameVirtual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Blue_Load)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GameStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GameReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_AIDebug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_AI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GamePause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_GamePlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_VirtualBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_VirtualRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_RealRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_RealBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Red_Quit)).EndInit();
            this.ResumeLayout(false);

        }
   #region 消除警告

        /// <summary>
        /// Shared by all forms; reassigning it affects every reader.
        /// </summary>
        public static System.Drawing.Color whiteColor = System.Drawing.Color.White;

        /// <summary>
        /// These indexes are static and start at zero, so all ControlForm instances share one count
        /// per colour.
        /// </summary>
        static int gemIdxRed = 0;
        static int gemIdxGreen = 0;
        static int gemIdxBlack = 0;

        /// <summary>
        /// 线程个数
        /// </summary>
        static int DevThreadCount = 0;
        #endregion

        #region variable

        /// <summary>
        /// 是否正在重定位
        /// </summary>
        static bool bInRelocate = false;

        /// <summary>
        /// Static, so every ControlForm instance shares this one object; a plain object like this
        /// is typically used as a lock target.
        /// </summary>
        static object _Reloc_Blue = new object();


        #endregion
    }
}

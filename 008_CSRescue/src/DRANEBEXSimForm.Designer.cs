namespace CS.Rescue
{
    partial class DRANEBEXSimForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRANEBEXSimForm));
            this.spCt_SB = new System.Windows.Forms.SplitContainer();
            this.spCt_CF = new System.Windows.Forms.SplitContainer();
            this.panel_SEL = new SelectablePanel();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.Game_StripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MapSlection_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.View_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusBar_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ScoreBoard_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.RenderingSetting_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Robot_StripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CSBotBlue_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CSBotRed_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Display_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tSMI_MainCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_CSBotCamera_Blue = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_CSBotCamera_BlueFollow = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_CSBotCamera_Red = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_CSBotCamera_RedFollow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.showGloballStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showBluelStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showRedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rescueEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.help2_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutGP_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerStart = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.spCt_SB)).BeginInit();
            this.spCt_SB.Panel2.SuspendLayout();
            this.spCt_SB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spCt_CF)).BeginInit();
            this.spCt_CF.Panel2.SuspendLayout();
            this.spCt_CF.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // spCt_SB
            // 
            this.spCt_SB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spCt_SB.IsSplitterFixed = true;
            this.spCt_SB.Location = new System.Drawing.Point(0, 0);
            this.spCt_SB.Name = "spCt_SB";
            this.spCt_SB.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spCt_SB.Panel1.Resize += new System.EventHandler(this.spCt_SB_Panel1_Resize);
            this.spCt_SB.Panel2.Controls.Add(this.spCt_CF);
            this.spCt_SB.Size = new System.Drawing.Size(908, 561);
            this.spCt_SB.SplitterDistance = 308;
            this.spCt_SB.SplitterWidth = 1;
            this.spCt_SB.TabIndex = 1;
            // 
            // spCt_CF
            // 
            this.spCt_CF.BackColor = System.Drawing.SystemColors.Control;
            this.spCt_CF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spCt_CF.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spCt_CF.IsSplitterFixed = true;
            this.spCt_CF.Location = new System.Drawing.Point(0, 0);
            this.spCt_CF.Margin = new System.Windows.Forms.Padding(0);
            this.spCt_CF.Name = "spCt_CF";
            this.spCt_CF.Panel2.Controls.Add(this.panel_SEL);
            this.spCt_CF.Size = new System.Drawing.Size(908, 252);
            this.spCt_CF.SplitterDistance = 302;
            this.spCt_CF.SplitterWidth = 1;
            this.spCt_CF.TabIndex = 0;
            // 
            // panel_SEL
            // 
            this.panel_SEL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_SEL.Location = new System.Drawing.Point(0, 0);
            this.panel_SEL.Name = "panel_SEL";
            this.panel_SEL.Size = new System.Drawing.Size(605, 252);
            this.panel_SEL.TabIndex = 1;
            this.panel_SEL.TabStop = true;
            this.panel_SEL.Resize += new System.EventHandler(this.panel_SEL_Resize);
            // 
            // MainMenu
            // 
            this.MainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Game_StripMenuItem,
            this.View_ToolStripMenuItem,
            this.Robot_StripMenuItem,
            this.Display_ToolStripMenuItem,
            this.editToolStripMenuItem,
            this.help_ToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.MainMenu.Size = new System.Drawing.Size(908, 24);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";
            this.MainMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MainMenu_ItemClicked);
            // 
            // Game_StripMenuItem
            // 
            this.Game_StripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSlection_ToolStripMenuItem,
            this.toolStripSeparator1,
            this.Exit_ToolStripMenuItem});
            this.Game_StripMenuItem.Name = "Game_StripMenuItem";
            this.Game_StripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.Game_StripMenuItem.Text = "Simulation";
            this.Game_StripMenuItem.Visible = false;
            // 
            // MapSlection_ToolStripMenuItem
            // 
            this.MapSlection_ToolStripMenuItem.Name = "MapSlection_ToolStripMenuItem";
            this.MapSlection_ToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.MapSlection_ToolStripMenuItem.Text = "Map Selection";
            this.MapSlection_ToolStripMenuItem.Visible = false;
            this.MapSlection_ToolStripMenuItem.Click += new System.EventHandler(this.MainMenu_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(146, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // Exit_ToolStripMenuItem
            // 
            this.Exit_ToolStripMenuItem.Name = "Exit_ToolStripMenuItem";
            this.Exit_ToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.Exit_ToolStripMenuItem.Text = "Exit";
            this.Exit_ToolStripMenuItem.Click += new System.EventHandler(this.Exit_ToolStripMenuItem_Click);
            // 
            // View_ToolStripMenuItem
            // 
            this.View_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusBar_ToolStripMenuItem,
            this.ScoreBoard_ToolStripMenuItem,
            this.toolStripSeparator2,
            this.RenderingSetting_ToolStripMenuItem});
            this.View_ToolStripMenuItem.Name = "View_ToolStripMenuItem";
            this.View_ToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.View_ToolStripMenuItem.Text = "View";
            // 
            // StatusBar_ToolStripMenuItem
            // 
            this.StatusBar_ToolStripMenuItem.Image = global::CS.Rescue.Properties.Resources.tick;
            this.StatusBar_ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.StatusBar_ToolStripMenuItem.Name = "StatusBar_ToolStripMenuItem";
            this.StatusBar_ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.StatusBar_ToolStripMenuItem.Text = "Status Bar";
            this.StatusBar_ToolStripMenuItem.Click += new System.EventHandler(this.StatusBar_ToolStripMenuItem_Click);
            // 
            // ScoreBoard_ToolStripMenuItem
            // 
            this.ScoreBoard_ToolStripMenuItem.Image = global::CS.Rescue.Properties.Resources.tick;
            this.ScoreBoard_ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.ScoreBoard_ToolStripMenuItem.Name = "ScoreBoard_ToolStripMenuItem";
            this.ScoreBoard_ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.ScoreBoard_ToolStripMenuItem.Text = "Scoreboard";
            this.ScoreBoard_ToolStripMenuItem.Click += new System.EventHandler(this.showScoreBoard_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // RenderingSetting_ToolStripMenuItem
            // 
            this.RenderingSetting_ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.RenderingSetting_ToolStripMenuItem.Name = "RenderingSetting_ToolStripMenuItem";
            this.RenderingSetting_ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.RenderingSetting_ToolStripMenuItem.Text = "Rendering Setting";
            this.RenderingSetting_ToolStripMenuItem.Click += new System.EventHandler(this.GraphicSetting_ToolStripMenuItem_Click);
            // 
            // Robot_StripMenuItem
            // 
            this.Robot_StripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CSBotBlue_ToolStripMenuItem,
            this.CSBotRed_ToolStripMenuItem});
            this.Robot_StripMenuItem.Name = "Robot_StripMenuItem";
            this.Robot_StripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.Robot_StripMenuItem.Text = "Robot";
            // 
            // CSBotBlue_ToolStripMenuItem
            // 
            this.CSBotBlue_ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.CSBotBlue_ToolStripMenuItem.Name = "CSBotBlue_ToolStripMenuItem";
            this.CSBotBlue_ToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.CSBotBlue_ToolStripMenuItem.Text = "CSBot Blue";
            this.CSBotBlue_ToolStripMenuItem.Click += new System.EventHandler(this.CSBotBlue_ToolStripMenuItem_Click);
            // 
            // CSBotRed_ToolStripMenuItem
            // 
            this.CSBotRed_ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.CSBotRed_ToolStripMenuItem.Name = "CSBotRed_ToolStripMenuItem";
            this.CSBotRed_ToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.CSBotRed_ToolStripMenuItem.Text = "CSBot Red";
            this.CSBotRed_ToolStripMenuItem.Click += new System.EventHandler(this.CSBotRed_ToolStripMenuItem_Click);
            // 
            // Display_ToolStripMenuItem
            // 
            this.Display_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.tSMI_MainCamera,
            this.tSMI_CSBotCamera_Blue,
            this.tSMI_CSBotCamera_BlueFollow,
            this.tSMI_CSBotCamera_Red,
            this.tSMI_CSBotCamera_RedFollow,
            this.toolStripSeparator4,
            this.showGloballStripMenuItem,
            this.showBluelStripMenuItem,
            this.showRedToolStripMenuItem});
            this.Display_ToolStripMenuItem.Name = "Display_ToolStripMenuItem";
            this.Display_ToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.Display_ToolStripMenuItem.Text = "Display";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(351, 6);
            // 
            // tSMI_MainCamera
            // 
            this.tSMI_MainCamera.Image = global::CS.Rescue.Properties.Resources.tick;
            this.tSMI_MainCamera.ImageTransparentColor = System.Drawing.Color.White;
            this.tSMI_MainCamera.Name = "tSMI_MainCamera";
            this.tSMI_MainCamera.Size = new System.Drawing.Size(354, 22);
            this.tSMI_MainCamera.Text = "Main Camera";
            this.tSMI_MainCamera.Click += new System.EventHandler(this.tSMI_MainCamera_Click);
            // 
            // tSMI_CSBotCamera_Blue
            // 
            this.tSMI_CSBotCamera_Blue.ImageTransparentColor = System.Drawing.Color.White;
            this.tSMI_CSBotCamera_Blue.Name = "tSMI_CSBotCamera_Blue";
            this.tSMI_CSBotCamera_Blue.Size = new System.Drawing.Size(354, 22);
            this.tSMI_CSBotCamera_Blue.Text = "CSBot Blue Front Camara ";
            this.tSMI_CSBotCamera_Blue.Click += new System.EventHandler(this.tSMI_CSBotCamera_Blue_Click);
            // 
            // tSMI_CSBotCamera_BlueFollow
            // 
            this.tSMI_CSBotCamera_BlueFollow.ImageTransparentColor = System.Drawing.Color.White;
            this.tSMI_CSBotCamera_BlueFollow.Name = "tSMI_CSBotCamera_BlueFollow";
            this.tSMI_CSBotCamera_BlueFollow.Size = new System.Drawing.Size(354, 22);
            this.tSMI_CSBotCamera_BlueFollow.Text = "CSBot Blue Follow Camera";
            this.tSMI_CSBotCamera_BlueFollow.Click += new System.EventHandler(this.tSMI_CSBotCamera_BlueFollow_Click);
            // 
            // tSMI_CSBotCamera_Red
            // 
            this.tSMI_CSBotCamera_Red.ImageTransparentColor = System.Drawing.Color.White;
            this.tSMI_CSBotCamera_Red.Name = "tSMI_CSBotCamera_Red";
            this.tSMI_CSBotCamera_Red.Size = new System.Drawing.Size(354, 22);
            this.tSMI_CSBotCamera_Red.Text = "CSBot Red Front Camera";
            this.tSMI_CSBotCamera_Red.Click += new System.EventHandler(this.tSMI_CSBotCamera_Red_Click);
            // 
            // tSMI_CSBotCamera_RedFollow
            // 
            this.tSMI_CSBotCamera_RedFollow.ImageTransparentColor = System.Drawing.Color.White;
            this.tSMI_CSBotCamera_RedFollow.Name = "tSMI_CSBotCamera_RedFollow";
            this.tSMI_CSBotCamera_RedFollow.Size = new System.Drawing.Size(354, 22);
            this.tSMI_CSBotCamera_RedFollow.Text = "CSBot Red Follow Camera ";
            this.tSMI_CSBotCamera_RedFollow.Click += new System.EventHandler(this.tSMI_CSBotCamera_RedFollow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(351, 6);
            // 
            // showGloballStripMenuItem
            // 
            this.showGloballStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.showGloballStripMenuItem.Name = "showGloballStripMenuItem";
            this.showGloballStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.showGloballStripMenuItem.Text = "Show Global Camera In Seperated Window";
            this.showGloballStripMenuItem.Click += new System.EventHandler(this.tSMI_MainCamera_InWindow_Click);
            // 
            // showBluelStripMenuItem
            // 
            this.showBluelStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.showBluelStripMenuItem.Name = "showBluelStripMenuItem";
            this.showBluelStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.showBluelStripMenuItem.Text = "Show CSBot Blue Front Camera In Seperated Window";
            this.showBluelStripMenuItem.Click += new System.EventHandler(this.showBluelStripMenuItem_Click);
            // 
            // showRedToolStripMenuItem
            // 
            this.showRedToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.showRedToolStripMenuItem.Name = "showRedToolStripMenuItem";
            this.showRedToolStripMenuItem.Size = new System.Drawing.Size(354, 22);
            this.showRedToolStripMenuItem.Text = "Show CSBot Red Front Camera In Seperated Window";
            this.showRedToolStripMenuItem.Click += new System.EventHandler(this.showRedlStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rescueEditToolStripMenuItem,
            this.runToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Visible = false;
            // 
            // rescueEditToolStripMenuItem
            // 
            this.rescueEditToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.rescueEditToolStripMenuItem.Name = "rescueEditToolStripMenuItem";
            this.rescueEditToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.rescueEditToolStripMenuItem.Text = "Edit";
            this.rescueEditToolStripMenuItem.Click += new System.EventHandler(this.rescueEditToolStripMenuItem_Click);
            // 
            // runToolStripMenuItem
            // 
            this.runToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.runToolStripMenuItem.Name = "runToolStripMenuItem";
            this.runToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.runToolStripMenuItem.Text = "Run";
            // 
            // help_ToolStripMenuItem
            // 
            this.help_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.help2_ToolStripMenuItem,
            this.aboutGP_ToolStripMenuItem});
            this.help_ToolStripMenuItem.Name = "help_ToolStripMenuItem";
            this.help_ToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.help_ToolStripMenuItem.Text = "Help";
            this.help_ToolStripMenuItem.Visible = false;
            // 
            // help2_ToolStripMenuItem
            // 
            this.help2_ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.help2_ToolStripMenuItem.Name = "help2_ToolStripMenuItem";
            this.help2_ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.help2_ToolStripMenuItem.Text = "Contents";
            this.help2_ToolStripMenuItem.Click += new System.EventHandler(this.help2_ToolStripMenuItem_Click);
            // 
            // aboutGP_ToolStripMenuItem
            // 
            this.aboutGP_ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.aboutGP_ToolStripMenuItem.Name = "aboutGP_ToolStripMenuItem";
            this.aboutGP_ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.aboutGP_ToolStripMenuItem.Text = "About CoSpacRobot Studio";
            this.aboutGP_ToolStripMenuItem.Click += new System.EventHandler(this.aboutGP_ToolStripMenuItem_Click);
            // 
            // timerStart
            // 
            this.timerStart.Enabled = true;
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // DRANEBEXSimForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 561);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.spCt_SB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.MinimumSize = new System.Drawing.Size(600, 599);
            this.Name = "DRANEBEXSimForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CoSpaceRobot Studio";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.DRANEBEXSimForm_Activated);
            this.Deactivate += new System.EventHandler(this.DRANEBEXSimForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DRANEBEXSimForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DRANEBEXSimForm_FormClosed);
            this.Load += new System.EventHandler(this.DRANEBEXSimForm_Load);
            this.spCt_SB.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spCt_SB)).EndInit();
            this.spCt_SB.ResumeLayout(false);
            this.spCt_CF.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spCt_CF)).EndInit();
            this.spCt_CF.ResumeLayout(false);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.SplitContainer spCt_SB;
        private SelectablePanel panel_SEL;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem Game_StripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Exit_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem View_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StatusBar_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RenderingSetting_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Display_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem help_ToolStripMenuItem;
        private System.Windows.Forms.Timer timerStart;
        private System.Windows.Forms.ToolStripMenuItem help2_ToolStripMenuItem;
        private System.Windows.Forms.SplitContainer spCt_CF;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ScoreBoard_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Robot_StripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MapSlection_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CSBotBlue_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutGP_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CSBotRed_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rescueEditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tSMI_CSBotCamera_Blue;
        private System.Windows.Forms.ToolStripMenuItem tSMI_CSBotCamera_BlueFollow;
        private System.Windows.Forms.ToolStripMenuItem tSMI_CSBotCamera_Red;
        private System.Windows.Forms.ToolStripMenuItem tSMI_CSBotCamera_RedFollow;
        private System.Windows.Forms.ToolStripMenuItem tSMI_MainCamera;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem showGloballStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showBluelStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showRedToolStripMenuItem;
    }
}

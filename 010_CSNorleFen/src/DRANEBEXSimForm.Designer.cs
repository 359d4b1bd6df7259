namespace CS.NorleFen
{
    partial class DRANEBEXSimForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.ToolStripMenuItem mainCameraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CSBot_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CSBotFrontCamera_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem csBot_FollowingCamera_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutGP_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem globalCameraInSmallWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cSBotCameraInSeparateWindowToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRANEBEXSimForm));
            this.spCt_SB = new System.Windows.Forms.SplitContainer();
            this.spCt_CF = new System.Windows.Forms.SplitContainer();
            this.panel_SEL = new CS.NorleFen.SelectablePanel();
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
            this.CSBot_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Display_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainCameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CSBotFrontCamera_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.csBot_FollowingCamera_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.globalCameraInSmallWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSBotCameraInSeparateWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            // 
            // spCt_SB.Panel1
            // 
            this.spCt_SB.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.spCt_SB.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.spCt_SB.Panel1.Resize += new System.EventHandler(this.spCt_SB_Panel1_Resize);
            // 
            // spCt_SB.Panel2
            // 
            this.spCt_SB.Panel2.Controls.Add(this.spCt_CF);
            this.spCt_SB.Size = new System.Drawing.Size(1182, 701);
            this.spCt_SB.SplitterDistance = 384;
            this.spCt_SB.SplitterWidth = 1;
            this.spCt_SB.TabIndex = 1;
            // 
            // spCt_CF
            // 
            this.spCt_CF.BackColor = System.Drawing.Color.Transparent;
            this.spCt_CF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spCt_CF.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spCt_CF.IsSplitterFixed = true;
            this.spCt_CF.Location = new System.Drawing.Point(0, 0);
            this.spCt_CF.Margin = new System.Windows.Forms.Padding(0);
            this.spCt_CF.Name = "spCt_CF";
            // 
            // spCt_CF.Panel1
            // 
            this.spCt_CF.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.spCt_CF.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // 
            // spCt_CF.Panel2
            // 
            this.spCt_CF.Panel2.Controls.Add(this.panel_SEL);
            this.spCt_CF.Size = new System.Drawing.Size(1182, 316);
            this.spCt_CF.SplitterDistance = 302;
            this.spCt_CF.SplitterWidth = 1;
            this.spCt_CF.TabIndex = 0;
            // 
            // panel_SEL
            // 
            this.panel_SEL.BackColor = System.Drawing.Color.Transparent;
            this.panel_SEL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_SEL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_SEL.Location = new System.Drawing.Point(0, 0);
            this.panel_SEL.Name = "panel_SEL";
            this.panel_SEL.Size = new System.Drawing.Size(879, 316);
            this.panel_SEL.TabIndex = 1;
            this.panel_SEL.TabStop = true;
            this.panel_SEL.Resize += new System.EventHandler(this.panel_SEL_Resize);
            // 
            // MainMenu
            // 
            this.MainMenu.BackColor = System.Drawing.SystemColors.Control;
            this.MainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Game_StripMenuItem,
            this.View_ToolStripMenuItem,
            this.Robot_StripMenuItem,
            this.Display_ToolStripMenuItem,
            this.help_ToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1182, 24);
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
            this.Game_StripMenuItem.Size = new System.Drawing.Size(94, 20);
            this.Game_StripMenuItem.Text = "Map Selection";
            // 
            // MapSlection_ToolStripMenuItem
            // 
            this.MapSlection_ToolStripMenuItem.Enabled = false;
            this.MapSlection_ToolStripMenuItem.Name = "MapSlection_ToolStripMenuItem";
            this.MapSlection_ToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.MapSlection_ToolStripMenuItem.Text = "Map Selection";
            this.MapSlection_ToolStripMenuItem.Click += new System.EventHandler(this.MainMenu_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(146, 6);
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
            this.StatusBar_ToolStripMenuItem.Image = global::CS.NorleFen.Properties.Resources.tick;
            this.StatusBar_ToolStripMenuItem.Name = "StatusBar_ToolStripMenuItem";
            this.StatusBar_ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.StatusBar_ToolStripMenuItem.Text = "Status Bar";
            this.StatusBar_ToolStripMenuItem.Click += new System.EventHandler(this.StatusBar_ToolStripMenuItem_Click);
            // 
            // ScoreBoard_ToolStripMenuItem
            // 
            this.ScoreBoard_ToolStripMenuItem.Image = global::CS.NorleFen.Properties.Resources.tick;
            this.ScoreBoard_ToolStripMenuItem.Name = "ScoreBoard_ToolStripMenuItem";
            this.ScoreBoard_ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.ScoreBoard_ToolStripMenuItem.Text = "Score Board";
            this.ScoreBoard_ToolStripMenuItem.Click += new System.EventHandler(this.showScoreBoard_ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // RenderingSetting_ToolStripMenuItem
            // 
            this.RenderingSetting_ToolStripMenuItem.Name = "RenderingSetting_ToolStripMenuItem";
            this.RenderingSetting_ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.RenderingSetting_ToolStripMenuItem.Text = "Rendering Setting";
            this.RenderingSetting_ToolStripMenuItem.Click += new System.EventHandler(this.GraphicSetting_ToolStripMenuItem_Click);
            // 
            // Robot_StripMenuItem
            // 
            this.Robot_StripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CSBot_ToolStripMenuItem});
            this.Robot_StripMenuItem.Name = "Robot_StripMenuItem";
            this.Robot_StripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.Robot_StripMenuItem.Text = "Robot";
            // 
            // CSBot_ToolStripMenuItem
            // 
            this.CSBot_ToolStripMenuItem.Name = "CSBot_ToolStripMenuItem";
            this.CSBot_ToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.CSBot_ToolStripMenuItem.Text = "CSBot";
            this.CSBot_ToolStripMenuItem.Click += new System.EventHandler(this.gPToolStripMenuItem_Click);
            // 
            // Display_ToolStripMenuItem
            // 
            this.Display_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainCameraToolStripMenuItem,
            this.CSBotFrontCamera_ToolStripMenuItem,
            this.csBot_FollowingCamera_ToolStripMenuItem,
            this.toolStripSeparator3,
            this.globalCameraInSmallWindowToolStripMenuItem,
            this.cSBotCameraInSeparateWindowToolStripMenuItem});
            this.Display_ToolStripMenuItem.Name = "Display_ToolStripMenuItem";
            this.Display_ToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.Display_ToolStripMenuItem.Text = "Camera";
            // 
            // mainCameraToolStripMenuItem
            // 
            this.mainCameraToolStripMenuItem.Image = global::CS.NorleFen.Properties.Resources.tick;
            this.mainCameraToolStripMenuItem.Name = "mainCameraToolStripMenuItem";
            this.mainCameraToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.mainCameraToolStripMenuItem.Text = "Global Camera";
            this.mainCameraToolStripMenuItem.Click += new System.EventHandler(this.mainCameraToolStripMenuItem_Click);
            // 
            // CSBotFrontCamera_ToolStripMenuItem
            // 
            this.CSBotFrontCamera_ToolStripMenuItem.Name = "CSBotFrontCamera_ToolStripMenuItem";
            this.CSBotFrontCamera_ToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.CSBotFrontCamera_ToolStripMenuItem.Text = "CSBot Front Camera";
            this.CSBotFrontCamera_ToolStripMenuItem.Click += new System.EventHandler(this.csBotFrontCameraToolStripMenuItem_Click);
            // 
            // csBot_FollowingCamera_ToolStripMenuItem
            // 
            this.csBot_FollowingCamera_ToolStripMenuItem.Name = "csBot_FollowingCamera_ToolStripMenuItem";
            this.csBot_FollowingCamera_ToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.csBot_FollowingCamera_ToolStripMenuItem.Text = "CSBot Following Camera";
            this.csBot_FollowingCamera_ToolStripMenuItem.Click += new System.EventHandler(this.csBotFollowingCameraToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(306, 6);
            // 
            // globalCameraInSmallWindowToolStripMenuItem
            // 
            this.globalCameraInSmallWindowToolStripMenuItem.Name = "globalCameraInSmallWindowToolStripMenuItem";
            this.globalCameraInSmallWindowToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.globalCameraInSmallWindowToolStripMenuItem.Text = "Show Overhead Camera in Separate Window";
            this.globalCameraInSmallWindowToolStripMenuItem.Click += new System.EventHandler(this.globalCameraInSmallWindowToolStripMenuItem_Click);
            // 
            // cSBotCameraInSeparateWindowToolStripMenuItem
            // 
            this.cSBotCameraInSeparateWindowToolStripMenuItem.Name = "cSBotCameraInSeparateWindowToolStripMenuItem";
            this.cSBotCameraInSeparateWindowToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.cSBotCameraInSeparateWindowToolStripMenuItem.Text = "Show CSBot Camera in Separate Window";
            this.cSBotCameraInSeparateWindowToolStripMenuItem.Click += new System.EventHandler(this.cSBotCameraInSeparateWindowToolStripMenuItem_Click);
            // 
            // help_ToolStripMenuItem
            // 
            this.help_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.help2_ToolStripMenuItem,
            this.aboutGP_ToolStripMenuItem});
            this.help_ToolStripMenuItem.Name = "help_ToolStripMenuItem";
            this.help_ToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.help_ToolStripMenuItem.Text = "Help";
            // 
            // help2_ToolStripMenuItem
            // 
            this.help2_ToolStripMenuItem.Name = "help2_ToolStripMenuItem";
            this.help2_ToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
            this.help2_ToolStripMenuItem.Text = "Help";
            this.help2_ToolStripMenuItem.Click += new System.EventHandler(this.help2_ToolStripMenuItem_Click);
            // 
            // aboutGP_ToolStripMenuItem
            // 
            this.aboutGP_ToolStripMenuItem.Name = "aboutGP_ToolStripMenuItem";
            this.aboutGP_ToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
            this.aboutGP_ToolStripMenuItem.Text = "About CoSpacRobot Auto-Driving";
            this.aboutGP_ToolStripMenuItem.Click += new System.EventHandler(this.aboutGP_ToolStripMenuItem_Click);
            // 
            // timerStart
            // 
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // DRANEBEXSimForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1182, 701);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.spCt_SB);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.MinimumSize = new System.Drawing.Size(600, 600);
            this.Name = "DRANEBEXSimForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CoSpaceRobot Studio";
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

        #endregion


    }
}

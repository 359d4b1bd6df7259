using System;
using System.Windows.Forms;
using CS.Base.Doc;

namespace CS.Rescue
{
    /// <summary>
    /// Shows the debug text of one virtual robot's AI: DebugRobot 11 = blue, 21 = red.
    /// </summary>
    public class RobotDebugInfo : Form
    {
        public int DebugRobot = 11;
        private RadioButton rb_Blue;
        private RadioButton rb_Red;
        private TextBox tb_Info;

        public RobotDebugInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.rb_Blue = new System.Windows.Forms.RadioButton();
            this.rb_Red = new System.Windows.Forms.RadioButton();
            this.tb_Info = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.rb_Blue.Checked = true;
            this.rb_Blue.Location = new System.Drawing.Point(12, 8);
            this.rb_Blue.Size = new System.Drawing.Size(100, 20);
            this.rb_Blue.Text = RscSYS.Get("Blue robot", "蓝色机器人");
            this.rb_Blue.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            this.rb_Red.Location = new System.Drawing.Point(120, 8);
            this.rb_Red.Size = new System.Drawing.Size(100, 20);
            this.rb_Red.Text = RscSYS.Get("Red robot", "红色机器人");
            this.rb_Red.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            this.tb_Info.Location = new System.Drawing.Point(12, 34);
            this.tb_Info.Multiline = true;
            this.tb_Info.ReadOnly = true;
            this.tb_Info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_Info.Size = new System.Drawing.Size(300, 260);
            this.ClientSize = new System.Drawing.Size(324, 306);
            this.Controls.Add(this.rb_Blue);
            this.Controls.Add(this.rb_Red);
            this.Controls.Add(this.tb_Info);
            this.Name = "RobotDebugInfo";
            this.Text = RscSYS.Get("Debug AI", "AI调试");
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            DebugRobot = rb_Blue.Checked ? 11 : 21;
        }

        /// <summary>
        /// Shows the text of the robot being debugged (bBlue: it comes from the blue robot).
        /// </summary>
        public void UpdateDebugInfo(string info, bool bBlue)
        {
            if (bBlue != (DebugRobot == 11)) return;
            if (tb_Info.Text != info) tb_Info.Text = info;
        }
    }
}

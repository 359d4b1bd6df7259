using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CS.Base.Doc;

namespace CS.Rescue
{
    /// <summary>
    /// Shows the debug text of one virtual robot's AI: DebugRobot 11 = blue, 21 = red. The AI
    /// writes its variables as "name=value;..."; Variables (DebugConfig) chooses the ones shown.
    /// </summary>
    public class RobotDebugInfo : Form
    {
        public int DebugRobot = 11;
        private RadioButton rb_Blue;
        private RadioButton rb_Red;
        private TextBox tb_Info;
        private Button bt_Vars;
        private List<string> Vars = new List<string>();
        private List<bool> bDisp = new List<bool>();
        private string result = "";

        public RobotDebugInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.rb_Blue = new System.Windows.Forms.RadioButton();
            this.rb_Red = new System.Windows.Forms.RadioButton();
            this.tb_Info = new System.Windows.Forms.TextBox();
            this.bt_Vars = new System.Windows.Forms.Button();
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
            this.bt_Vars.Location = new System.Drawing.Point(228, 6);
            this.bt_Vars.Size = new System.Drawing.Size(84, 23);
            this.bt_Vars.Text = RscSYS.Get("Variables...", "变量...");
            this.bt_Vars.Click += new System.EventHandler(this.bt_Vars_Click);
            this.ClientSize = new System.Drawing.Size(324, 306);
            this.Controls.Add(this.rb_Blue);
            this.Controls.Add(this.rb_Red);
            this.Controls.Add(this.tb_Info);
            this.Controls.Add(this.bt_Vars);
            this.Name = "RobotDebugInfo";
            this.Text = RscSYS.Get("Debug AI", "AI调试");
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // With only two buttons, rb_Blue alone decides the robot. This runs for both the
            // button being checked and the one being cleared.
            DebugRobot = rb_Blue.Checked ? 11 : 21;
        }

        /// <summary>
        /// Shows the text of the robot being debugged (bBlue: it comes from the blue robot).
        /// </summary>
        public void UpdateDebugInfo(string info, bool bBlue)
        {
            // Text from the other robot, and null text, are ignored.
            if (bBlue != (DebugRobot == 11) || info == null) return;
            string text = "";
            foreach (string item in info.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // A part without '=' is used whole as the name. Example: "x=3;y=4" gives the lines
                // "x=3" and "y=4".
                string name = item.Split('=')[0].Trim();
                int i = Vars.IndexOf(name);
                if (i < 0)
                {
                    // A new name is shown by default. Vars and bDisp are added to together so that
                    // one index refers to the same variable in both.
                    Vars.Add(name);
                    bDisp.Add(true);
                    i = Vars.Count - 1;
                }
                if (bDisp[i]) text += item.Trim() + "\r\n";
            }
            // The result is added again on each update so that it stays under the variables.
            text += result;
            // The box is left alone when nothing changed, so it is not rewritten on every update.
            if (tb_Info.Text != text) tb_Info.Text = text;
        }

        /// <summary>
        /// The result of the run, shown under the variables.
        /// </summary>
        public void ShowResult(string res)
        {
            result = "\r\n" + res;
            tb_Info.Text += result;
        }

        private void bt_Vars_Click(object sender, EventArgs e)
        {
            // The lists are passed by reference, so any change DebugConfig makes applies from the
            // next update.
            new DebugConfig(Vars, bDisp).ShowDialog(this);
        }
    }
}

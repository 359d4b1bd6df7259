using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Rescue.Lib;

namespace CS.Rescue
{
    /// <summary>
    /// The score board above the simulator: remaining time, both teams' names and scores, and
    /// the latest message of each team.
    /// </summary>
    public class ScoreBoardForm : Form
    {
        private Label lb_Blue;
        private Label lb_Time;
        private Label lb_Red;
        private string lastText = "";

        public ScoreBoardForm()
        {
            this.lb_Blue = new System.Windows.Forms.Label();
            this.lb_Time = new System.Windows.Forms.Label();
            this.lb_Red = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lb_Blue.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lb_Blue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_Time.ForeColor = System.Drawing.Color.White;
            this.lb_Time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Red.ForeColor = System.Drawing.Color.Red;
            this.lb_Red.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BackColor = System.Drawing.Color.FromArgb(53, 55, 58);
            this.ClientSize = new System.Drawing.Size(900, 63);
            this.Controls.Add(this.lb_Blue);
            this.Controls.Add(this.lb_Time);
            this.Controls.Add(this.lb_Red);
            this.Name = "ScoreBoardForm";
            this.Text = "ScoreBoard";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Takes the given size just below a menu of menuHeight (the panel holds both): blue on
        /// the left, the time in the middle, red on the right.
        /// </summary>
        public void MoveResize(Size size, int menuHeight)
        {
            Location = new Point(0, menuHeight);
            Size = size;
            // Each team label gets a third and the time label takes the rest, so the three always
            // fill the width: 900 gives 300/300/300, 901 gives 300/301/300.
            int w = ClientSize.Width / 3;
            int h = ClientSize.Height;
            lb_Blue.SetBounds(0, 0, w, h);
            lb_Time.SetBounds(w, 0, ClientSize.Width - 2 * w, h);
            lb_Red.SetBounds(ClientSize.Width - w, 0, w, h);
            // The font follows the board height with a floor of 6 pt, e.g. 63 px high gives 12.6
            // pt.
            float fs = Math.Max(6f, h / 5f);
            foreach (Label l in new[] { lb_Blue, lb_Time, lb_Red })
                l.Font = new Font(FontFamily.GenericSansSerif, fs, FontStyle.Bold);
        }

        public void UpdateInfo(string time, List<ControlForm.SBInfoItem> info)
        {
            string blue = GameInfo.BlueTeam.Name + "  " + GameInfo.BlueTeam.Score.ToString();
            string red = GameInfo.RedTeam.Score.ToString() + "  " + GameInfo.RedTeam.Name;
            // With several items for one team the last one wins; any robot ID other than A counts
            // as red.
            foreach (ControlForm.SBInfoItem i in info)
            {
                if (i.robID == RobotID.A) blue = GameInfo.BlueTeam.Name + "  " + GameInfo.BlueTeam.Score.ToString() + "\r\n" + i.ShowInfo;
                else red = GameInfo.RedTeam.Score.ToString() + "  " + GameInfo.RedTeam.Name + "\r\n" + i.ShowInfo;
            }
            // The joined text is only used to notice a change, so the labels are not reset when
            // nothing has changed.
            string text = blue + "|" + time + "|" + red;
            if (text == lastText) return;
            lastText = text;
            lb_Blue.Text = blue;
            // Only the shown time is trimmed; the change test above uses it untrimmed.
            lb_Time.Text = time.Trim();
            lb_Red.Text = red;
        }
    }
}

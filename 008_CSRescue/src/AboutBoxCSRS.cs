using System;
using System.Windows.Forms;
using CS.Base.Doc;

namespace CS.Rescue
{
    /// <summary>
    /// About box: the program, its version and the chosen platform and map.
    /// </summary>
    public class AboutBoxCSRS : Form
    {
        private Label lb_Info;
        private Button bt_OK;

        public AboutBoxCSRS()
        {
            this.lb_Info = new System.Windows.Forms.Label();
            this.bt_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lb_Info.Location = new System.Drawing.Point(12, 12);
            this.lb_Info.Size = new System.Drawing.Size(300, 80);
            // The button's DialogResult closes a modal dialog, and the Click handler also closes
            // it when it is shown modeless.
            this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_OK.Location = new System.Drawing.Point(237, 100);
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.bt_OK.Click += (s, e) => Close();
            this.AcceptButton = this.bt_OK;
            this.ClientSize = new System.Drawing.Size(324, 135);
            this.Controls.Add(this.lb_Info);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxCSRS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("About", "关于");
            this.ResumeLayout(false);
            // Version and map info are read once, at construction, so a map chosen later is shown
            // only by a new instance.
            lb_Info.Text = "Rescue " + RscSYS.RCAP_RSCVersion + "\r\n" + PlatformSlectionForm.curMapInfo;
        }
    }
}

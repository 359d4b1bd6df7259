using System;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Rescue.Lib;

namespace CS.Rescue
{
    /// <summary>
    /// Shows the global camera in its own window of the simulator, or hides it.
    /// </summary>
    public class GlobalCameraWinForm : Form
    {
        private CheckBox cb_Show;

        public GlobalCameraWinForm()
        {
            this.cb_Show = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            this.cb_Show.Location = new System.Drawing.Point(12, 12);
            this.cb_Show.Size = new System.Drawing.Size(200, 20);
            this.cb_Show.Text = RscSYS.Get("Show the global camera in a window", "在窗口中显示全局相机");
            this.cb_Show.Checked = CSRS_Help.GetMainCamWindowPara().bShow;
            this.cb_Show.CheckedChanged += new System.EventHandler(this.cb_Show_CheckedChanged);
            this.ClientSize = new System.Drawing.Size(224, 44);
            this.Controls.Add(this.cb_Show);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GlobalCameraWinForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("Global Camera", "全局相机");
            this.ResumeLayout(false);
        }

        private void cb_Show_CheckedChanged(object sender, EventArgs e)
        {
            MainCamWindowPara p = CSRS_Help.GetMainCamWindowPara();
            p.bShow = cb_Show.Checked;
            CSRS_Help.SetMainCamWindowPara(p);
        }

        public bool ICameraShow()
        {
            return CSRS_Help.GetMainCamWindowPara().bShow;
        }
    }
}

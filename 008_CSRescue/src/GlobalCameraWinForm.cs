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
        private Button bt_OK;

        public GlobalCameraWinForm()
        {
            this.cb_Show = new System.Windows.Forms.CheckBox();
            this.bt_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.cb_Show.Location = new System.Drawing.Point(12, 12);
            this.cb_Show.Size = new System.Drawing.Size(276, 20);
            this.cb_Show.Text = RscSYS.Get("Show the global camera in a window", "在窗口中显示全局相机");
            // The box is set from the stored value before the handler is attached, so this first
            // assignment does not write the value back.
            this.cb_Show.Checked = CSRS_Help.GetMainCamWindowPara().bShow;
            this.cb_Show.CheckedChanged += new System.EventHandler(this.cb_Show_CheckedChanged);
            this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_OK.Location = new System.Drawing.Point(213, 42);
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.AcceptButton = this.bt_OK;
            // OK is both the accept and the cancel button, so Enter and Esc both close with OK;
            // each tick is already saved when it happens.
            this.CancelButton = this.bt_OK;
            this.ClientSize = new System.Drawing.Size(300, 77);
            this.Controls.Add(this.cb_Show);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GlobalCameraWinForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("Global Camera", "全局相机");
            this.ResumeLayout(false);
        }

        private void cb_Show_CheckedChanged(object sender, EventArgs e)
        {
            // The whole parameter set is fetched and stored again with only bShow changed.
            MainCamWindowPara p = CSRS_Help.GetMainCamWindowPara();
            p.bShow = cb_Show.Checked;
            CSRS_Help.SetMainCamWindowPara(p);
        }

        /// <summary>
        /// Reads the stored value, not the box.
        /// </summary>
        public bool ICameraShow()
        {
            return CSRS_Help.GetMainCamWindowPara().bShow;
        }
    }
}

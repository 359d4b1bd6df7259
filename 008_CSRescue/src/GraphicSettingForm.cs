using System;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Rescue.Lib;

namespace CS.Rescue
{
    /// <summary>
    /// Rendering settings of the simulator (quality level, shadows, sun intensity), sent with
    /// the map parameters.
    /// </summary>
    public class GraphicSettingForm : Form
    {
        private NumericUpDown nud_Quality;
        private CheckBox cb_Shadow;
        private NumericUpDown nud_Sun;
        private Button bt_OK;
        private Label lb_Quality;
        private Label lb_Sun;

        public GraphicSettingForm()
        {
            this.nud_Quality = new System.Windows.Forms.NumericUpDown();
            this.cb_Shadow = new System.Windows.Forms.CheckBox();
            this.nud_Sun = new System.Windows.Forms.NumericUpDown();
            this.bt_OK = new System.Windows.Forms.Button();
            this.lb_Quality = new System.Windows.Forms.Label();
            this.lb_Sun = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lb_Quality.Location = new System.Drawing.Point(12, 14);
            this.lb_Quality.Size = new System.Drawing.Size(100, 20);
            this.lb_Quality.Text = RscSYS.Get("Quality", "画质");
            this.lb_Sun.Location = new System.Drawing.Point(12, 70);
            this.lb_Sun.Size = new System.Drawing.Size(100, 20);
            this.lb_Sun.Text = RscSYS.Get("Sun intensity", "阳光强度");
            this.nud_Quality.Location = new System.Drawing.Point(118, 12);
            // Quality runs from 0 (the default minimum) to 5 in whole steps, so the int cast below
            // never drops a fraction.
            this.nud_Quality.Maximum = 5;
            this.cb_Shadow.Location = new System.Drawing.Point(12, 40);
            this.cb_Shadow.Text = RscSYS.Get("Shadow", "阴影");
            // Sun intensity runs from 0 to 8 in steps of 0.1, shown with one decimal.
            this.nud_Sun.DecimalPlaces = 1;
            this.nud_Sun.Increment = 0.1M;
            this.nud_Sun.Location = new System.Drawing.Point(118, 68);
            this.nud_Sun.Maximum = 8;
            this.bt_OK.Location = new System.Drawing.Point(163, 98);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            this.AcceptButton = this.bt_OK;
            this.ClientSize = new System.Drawing.Size(250, 133);
            this.Controls.Add(this.lb_Quality);
            this.Controls.Add(this.lb_Sun);
            this.Controls.Add(this.nud_Quality);
            this.Controls.Add(this.cb_Shadow);
            this.Controls.Add(this.nud_Sun);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GraphicSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("Graphic Setting", "图形设置");
            this.ResumeLayout(false);
            // Setting Value outside Minimum..Maximum throws, so stored values are clamped first: a
            // qualityLevel of 7 shows as 5, and a sunIntensity of -1 shows as 0.
            MapPara mp = CSRS_Help.GetMapPara();
            nud_Quality.Value = Math.Max(0, Math.Min(5, mp.qualityLevel));
            cb_Shadow.Checked = mp.bShadow;
            nud_Sun.Value = (decimal)Math.Max(0f, Math.Min(8f, mp.sunIntensity));
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // The current map parameters are fetched fresh, so only these three fields are
            // overwritten.
            MapPara mp = CSRS_Help.GetMapPara();
            mp.qualityLevel = (int)nud_Quality.Value;
            mp.bShadow = cb_Shadow.Checked;
            mp.sunIntensity = (float)nud_Sun.Value;
            CSRS_Help.UpdateMapPara(mp);
            // OK has no DialogResult of its own, so the form closes here, after the update.
            // Closing by the title bar returns Cancel and sends nothing.
            DialogResult = DialogResult.OK;
        }
    }
}

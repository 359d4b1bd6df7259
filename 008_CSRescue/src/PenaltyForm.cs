using System;
using System.Windows.Forms;
using CS.Base.Doc;

namespace CS.Rescue
{
    /// <summary>
    /// Chooses the robots to penalise (frozen for nine seconds).
    /// </summary>
    public class PenaltyForm : Form
    {
        public bool bBlueA = false;
        public bool bRedA = false;
        private CheckBox cb_BlueA;
        private CheckBox cb_RedA;
        private Button bt_OK;
        private Button bt_Cancel;

        public PenaltyForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cb_BlueA = new System.Windows.Forms.CheckBox();
            this.cb_RedA = new System.Windows.Forms.CheckBox();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.cb_BlueA.Location = new System.Drawing.Point(12, 12);
            this.cb_BlueA.Size = new System.Drawing.Size(160, 20);
            this.cb_BlueA.Text = RscSYS.Get("Blue team", "蓝队");
            this.cb_RedA.Location = new System.Drawing.Point(12, 38);
            this.cb_RedA.Size = new System.Drawing.Size(160, 20);
            this.cb_RedA.Text = RscSYS.Get("Red team", "红队");
            this.bt_OK.Location = new System.Drawing.Point(16, 68);
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(97, 68);
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.Text = RscSYS.Get("Cancel", "取消");
            this.AcceptButton = this.bt_OK;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(184, 103);
            this.Controls.Add(this.cb_BlueA);
            this.Controls.Add(this.cb_RedA);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PenaltyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("Penalty", "处罚");
            this.ResumeLayout(false);
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // The flags are copied only on OK; on Cancel they keep their values, false on a new
            // form.
            bBlueA = cb_BlueA.Checked;
            bRedA = cb_RedA.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}

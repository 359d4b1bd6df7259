using System;
using System.Drawing;
using System.Windows.Forms;
using CS.Base.Doc;

namespace CS.Rescue
{
    /// <summary>
    /// Password prompt before the power-user and task-editor paths. No password is held by the
    /// program, so no entry is accepted: bOK stays false.
    /// </summary>
    public class PasswordForm : Form
    {
        public bool bOK = false;
        private TextBox tb_Password;
        private Button bt_OK;
        private Button bt_Cancel;

        public PasswordForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.tb_Password.Location = new System.Drawing.Point(12, 12);
            this.tb_Password.Size = new System.Drawing.Size(200, 20);
            this.tb_Password.UseSystemPasswordChar = true;
            this.bt_OK.Location = new System.Drawing.Point(56, 42);
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(137, 42);
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.Text = RscSYS.Get("Cancel", "取消");
            this.AcceptButton = this.bt_OK;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(224, 77);
            this.Controls.Add(this.tb_Password);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("Password", "密码");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Every entry is rejected: bOK is reset to false and the form ends as Cancel, the same
            // as pressing Cancel.
            bOK = false;
            CBase.LanHelp.Show("Wrong password.", "密码错误。");
            DialogResult = DialogResult.Cancel;
        }
    }
}

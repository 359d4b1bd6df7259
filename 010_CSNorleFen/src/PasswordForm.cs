using System;
using System.Drawing;
using System.Windows.Forms;
using CS.Base.Doc;

namespace CS.NorleFen
{
    /// <summary>
    /// Password for editor mode (asked by the map dialog). No password is held by this code base,
    /// so the check never passes: bOK stays false and editor mode is turned off.
    /// </summary>
    public class PasswordForm : Form
    {
        public bool bOK = false;

        TextBox tB_Password;
        Button bt_OK;

        public PasswordForm()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            this.tB_Password = new TextBox();
            this.bt_OK = new Button();
            this.SuspendLayout();
            // 
            // tB_Password
            // 
            this.tB_Password.Location = new Point(20, 20);
            this.tB_Password.PasswordChar = '*';
            this.tB_Password.Size = new Size(200, 21);
            this.tB_Password.TabIndex = 0;
            // 
            // bt_OK
            // 
            this.bt_OK.DialogResult = DialogResult.OK;
            this.bt_OK.Location = new Point(145, 55);
            this.bt_OK.Size = new Size(75, 25);
            this.bt_OK.TabIndex = 1;
            this.bt_OK.Text = GP_SYS.Get("OK", "确定");
            // 
            // PasswordForm
            // 
            this.AcceptButton = this.bt_OK;
            this.ClientSize = new Size(240, 95);
            this.Controls.Add(this.tB_Password);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GP_SYS.Get("Password", "密码");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

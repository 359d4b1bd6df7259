using System;
using System.Windows.Forms;
using CS.Base.Doc;

namespace RED_StateMachine
{
    /// <summary>
    /// Asks for the name of a new or renamed statement (mn_name).
    /// </summary>
    public class NodeNameForm : Form
    {
        public string mn_name = "";

        protected Label lb_Name;
        protected TextBox tb_Name;
        private Button bt_OK;
        private Button bt_Cancel;

        public NodeNameForm()
        {
            InitializeComponent();
        }

        public NodeNameForm(string name) : this()
        {
            // mn_name starts as the given name, so after Cancel it still holds that name.
            mn_name = name;
            tb_Name.Text = name;
        }

        protected void bt_OK_Click(object sender, EventArgs e)
        {
            if (tb_Name.Text.Trim().Length == 0)
            {
                CBase.LanHelp.Show("Please enter a name.", "请输入名称。");
                return;
            }
            // The name is trimmed and a blank name is refused. Duplicate names are not checked
            // here.
            mn_name = tb_Name.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lb_Name = new System.Windows.Forms.Label();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lb_Name.Location = new System.Drawing.Point(12, 15);
            this.lb_Name.Size = new System.Drawing.Size(90, 20);
            this.lb_Name.Text = RscSYS.Get("Statement:", "语句：");
            this.tb_Name.Location = new System.Drawing.Point(105, 12);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(200, 20);
            this.bt_OK.Location = new System.Drawing.Point(149, 45);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 25);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(230, 45);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 25);
            this.bt_Cancel.Text = RscSYS.Get("Cancel", "取消");
            this.AcceptButton = this.bt_OK;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(320, 82);
            this.Controls.Add(this.lb_Name);
            this.Controls.Add(this.tb_Name);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NodeNameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("Statement Name", "语句名称");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

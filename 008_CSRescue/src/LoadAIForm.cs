using System;
using System.IO;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Rescue.Lib;

namespace CS.Rescue
{
    /// <summary>
    /// Picks the AI file a virtual robot loads: the last one is offered, Browse chooses another.
    /// </summary>
    public class LoadAIForm : Form
    {
        public string AIFile;
        private DIY_WheelWithArm_RobotEntity robot;
        private TextBox tb_AIFile;
        private Button bt_Browse;
        private Button bt_OK;
        private Button bt_Cancel;

        public LoadAIForm(string aiFile, DIY_WheelWithArm_RobotEntity robot)
        {
            // AIFile keeps the passed value unless OK is pressed with an existing file, so Cancel
            // returns it unchanged.
            AIFile = aiFile;
            this.robot = robot;
            InitializeComponent();
            tb_AIFile.Text = aiFile;
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        private void InitializeComponent()
        {
            this.tb_AIFile = new System.Windows.Forms.TextBox();
            this.bt_Browse = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.tb_AIFile.Location = new System.Drawing.Point(12, 12);
            this.tb_AIFile.Size = new System.Drawing.Size(300, 20);
            this.bt_Browse.Location = new System.Drawing.Point(318, 10);
            this.bt_Browse.Size = new System.Drawing.Size(75, 23);
            this.bt_Browse.Text = RscSYS.Get("Browse...", "浏览...");
            this.bt_Browse.Click += new System.EventHandler(this.bt_Browse_Click);
            this.bt_OK.Location = new System.Drawing.Point(237, 44);
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(318, 44);
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.Text = RscSYS.Get("Cancel", "取消");
            this.AcceptButton = this.bt_OK;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(405, 79);
            this.Controls.Add(this.tb_AIFile);
            this.Controls.Add(this.bt_Browse);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadAIForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bt_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Lists .dll and .so files first; the second entry allows any extension.
            ofd.Filter = "AI (*.dll;*.so)|*.dll;*.so|" + RscSYS.Get("All files", "所有文件") + " (*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tb_AIFile.Text = ofd.FileName;
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // File.Exists is false for an empty path or a folder, so the form stays open until a
            // real file is given.
            if (!File.Exists(tb_AIFile.Text))
            {
                CBase.LanHelp.Show("Please choose an AI file.", "请选择AI文件。");
                return;
            }
            AIFile = tb_AIFile.Text;
            DialogResult = DialogResult.OK;
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using CS.Base.Doc;

namespace RED_StateMachine
{
    /// <summary>
    /// Asks for a new project's name, folder, team name and team ID. The folder comes back with
    /// a trailing separator, because the project file is ProjectFolder + ProjectName + ".smp".
    /// </summary>
    public class CreateProjFrm : Form
    {
        public string pProjName;
        public string pProjFolder;
        public string pTeamName;
        public string pTeamID;

        private Label lb_ProjName;
        private Label lb_ProjFolder;
        private Label lb_TeamName;
        private Label lb_TeamID;
        private TextBox tb_ProjName;
        private TextBox tb_ProjFolder;
        private TextBox tb_TeamName;
        private TextBox tb_TeamID;
        private Button bt_Browse;
        private Button bt_OK;
        private Button bt_Cancel;

        public CreateProjFrm(string projName, string projFolder, string teamName, string teamID)
        {
            InitializeComponent();
            tb_ProjName.Text = projName;
            tb_ProjFolder.Text = projFolder;
            tb_TeamName.Text = teamName;
            tb_TeamID.Text = teamID;
        }

        private void bt_Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                // SelectedPath usually has no trailing separator; OK adds one.
                tb_ProjFolder.Text = fbd.SelectedPath;
            }
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            string name = tb_ProjName.Text.Trim();
            string folder = tb_ProjFolder.Text.Trim();
            // The name becomes the .smp file name, so characters invalid in a file name are
            // refused, as are empty fields.
            if (name.Length == 0 || folder.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                CBase.LanHelp.Show("Please enter a project name and folder.", "请输入工程名称和文件夹。");
                return;
            }
            // Either slash counts as a trailing separator, so "D:\AI" becomes "D:\AI\" and
            // "D:\AI\" stays as it is.
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()) && !folder.EndsWith("/") && !folder.EndsWith("\\"))
            {
                folder += Path.DirectorySeparatorChar;
            }
            // The folder is created now, before the project is saved into it. An exception from
            // this call is not caught here.
            Directory.CreateDirectory(folder);
            pProjName = name;
            pProjFolder = folder;
            // Inner spaces are removed as well, so "Red Team" becomes "RedTeam".
            pTeamName = tb_TeamName.Text.Trim().Replace(" ", "");
            pTeamID = tb_TeamID.Text.Trim();
            // The p fields are set only on a valid OK. After Cancel they stay null.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lb_ProjName = new System.Windows.Forms.Label();
            this.lb_ProjFolder = new System.Windows.Forms.Label();
            this.lb_TeamName = new System.Windows.Forms.Label();
            this.lb_TeamID = new System.Windows.Forms.Label();
            this.tb_ProjName = new System.Windows.Forms.TextBox();
            this.tb_ProjFolder = new System.Windows.Forms.TextBox();
            this.tb_TeamName = new System.Windows.Forms.TextBox();
            this.tb_TeamID = new System.Windows.Forms.TextBox();
            this.bt_Browse = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lb_ProjName.Location = new System.Drawing.Point(12, 15);
            this.lb_ProjName.Size = new System.Drawing.Size(100, 20);
            this.lb_ProjName.Text = RscSYS.Get("Project name:", "工程名称：");
            this.lb_ProjFolder.Location = new System.Drawing.Point(12, 45);
            this.lb_ProjFolder.Size = new System.Drawing.Size(100, 20);
            this.lb_ProjFolder.Text = RscSYS.Get("Folder:", "文件夹：");
            this.lb_TeamName.Location = new System.Drawing.Point(12, 75);
            this.lb_TeamName.Size = new System.Drawing.Size(100, 20);
            this.lb_TeamName.Text = RscSYS.Get("Team name:", "队名：");
            this.lb_TeamID.Location = new System.Drawing.Point(12, 105);
            this.lb_TeamID.Size = new System.Drawing.Size(100, 20);
            this.lb_TeamID.Text = RscSYS.Get("Team ID:", "队号：");
            this.tb_ProjName.Location = new System.Drawing.Point(115, 12);
            this.tb_ProjName.Name = "tb_ProjName";
            this.tb_ProjName.Size = new System.Drawing.Size(260, 20);
            this.tb_ProjFolder.Location = new System.Drawing.Point(115, 42);
            this.tb_ProjFolder.Name = "tb_ProjFolder";
            this.tb_ProjFolder.Size = new System.Drawing.Size(230, 20);
            this.bt_Browse.Location = new System.Drawing.Point(350, 41);
            this.bt_Browse.Name = "bt_Browse";
            this.bt_Browse.Size = new System.Drawing.Size(25, 22);
            this.bt_Browse.Text = "...";
            this.bt_Browse.Click += new System.EventHandler(this.bt_Browse_Click);
            this.tb_TeamName.Location = new System.Drawing.Point(115, 72);
            this.tb_TeamName.Name = "tb_TeamName";
            this.tb_TeamName.Size = new System.Drawing.Size(260, 20);
            this.tb_TeamID.Location = new System.Drawing.Point(115, 102);
            this.tb_TeamID.Name = "tb_TeamID";
            this.tb_TeamID.Size = new System.Drawing.Size(260, 20);
            this.bt_OK.Location = new System.Drawing.Point(219, 135);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(75, 25);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(300, 135);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(75, 25);
            this.bt_Cancel.Text = RscSYS.Get("Cancel", "取消");
            this.AcceptButton = this.bt_OK;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(390, 172);
            this.Controls.Add(this.lb_ProjName);
            this.Controls.Add(this.lb_ProjFolder);
            this.Controls.Add(this.lb_TeamName);
            this.Controls.Add(this.lb_TeamID);
            this.Controls.Add(this.tb_ProjName);
            this.Controls.Add(this.tb_ProjFolder);
            this.Controls.Add(this.bt_Browse);
            this.Controls.Add(this.tb_TeamName);
            this.Controls.Add(this.tb_TeamID);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateProjFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("New Project", "新工程");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

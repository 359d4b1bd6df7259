using System.Windows.Forms;
using CS.Base.Doc;

namespace RED_StateMachine
{
    /// <summary>
    /// A small window that shows the team name of the project being edited.
    /// </summary>
    public class TeamNameForm : Form
    {
        private Label lb_TeamName;

        public TeamNameForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The label fills the whole client area, so the name is shown centred in the window.
        /// </summary>
        public void SetTeamName(string name)
        {
            lb_TeamName.Text = name;
        }

        private void InitializeComponent()
        {
            this.lb_TeamName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lb_TeamName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_TeamName.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.lb_TeamName.Name = "lb_TeamName";
            this.lb_TeamName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ClientSize = new System.Drawing.Size(240, 40);
            this.Controls.Add(this.lb_TeamName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TeamNameForm";
            this.ShowInTaskbar = false;
            this.Text = RscSYS.Get("Team", "队名");
            this.ResumeLayout(false);
        }
    }
}

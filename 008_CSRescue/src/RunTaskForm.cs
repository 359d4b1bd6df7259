using System;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Rescue.Lib;

namespace CS.Rescue
{
    /// <summary>
    /// Shows the assessment task now running (name of ICh_Task_Manager.curTask).
    /// </summary>
    public class RunTaskForm : Form
    {
        private Label lb_Task;

        public RunTaskForm()
        {
            this.lb_Task = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lb_Task.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Task.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ClientSize = new System.Drawing.Size(260, 60);
            this.Controls.Add(this.lb_Task);
            this.Name = "RunTaskForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = RscSYS.Get("Task", "任务");
            this.TopMost = true;
            this.ResumeLayout(false);
            // curTask may be out of range or point at an empty slot; the label then stays empty
            // instead of throwing.
            int t = ICh_Task_Manager.curTask;
            if (t >= 0 && t < ICh_Task_Manager.MyTaskList.Count && ICh_Task_Manager.MyTaskList[t] != null)
                lb_Task.Text = ICh_Task_Manager.MyTaskList[t].TaskName;
        }
    }
}

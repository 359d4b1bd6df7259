using System;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Rescue.Lib;

namespace CS.Rescue
{
    /// <summary>
    /// Task editor: lists the assessment tasks; Update tells the control panel (bUpdateTask,
    /// polled by its update timer) to reload them.
    /// </summary>
    public class TaskEditFrm : Form
    {
        /// <summary>
        /// Static, so any editor's button sets it; this form only ever sets it to true, and
        /// clearing it is left to the control panel that polls it.
        /// </summary>
        public static bool bUpdateTask = false;
        private ListBox lb_Tasks;
        private Button bt_Update;

        public TaskEditFrm()
        {
            this.lb_Tasks = new System.Windows.Forms.ListBox();
            this.bt_Update = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lb_Tasks.Location = new System.Drawing.Point(12, 12);
            this.lb_Tasks.Size = new System.Drawing.Size(240, 160);
            this.bt_Update.Location = new System.Drawing.Point(177, 180);
            this.bt_Update.Size = new System.Drawing.Size(75, 23);
            this.bt_Update.Text = RscSYS.Get("Update", "更新");
            this.bt_Update.Click += (s, e) => { bUpdateTask = true; };
            this.ClientSize = new System.Drawing.Size(264, 215);
            this.Controls.Add(this.lb_Tasks);
            this.Controls.Add(this.bt_Update);
            this.Name = "TaskEditFrm";
            this.Text = RscSYS.Get("Tasks", "任务");
            this.ResumeLayout(false);
            // Null tasks are skipped, so a list position may not equal the task's index in
            // MyTaskList.
            foreach (ICh_Task t in ICh_Task_Manager.MyTaskList)
                if (t != null) lb_Tasks.Items.Add(t.TaskName);
        }
    }
}

using System;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Rescue.Lib;

namespace CS.Rescue
{
    /// <summary>
    /// Before a mixed game: shows whether each real robot is connected; OK starts the game.
    /// </summary>
    public class RealbotConfigForm : Form
    {
        private Label lb_Info;
        private Button bt_OK;
        private Button bt_Cancel;

        public RealbotConfigForm()
        {
            InitializeComponent();
            // The states are read once here and are not refreshed while the form is open.
            lb_Info.Text = RscSYS.Get("Real blue robot: ", "蓝色实体机器人：") + State(AllEntities.Real_Blue) + "\r\n"
                + RscSYS.Get("Real red robot: ", "红色实体机器人：") + State(AllEntities.Real_Red);
        }

        private static string State(WheelBot_Real robot)
        {
            // A missing robot counts as not connected.
            return (robot != null && robot.bConnected) ? RscSYS.Get("connected", "已连接") : RscSYS.Get("not connected", "未连接");
        }

        private void InitializeComponent()
        {
            this.lb_Info = new System.Windows.Forms.Label();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lb_Info.Location = new System.Drawing.Point(12, 12);
            this.lb_Info.Size = new System.Drawing.Size(240, 40);
            this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_OK.Location = new System.Drawing.Point(96, 60);
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(177, 60);
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.Text = RscSYS.Get("Cancel", "取消");
            this.AcceptButton = this.bt_OK;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(264, 95);
            this.Controls.Add(this.lb_Info);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RealbotConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = RscSYS.Get("Real robots", "实体机器人");
            this.ResumeLayout(false);
        }
    }
}

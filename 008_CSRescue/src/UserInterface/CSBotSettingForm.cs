using System;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Rescue.Lib;

namespace CS.Rescue.UserInterface
{
    /// <summary>
    /// Settings of a virtual robot: its front camera shown in a window of the simulator
    /// (cameraOnly: only that choice is offered).
    /// </summary>
    public class CSBotSettingForm : Form
    {
        private DIY_WheelWithArm_RobotEntity robot;
        private CheckBox cb_FrontCam;
        private Label lb_Name;
        private Button bt_OK;

        public CSBotSettingForm(DIY_WheelWithArm_RobotEntity robot, bool cameraOnly)
        {
            this.robot = robot;
            this.cb_FrontCam = new System.Windows.Forms.CheckBox();
            this.lb_Name = new System.Windows.Forms.Label();
            this.bt_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lb_Name.Location = new System.Drawing.Point(12, 12);
            this.lb_Name.Size = new System.Drawing.Size(276, 20);
            // With cameraOnly the name line is hidden and everything below moves up 26 px: the box
            // 38→12, OK 68→42, height 103→77.
            this.lb_Name.Visible = !cameraOnly;
            this.cb_FrontCam.Location = new System.Drawing.Point(12, cameraOnly ? 12 : 38);
            this.cb_FrontCam.Size = new System.Drawing.Size(276, 20);
            this.cb_FrontCam.Text = RscSYS.Get("Show the front camera in a window", "在窗口中显示前置相机");
            this.cb_FrontCam.CheckedChanged += new System.EventHandler(this.cb_FrontCam_CheckedChanged);
            this.bt_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_OK.Location = new System.Drawing.Point(213, cameraOnly ? 42 : 68);
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.Text = RscSYS.Get("OK", "确定");
            this.AcceptButton = this.bt_OK;
            // OK is also the cancel button, so Esc closes with DialogResult.OK; the box is applied
            // as it toggles, so there is nothing to undo.
            this.CancelButton = this.bt_OK;
            this.ClientSize = new System.Drawing.Size(300, cameraOnly ? 77 : 103);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.lb_Name);
            this.Controls.Add(this.cb_FrontCam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CSBotSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            if (robot != null)
            {
                Text = robot.Name;
                lb_Name.Text = robot.Name + " (" + robot.GetTeamName() + ")";
                // The handler is already attached, so this may write the read value straight back
                // through SetBotPara.
                cb_FrontCam.Checked = robot.GetBotPara().bShowFrontCam;
            }
        }

        private void cb_FrontCam_CheckedChanged(object sender, EventArgs e)
        {
            // With no robot the box toggles but nothing is stored.
            if (robot == null) return;
            // The change is written back with SetBotPara instead of being left on the value
            // GetBotPara returned.
            DIY_WheelWithArm_RobotEntity.BotPara p = robot.GetBotPara();
            p.bShowFrontCam = cb_FrontCam.Checked;
            robot.SetBotPara(p);
        }

        public bool ICameraShow()
        {
            // False when the form was opened without a robot.
            return robot != null && robot.GetBotPara().bShowFrontCam;
        }
    }
}

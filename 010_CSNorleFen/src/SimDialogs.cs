using System;
using System.Drawing;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.NorleFen.Lib;

namespace CS.NorleFen
{
    /// <summary>
    /// Rendering settings of the simulator.
    /// </summary>
    public class GraphicSettingForm : PanelDialog
    {
        public GraphicSettingForm() : base("Graphic Settings", "图形设置") { }
    }

    /// <summary>
    /// Whether the global camera is shown in a small window.
    /// </summary>
    public class GlobalCameraWinForm : Form
    {
        /// <summary>
        /// Static: the choice outlives the form and is shared by every instance; it starts as false
        /// for each run of the program.
        /// </summary>
        static bool bShow = false;
        CheckBox cB_Show;

        public GlobalCameraWinForm()
        {
            this.cB_Show = new CheckBox();
            this.SuspendLayout();
            this.cB_Show.Location = new Point(20, 20);
            this.cB_Show.Size = new Size(240, 24);
            this.cB_Show.Text = GP_SYS.Get("Show the global camera in a window", "在小窗口中显示全局摄像头");
            // Set before the handler is attached, so filling the box writes nothing back.
            this.cB_Show.Checked = bShow;
            this.cB_Show.CheckedChanged += (s, e) => bShow = cB_Show.Checked;
            this.ClientSize = new Size(280, 70);
            this.Controls.Add(this.cB_Show);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GP_SYS.Get("Global Camera", "全局摄像头");
            this.ResumeLayout(false);
        }

        public bool ICameraShow() { return bShow; }
    }

    /// <summary>
    /// Robot settings: the front camera and laser shown in the simulator.
    /// </summary>
    public class CSBotSettingForm : Form
    {
        BRASAREL_WheelWithArm_RobotEntity Robot;
        CheckBox cB_Cam, cB_Laser;

        public CSBotSettingForm(BRASAREL_WheelWithArm_RobotEntity robot, bool bCameraOnly)
        {
            Robot = robot;
            // robot must not be null: its parameters are read at once, and the handlers and
            // ICameraShow use it without a check.
            var para = robot.GetBotPara();
            this.cB_Cam = new CheckBox();
            this.cB_Laser = new CheckBox();
            this.SuspendLayout();
            this.cB_Cam.Location = new Point(20, 20);
            this.cB_Cam.Size = new Size(240, 24);
            this.cB_Cam.Text = GP_SYS.Get("Show the robot camera", "显示机器人摄像头");
            // Both boxes are filled before their handlers are attached, so opening the form
            // changes nothing.
            this.cB_Cam.Checked = para.bShowFrontCam;
            // Each toggle reads fresh parameters, so a change made through the other box is not
            // overwritten with a stale copy.
            this.cB_Cam.CheckedChanged += (s, e) => { var p = Robot.GetBotPara(); p.SetShowCam(cB_Cam.Checked); Robot.SetBotPara(p); };
            this.cB_Laser.Location = new Point(20, 50);
            this.cB_Laser.Size = new Size(240, 24);
            this.cB_Laser.Text = GP_SYS.Get("Show the laser", "显示激光");
            this.cB_Laser.Checked = para.bShowLaser;
            // The laser box is only hidden; the form keeps its full 280×90 size.
            this.cB_Laser.Visible = !bCameraOnly;
            this.cB_Laser.CheckedChanged += (s, e) => { var p = Robot.GetBotPara(); p.SetShowLaser(cB_Laser.Checked); Robot.SetBotPara(p); };
            this.ClientSize = new Size(280, 90);
            this.Controls.Add(this.cB_Cam);
            this.Controls.Add(this.cB_Laser);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GP_SYS.Get("Robot Settings", "机器人设置");
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reads the robot's current parameters, so changes made elsewhere count as well.
        /// </summary>
        public bool ICameraShow() { return Robot.GetBotPara().bShowFrontCam; }
    }

    /// <summary>
    /// About box: product and core versions.
    /// </summary>
    public class AboutBoxCSRS : PanelDialog
    {
        public AboutBoxCSRS() : base("About", "关于")
        {
            // The core version goes on a second line.
            textBox_Info.Text = Application.ProductName + " " + Application.ProductVersion + "\r\n" + CSF.CoreVersion;
        }
    }
}

using System;
using System.IO.Ports;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Device;

namespace CS.Rescue
{
    /// <summary>
    /// Chooses the USB serial port and the robot ID of a real robot before it is connected. A
    /// port that is not listed (a pseudo-terminal, say) may be typed in.
    /// </summary>
    public class AddRealRobotForm : Form
    {
        public ComPara PortPara;
        public string RobotID;
        private ComboBox cb_Port;
        private TextBox tb_ID;
        private Button bt_OK;
        private Button bt_Cancel;
        private Label lb_Port;
        private Label lb_ID;

        /// <summary>
        /// RobotID starts as the given id, so Cancel leaves it unchanged. The port box is a
        /// DropDown, so a name that is not listed can be typed.
        /// </summary>
        public AddRealRobotForm(string nickname, string id)
        {
            RobotID = id;
            InitializeComponent();
            Text = nickname;
            tb_ID.Text = id;
            cb_Port.Items.AddRange(ComPortInfo.GetCOMPortUSB().ToArray());
            // With no USB port found nothing is selected, and the port must be typed.
            if (cb_Port.Items.Count > 0) cb_Port.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.cb_Port = new System.Windows.Forms.ComboBox();
            this.tb_ID = new System.Windows.Forms.TextBox();
            this.bt_OK = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.lb_Port = new System.Windows.Forms.Label();
            this.lb_ID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lb_Port.Location = new System.Drawing.Point(12, 15);
            this.lb_Port.Size = new System.Drawing.Size(70, 20);
            this.lb_Port.Text = RscSYS.Get("Port", "端口");
            this.lb_ID.Location = new System.Drawing.Point(12, 43);
            this.lb_ID.Size = new System.Drawing.Size(70, 20);
            this.lb_ID.Text = RscSYS.Get("Robot ID", "机器人ID");
            this.cb_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb_Port.Location = new System.Drawing.Point(88, 12);
            this.cb_Port.Size = new System.Drawing.Size(160, 21);
            this.tb_ID.Location = new System.Drawing.Point(88, 40);
            this.tb_ID.Size = new System.Drawing.Size(160, 20);
            this.bt_OK.Location = new System.Drawing.Point(92, 70);
            this.bt_OK.Size = new System.Drawing.Size(75, 23);
            this.bt_OK.Text = RscSYS.Get("Connect", "连接");
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Cancel.Location = new System.Drawing.Point(173, 70);
            this.bt_Cancel.Size = new System.Drawing.Size(75, 23);
            this.bt_Cancel.Text = RscSYS.Get("Cancel", "取消");
            this.AcceptButton = this.bt_OK;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new System.Drawing.Size(260, 105);
            this.Controls.Add(this.lb_Port);
            this.Controls.Add(this.lb_ID);
            this.Controls.Add(this.cb_Port);
            this.Controls.Add(this.tb_ID);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddRealRobotForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            // With an empty port the click does nothing and the dialog stays open.
            if (cb_Port.Text.Trim().Length == 0) return;
            ComPara p = new ComPara();
            p.PortName = cb_Port.Text.Trim();
            // The serial settings are fixed at 115200 baud, 8 data bits, no parity and one stop
            // bit.
            p.BaudRate = 115200;
            p.DataBits = 8;
            p.Parity = Parity.None;
            p.StopBits = StopBits.One;
            PortPara = p;
            RobotID = tb_ID.Text;
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }
    }
}

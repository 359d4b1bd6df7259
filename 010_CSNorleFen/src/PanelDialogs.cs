/*
 * Builds the panel's small dialogs, each a fixed-size form centred on screen with its texts chosen
 * by GP_SYS.Get from an English and a Chinese string. PanelDialog supplies a read-only text area
 * and an OK button, and seven dialogs derive from it, changing only the title, the text or what OK
 * does. ComPortDialog lists USB serial ports and, on OK, builds a ComPara and calls the virtual
 * Connect, staying open until Connect returns true; the referee-box subclasses override Connect to
 * open their box on that port. Results go back to the caller through public fields such as
 * RefereeType, PortPara and RobotID, or the static bUpdateTask.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CBase;
using CS.Base.Doc;
using CS.Device;
using CS.NorleFen.Lib;

namespace CS.NorleFen
{
    /// <summary>
    /// A small dialog with one text area and an OK button: the base of the panel's plain dialogs.
    /// </summary>
    public class PanelDialog : Form
    {
        protected TextBox textBox_Info;
        protected Button bt_OK;

        public PanelDialog(string en, string cn)
        {
            InitializeComponent();
            // The title is set after InitializeComponent, so it replaces any text the layout code
            // gives the form.
            this.Text = GP_SYS.Get(en, cn);
        }

        /// <summary>
        /// With DialogResult OK and AcceptButton, a click or Enter closes a modal dialog with OK,
        /// unless a subclass changes bt_OK.
        /// </summary>
        void InitializeComponent()
        {
            this.textBox_Info = new TextBox();
            this.bt_OK = new Button();
            this.SuspendLayout();
            // 
            // textBox_Info
            // 
            this.textBox_Info.Location = new Point(12, 12);
            this.textBox_Info.Multiline = true;
            this.textBox_Info.ReadOnly = true;
            this.textBox_Info.ScrollBars = ScrollBars.Vertical;
            this.textBox_Info.Size = new Size(316, 150);
            this.textBox_Info.TabIndex = 0;
            // 
            // bt_OK
            // 
            this.bt_OK.DialogResult = DialogResult.OK;
            this.bt_OK.Location = new Point(253, 170);
            this.bt_OK.Size = new Size(75, 25);
            this.bt_OK.TabIndex = 1;
            this.bt_OK.Text = GP_SYS.Get("OK", "确定");
            // 
            // PanelDialog
            // 
            this.AcceptButton = this.bt_OK;
            this.ClientSize = new Size(340, 205);
            this.Controls.Add(this.textBox_Info);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// The robot's AI debug text (what the AI writes to its debug output), refreshed by the panel tick.
    /// </summary>
    public class RobotDebugInfo : PanelDialog
    {
        /// <summary>11: the blue robot.</summary>
        public int DebugRobot = 11;

        public RobotDebugInfo() : base("Robot Debug Information", "机器人调试信息")
        {
            // With DialogResult None the button no longer ends the dialog by itself; the Click
            // handler closes the form instead.
            this.bt_OK.DialogResult = DialogResult.None;
            this.bt_OK.Click += (s, e) => Close();
        }

        /// <summary>
        /// bReplace true overwrites the text; false appends, and AppendText moves the caret to the
        /// end so the newest output stays in view.
        /// </summary>
        public void UpdateDebugInfo(string info, bool bReplace)
        {
            if (bReplace)
                textBox_Info.Text = info;
            else
                textBox_Info.AppendText(info);
        }
    }

    /// <summary>
    /// The AI assistant program; the panel shows this form only when the program is installed.
    /// </summary>
    public class AIAssistantForm : PanelDialog
    {
        /// <summary>
        /// Built once, when the class is first used, from the folder CSF.Get returns.
        /// </summary>
        public static string FileNameEXE = CSF.Get(CSFolder.CSRS_APP_Bin) + "AIAssistant.exe";

        public AIAssistantForm() : base("AI Assistant", "AI助手")
        {
            textBox_Info.Text = FileNameEXE;
            // The program starts only if the file exists, but bt_OK keeps DialogResult OK, so the
            // dialog closes either way.
            this.bt_OK.Click += (s, e) => { if (File.Exists(FileNameEXE)) System.Diagnostics.Process.Start(FileNameEXE); };
        }
    }

    /// <summary>
    /// Asks which referee box the mixed (real + virtual) game uses.
    /// </summary>
    public class RefereeBoxTypeSelectionForm : Form
    {
        public enum RefereeBoxType { None, ZigBee, TCP, Wire }

        /// <summary>
        /// Stays None unless OK is clicked, so closing with the title-bar button leaves None for
        /// the caller to see.
        /// </summary>
        public RefereeBoxType RefereeType = RefereeBoxType.None;

        RadioButton rB_ZigBee, rB_TCP, rB_Wire;
        Button bt_OK;

        public RefereeBoxTypeSelectionForm()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            this.rB_ZigBee = new RadioButton();
            this.rB_TCP = new RadioButton();
            this.rB_Wire = new RadioButton();
            this.bt_OK = new Button();
            this.SuspendLayout();
            this.rB_ZigBee.Location = new Point(20, 15);
            this.rB_ZigBee.Size = new Size(220, 24);
            this.rB_ZigBee.Text = GP_SYS.Get("Wireless referee box", "无线裁判盒");
            this.rB_ZigBee.Checked = true;
            this.rB_TCP.Location = new Point(20, 45);
            this.rB_TCP.Size = new Size(220, 24);
            this.rB_TCP.Text = GP_SYS.Get("Network (TCP) referee gates", "网络裁判门");
            this.rB_Wire.Location = new Point(20, 75);
            this.rB_Wire.Size = new Size(220, 24);
            this.rB_Wire.Text = GP_SYS.Get("Wired referee gates", "有线裁判门");
            this.bt_OK.DialogResult = DialogResult.OK;
            this.bt_OK.Location = new Point(165, 110);
            this.bt_OK.Size = new Size(75, 25);
            this.bt_OK.Text = GP_SYS.Get("OK", "确定");
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            this.AcceptButton = this.bt_OK;
            this.ClientSize = new Size(260, 150);
            this.Controls.Add(this.rB_ZigBee);
            this.Controls.Add(this.rB_TCP);
            this.Controls.Add(this.rB_Wire);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GP_SYS.Get("Referee Box", "裁判盒");
            this.ResumeLayout(false);
        }

        void bt_OK_Click(object sender, EventArgs e)
        {
            // ZigBee is checked at start, and Wire is the fallback whenever neither of the other
            // two is checked.
            if (rB_ZigBee.Checked) RefereeType = RefereeBoxType.ZigBee;
            else if (rB_TCP.Checked) RefereeType = RefereeBoxType.TCP;
            else RefereeType = RefereeBoxType.Wire;
        }
    }

    /// <summary>
    /// Picks a serial port (USB serial ports found by ComPortInfo) for a serial device.
    /// </summary>
    public class ComPortDialog : Form
    {
        protected ComboBox cB_Port;
        protected TextBox tB_ID;
        protected Button bt_OK;

        /// <summary>
        /// Null until OK is clicked with a port selected.
        /// </summary>
        public ComPara PortPara;

        public ComPortDialog(string en, string cn, string id)
        {
            InitializeComponent();
            this.Text = GP_SYS.Get(en, cn);
            tB_ID.Text = id;
            // The port info is updated before GetCOMPortUSB is read, so the list reflects the
            // ports present when the dialog opens.
            ComPortInfo.Update_COMPortsInfo();
            foreach (string p in ComPortInfo.GetCOMPortUSB()) cB_Port.Items.Add(p);
            // With no USB port found the list stays empty and nothing is selected, which
            // bt_OK_Click reports.
            if (cB_Port.Items.Count > 0) cB_Port.SelectedIndex = 0;
        }

        void InitializeComponent()
        {
            this.cB_Port = new ComboBox();
            this.tB_ID = new TextBox();
            this.bt_OK = new Button();
            this.SuspendLayout();
            this.cB_Port.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cB_Port.Location = new Point(20, 15);
            this.cB_Port.Size = new Size(220, 21);
            this.tB_ID.Location = new Point(20, 45);
            this.tB_ID.Size = new Size(220, 21);
            this.bt_OK.Location = new Point(165, 80);
            this.bt_OK.Size = new Size(75, 25);
            this.bt_OK.Text = GP_SYS.Get("OK", "确定");
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            this.AcceptButton = this.bt_OK;
            this.ClientSize = new Size(260, 120);
            this.Controls.Add(this.cB_Port);
            this.Controls.Add(this.tB_ID);
            this.Controls.Add(this.bt_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void bt_OK_Click(object sender, EventArgs e)
        {
            // bt_OK has no DialogResult, so every early return, and a failed Connect, leaves the
            // dialog open for another try.
            if (cB_Port.SelectedItem == null)
            {
                GP_SYS.Show("No serial port found!", "没有找到串口!");
                return;
            }
            PortPara = new ComPara();
            PortPara.PortName = cB_Port.SelectedItem.ToString();
            if (Connect())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// The base accepts any port; subclasses such as AddRealRobotForm that do not override it
        /// close as soon as a port is chosen.
        /// </summary>
        protected virtual bool Connect() { return true; }
    }

    /// <summary>
    /// Port and robot ID of the real robot the panel connects.
    /// </summary>
    public class AddRealRobotForm : ComPortDialog
    {
        /// <summary>
        /// Read live from the text box, so it returns whatever the user typed over the id passed to
        /// the constructor.
        /// </summary>
        public string RobotID { get { return tB_ID.Text; } }

        public AddRealRobotForm(string nickname, string id)
            : base("Add Real Robot: " + nickname, "添加真实机器人: " + nickname, id)
        {
        }
    }

    /// <summary>
    /// Connects the wireless referee box (AllEntities.Referee).
    /// </summary>
    public class RefereeBoxForm : ComPortDialog
    {
        public RefereeBoxForm() : base("Wireless Referee Box", "无线裁判盒", CarRacingReferee.BoxID) { }

        protected override bool Connect()
        {
            // An existing referee object is reused; only a missing one is created before
            // connecting.
            if (AllEntities.Referee == null) AllEntities.Referee = new CarRacingReferee();
            return AllEntities.Referee.Connect(PortPara);
        }
    }

    /// <summary>
    /// Connects the wired referee gates.
    /// </summary>
    public class RefereeBoxWireForm : ComPortDialog
    {
        public RefereeBoxWireForm() : base("Wired Referee Gates", "有线裁判门", WireRefereeBox.BoxID) { }

        /// <summary>
        /// The panel checks both gates as soon as this dialog closes, so it waits (up to 3 s) for
        /// the gates to answer the box's query.
        /// </summary>
        protected override bool Connect()
        {
            if (!WireRefereeBox.Connect(PortPara)) return false;
            DateTime end = DateTime.Now.AddSeconds(3);
            // Polls about every 50 ms, at most about 60 times; DoEvents keeps the form painting
            // while it waits.
            while (DateTime.Now < end && !(WireRefereeBox.IsStartGateRegged() && WireRefereeBox.IsEndGateRegged()))
            {
                WireRefereeBox.UpdateConectionStatus();
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // Once the port is open this returns true whether or not both gates answered within
            // the 3 s.
            return true;
        }
    }

    /// <summary>
    /// State of the network referee server and its gates.
    /// </summary>
    public class TCPRefereeBoxFrm : PanelDialog
    {
        Timer timer_Update;

        /// <summary>
        /// The state is read again every half second while the dialog is open, so the user sees
        /// the server and the gates come up before closing it.
        /// </summary>
        public TCPRefereeBoxFrm() : base("Network Referee Gates", "网络裁判门")
        {
            // Called once before the timer starts so the text is filled when the form first shows,
            // not half a second later.
            UpdateState();
            this.timer_Update = new Timer();
            this.timer_Update.Interval = 500;
            // A Windows Forms timer ticks on the UI thread, so UpdateState can write textBox_Info
            // directly.
            this.timer_Update.Tick += (s, e) => UpdateState();
            this.timer_Update.Start();
            // Disposing the timer on close stops further ticks from writing to a closed form.
            this.FormClosed += (s, e) => timer_Update.Dispose();
        }

        void UpdateState()
        {
            // Update runs before the reads so every line shows the same refresh; booleans print as
            // True/False, so a server with only the start gate registered shows e.g. "Server:
            // True", "Start gate ...: True/True/False".
            TCPRefereeBox.Update();
            textBox_Info.Text = GP_SYS.Get("Server: ", "服务器: ") + TCPRefereeBox.hasServer() + "\r\n"
                + GP_SYS.Get("Start gate (present/registered/duplicate): ", "起点门 (存在/注册/重复): ") + TCPRefereeBox.hasStartGate() + "/" + TCPRefereeBox.IsStartRegged() + "/" + TCPRefereeBox.IsStartDuplicate() + "\r\n"
                + GP_SYS.Get("End gate (present/registered/duplicate): ", "终点门 (存在/注册/重复): ") + TCPRefereeBox.hasEndGate() + "/" + TCPRefereeBox.IsEndRegged() + "/" + TCPRefereeBox.IsEndDuplicate();
        }
    }

    /// <summary>
    /// Task editor (editor mode). bUpdateTask tells the panel to reload the task list.
    /// </summary>
    public class TaskEditFrm : PanelDialog
    {
        public static bool bUpdateTask = false;

        public TaskEditFrm() : base("Task Editor", "任务编辑器")
        {
            // Only set here, never cleared, so the flag stays true until other code resets it.
            this.bt_OK.Click += (s, e) => { bUpdateTask = true; };
        }
    }

    /// <summary>
    /// Shown when the assessment moves on to the next task.
    /// </summary>
    public class RunTaskForm : PanelDialog
    {
        public RunTaskForm() : base("Next Task", "下一个任务")
        {
            textBox_Info.Text = GP_SYS.Get("The next task starts.", "开始下一个任务。");
        }
    }

    /// <summary>Object editor (editor mode).</summary>
    public class ObjectEditor : PanelDialog
    {
        public ObjectEditor() : base("Object Editor", "物体编辑器") { }
    }

    /// <summary>Track editor (editor mode).</summary>
    public class TrackEditForm : PanelDialog
    {
        public TrackEditForm() : base("Track Editor", "赛道编辑器") { }
    }
}

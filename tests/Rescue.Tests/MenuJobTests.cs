/*
 * Exercises the Rescue program's menu items, dialogs and panel keys by calling their private
 * handlers through reflection, in its Bin folder and with the platform choice already made. Run
 * starts a timer that answers each dialog opened while a handler runs and records message box
 * texts in boxes. LastMsg reads the messages queued for the simulator straight from MSG_Manager's
 * private lists. Key sets modifier bits in the Windows Forms keyboard table before calling the
 * panel's key handler, because the handler reads them from there. Tests that change static
 * switches such as bSuperTeam or the task list set them back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using CS.Math3D;
using CS.Base.Doc;
using CS.Rescue;
using CS.Rescue.Lib;
using Xunit;

/// <summary>
/// The Rescue program's menu, dialog and keyboard jobs, run in its Bin folder behind the platform
/// choice (Advanced), with the control panel loaded. Dialogs are answered from a timer.
/// </summary>
[Collection("CurrentDirectory")]
public class MenuJobTests : IDisposable
{
    /// <summary>
    /// Four levels up from the test output folder, then into 008_CSRescue/Bin; the constructor
    /// makes it the current directory, so the program's relative paths resolve there.
    /// </summary>
    static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../008_CSRescue/Bin"));
    /// <summary>
    /// Reaches public and private, instance and static members; every reflection helper here uses
    /// it.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    readonly string old = Environment.CurrentDirectory;
    /// <summary>
    /// Message box texts in the order the timer saw them; xUnit builds a new instance per test, so
    /// each test starts with an empty list and may index it by position.
    /// </summary>
    readonly List<string> boxes = new List<string>();
    readonly ControlForm cf;
    /// <summary>
    /// How boxes with a Yes button are answered; a test sets No to decline a confirmation, and the
    /// next test's instance starts at Yes again.
    /// </summary>
    DialogResult yes = DialogResult.Yes;

    public MenuJobTests()
    {
        // Set before RscSYS.Init and before any form is built, so files loaded by relative path
        // come from Bin; Dispose restores the old directory.
        Environment.CurrentDirectory = Bin;
        RscSYS.Init("RSC", 1, false);
        PlatformSlectionForm psf = new PlatformSlectionForm();
        psf.CreateControl();
        // Choosing rB_Open and invoking the OK handler directly sets the platform without ever
        // showing the dialog.
        Get<RadioButton>(psf, "rB_Open").Checked = true;
        Call(psf, "bt_OK_Click", null, EventArgs.Empty);
        cf = new ControlForm("key", null);
        // Shown inside Run so any message box raised while the panel loads is answered instead of
        // blocking; DoEvents lets pending messages run before the constructor returns.
        Run(() => { cf.Show(); Application.DoEvents(); }, null);
    }

    public void Dispose()
    {
        cf.Hide();
        cf.Dispose();
        Environment.CurrentDirectory = old;
    }

    static object Call(object o, string name, params object[] args)
    {
        // GetMethod throws AmbiguousMatchException when the name is overloaded, and a missing name
        // gives a NullReferenceException; exceptions inside the handler come back wrapped in
        // TargetInvocationException.
        return o.GetType().GetMethod(name, Any).Invoke(o, args);
    }

    static T Get<T>(object o, string name)
    {
        // With these flags GetField finds private fields only on the object's own runtime type,
        // not private ones declared by its base classes.
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    /// <summary>Runs run; each dialog that opens meanwhile goes to answer (message boxes are noted and answered OK/Yes).</summary>
    void Run(Action run, Action<Form> answer)
    {
        // Set while answer runs, so a tick that fires meanwhile, for example from a nested message
        // loop, does not start a second answer.
        bool busy = false;
        // A Windows Forms timer ticks on the UI thread only while messages are pumped, which
        // happens inside the loop of a modal dialog opened by run.
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            // A snapshot, because answering closes forms and changes OpenForms while it is walked.
            foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!d.Visible || d == cf) continue;
                if (d.GetType().FullName.Contains("MessageBox"))
                {
                    // The text comes from a private field of the message box form; the tests'
                    // Contains checks search these strings.
                    boxes.Add((string)d.GetType().GetField("msgbox_text", Any).GetValue(d));
                    // Setting DialogResult on a modal form closes it; boxes with a Yes button get
                    // the yes field, all others OK.
                    d.DialogResult = d.Controls.Cast<Control>().Any(c => c.Text == "&Yes" || c.Text == "Yes") ? yes : DialogResult.OK;
                }
                else if (answer != null && d.Modal && !busy)
                {
                    busy = true;
                    answer(d);
                    // A dialog the answer left open, such as one where only a check box was
                    // ticked, is closed with Cancel so the modal call inside run returns.
                    if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.Cancel;
                    busy = false;
                }
            }
        };
        t.Start();
        // Disposing in finally stops the timer even when run throws, so no tick reaches later
        // code.
        try { run(); } finally { t.Dispose(); }
    }

    /// <summary>The main window (not shown, so no simulator), holding the loaded panel.</summary>
    static DRANEBEXSimForm Main(ControlForm cf)
    {
        // The main window is built but never shown; the loaded panel is put into its private
        // myTeldenoForm field so menu handlers that use the panel find it.
        DRANEBEXSimForm main = new DRANEBEXSimForm("key");
        main.GetType().GetField("myTeldenoForm", Any).SetValue(main, cf);
        return main;
    }

    /// <summary>The last scene message queued for the simulator with this command.</summary>
    static byte[] LastSceneMsg(int cmd)
    {
        // An entity of -1 makes LastMsg ignore the entity id.
        return LastMsg(-1, cmd);
    }

    static byte[] LastMsg(int entity, int cmd)
    {
        Type mm = typeof(MSG_Manager);
        List<object> msgs = new List<object>();
        // Each queue is copied under its own lock object; the one-frame queue is appended last, so
        // when both hold a match LastOrDefault returns the one-frame one.
        foreach (string[] f in new[] { new[] { "_MSGs", "_MSGLock" }, new[] { "_OneFrame_MSGs", "_MSGLock_OneFr" } })
            lock (mm.GetField(f[1], Any).GetValue(null))
                msgs.AddRange(((IList)mm.GetField(f[0], Any).GetValue(null)).Cast<object>());
        object last = msgs.LastOrDefault(m => (int)m.GetType().GetField("CmdID").GetValue(m) == cmd
            && (entity < 0 || (int)m.GetType().GetField("EntiyID").GetValue(m) == entity));
        // Null when no message matches, so a test that indexes the result, such as reading byte
        // 16, fails with NullReferenceException.
        return last == null ? null : (byte[])last.GetType().GetField("Data").GetValue(last);
    }

    static IEnumerable<Control> All(Control c)
    {
        // Depth first: each control comes before its own children, through every level.
        return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }

    /// <summary>A file dialog answered with the given path.</summary>
    static Action<Form> SaveAs(string path)
    {
        return d =>
        {
            // The first editable combo box is taken as the file name field, and the first button
            // reading Save, with its mnemonic ampersand removed, is clicked.
            All(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All(d).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        };
    }

    static void Clear(string list, string guard)
    {
        // Clears under the same lock object LastMsg reads with, so the next LastMsg sees only
        // messages queued after this.
        lock (typeof(MSG_Manager).GetField(guard, Any).GetValue(null))
            ((IList)typeof(MSG_Manager).GetField(list, Any).GetValue(null)).Clear();
    }

    /// <summary>A key pressed on the panel with modifiers held (the keyboard state the handler reads).</summary>
    void Key(Keys mods, Keys key)
    {
        // The handler reads modifier state from the keyboard driver's key table rather than from
        // the event, so the table itself is edited through private fields.
        object driver = Type.GetType("System.Windows.Forms.XplatUI, System.Windows.Forms").GetField("driver", Any).GetValue(null);
        object kb = driver.GetType().GetField("Keyboard", Any).GetValue(driver);
        byte[] state = (byte[])kb.GetType().GetField("key_state_table", Any).GetValue(kb);
        // 0x10, 0x11 and 0x12 are the Windows virtual-key codes for Shift, Control and Alt, and
        // 0x80 is the pressed bit; for Keys.Control with Keys.H only index 0x11 is set.
        state[0x10] = (byte)((mods & Keys.Shift) != 0 ? 0x80 : 0);
        state[0x11] = (byte)((mods & Keys.Control) != 0 ? 0x80 : 0);
        state[0x12] = (byte)((mods & Keys.Alt) != 0 ? 0x80 : 0);
        // The finally clears all three, so a later key carries no modifier left over from this
        // one.
        try { Call(cf, "ControlForm_KeyDown", cf, new KeyEventArgs(mods | key)); }
        finally { state[0x10] = state[0x11] = state[0x12] = 0; }
    }

    [Fact]
    public void ScoreBoard_ShowsTeamsAndTimeAndIsToggledFromTheMenu()
    {
        DRANEBEXSimForm main = Main(cf);
        ScoreBoardForm sb = main.Create_ScoreBoardForm();
        GameInfo.BlueTeam.Name = "Alpha";
        // A time string and an empty item list are enough to refresh the board; the team name only
        // needs to begin some control's text.
        sb.UpdateInfo("05:00", new List<ControlForm.SBInfoItem>());
        Assert.Contains(sb.Controls.Cast<Control>(), c => c.Text.StartsWith("Alpha"));
        Assert.Contains(sb.Controls.Cast<Control>(), c => c.Text == "05:00");
        // The same click toggles: the first collapses the board panel, the second opens it again.
        Call(main, "showScoreBoard_ToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.True(Get<SplitContainer>(main, "spCt_SB").Panel1Collapsed);
        Call(main, "showScoreBoard_ToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.False(Get<SplitContainer>(main, "spCt_SB").Panel1Collapsed);
        main.Dispose();
    }

    [Fact]
    public void StatusBar_MenuTurnsTheSimulatorStatusOff()
    {
        DRANEBEXSimForm main = Main(cf);
        Call(main, "StatusBar_ToolStripMenuItem_Click", null, EventArgs.Empty);
        // Byte 16 of the data last queued with command 6 is 0 after the click, and the menu item's
        // image is cleared.
        Assert.Equal(0, LastSceneMsg(6)[16]);
        Assert.Null(Get<ToolStripMenuItem>(main, "StatusBar_ToolStripMenuItem").Image);
        main.Dispose();
    }

    [Fact]
    public void GraphicSettings_DialogSetsQualityAndShadowsOfTheMap()
    {
        DRANEBEXSimForm main = Main(cf);
        // The dialog is answered from the timer with quality 1 and no shadow, then its OK handler;
        // the map parameters read back must hold both.
        Run(() => Call(main, "GraphicSetting_ToolStripMenuItem_Click", null, EventArgs.Empty), d =>
        {
            Get<NumericUpDown>(d, "nud_Quality").Value = 1;
            Get<CheckBox>(d, "cb_Shadow").Checked = false;
            Call(d, "bt_OK_Click", null, EventArgs.Empty);
        });
        Assert.Equal(1, CSRS_Help.GetMapPara().qualityLevel);
        Assert.False(CSRS_Help.GetMapPara().bShadow);
        main.Dispose();
    }

    [Fact]
    public void RobotSettings_BlueDialogTurnsItsFrontCameraWindowOn()
    {
        DRANEBEXSimForm main = Main(cf);
        // The answer only ticks the box and Run's timer closes the dialog with Cancel; the setting
        // still reaches the blue robot and leaves the red one unchanged.
        Run(() => Call(main, "CSBotBlue_ToolStripMenuItem_Click", null, EventArgs.Empty), d => Get<CheckBox>(d, "cb_FrontCam").Checked = true);
        Assert.True(AllEntities.Virtual_Blue.GetBotPara().bShowFrontCam);
        Assert.False(AllEntities.Virtual_Red.GetBotPara().bShowFrontCam);
        main.Dispose();
    }

    [Fact]
    public void CameraWindows_GlobalAndRedFrontAreTickedWhenShown()
    {
        DRANEBEXSimForm main = Main(cf);
        // Two dialogs in turn, each answered by ticking its show box; afterwards both menu items
        // carry an image and byte 16 of command 103's data is 1.
        Run(() => Call(main, "tSMI_MainCamera_InWindow_Click", null, EventArgs.Empty), d => Get<CheckBox>(d, "cb_Show").Checked = true);
        Run(() => Call(main, "showRedlStripMenuItem_Click", null, EventArgs.Empty), d => Get<CheckBox>(d, "cb_FrontCam").Checked = true);
        Assert.True(CSRS_Help.GetMainCamWindowPara().bShow);
        Assert.Equal(1, LastSceneMsg(103)[16]);
        Assert.NotNull(Get<ToolStripMenuItem>(main, "showGloballStripMenuItem").Image);
        Assert.NotNull(Get<ToolStripMenuItem>(main, "showRedToolStripMenuItem").Image);
        Assert.True(AllEntities.Virtual_Red.GetBotPara().bShowFrontCam);
        main.Dispose();
    }

    [Fact]
    public void MainCamera_BlueFollowIsSentAndAloneTicked()
    {
        DRANEBEXSimForm main = Main(cf);
        ToolStripMenuItem blue = Get<ToolStripMenuItem>(main, "tSMI_CSBotCamera_BlueFollow");
        // Each handler gets its own menu item as sender; after the blue follow click
        // MainCamera_FID is 6001 and only the blue item keeps an image.
        Call(main, "tSMI_MainCamera_Click", Get<ToolStripMenuItem>(main, "tSMI_MainCamera"), EventArgs.Empty);
        Call(main, "tSMI_CSBotCamera_BlueFollow_Click", blue, EventArgs.Empty);
        Assert.Equal(6001, CSRS_Help.GetMapPara().MainCamera_FID);
        Assert.NotNull(blue.Image);
        Assert.Null(Get<ToolStripMenuItem>(main, "tSMI_MainCamera").Image);
        main.Dispose();
    }

    [Fact]
    public void MapReselection_ReloadsThePanelAndClearsCameraWindows()
    {
        DRANEBEXSimForm main = Main(cf);
        // Kept to show that the reload replaces the robot object rather than reusing it.
        DIY_WheelWithArm_RobotEntity oldBlue = AllEntities.Virtual_Blue;
        // Turned on first so the reload can be seen clearing it.
        CSRS_Help.SetMainCamWindowPara(new MainCamWindowPara { bShow = true });
        Run(() => Call(main, "MainMenu_ToolStripMenuItem_Click", null, EventArgs.Empty), d =>
        {
            Get<RadioButton>(d, "rB_SuperTeam").Checked = true;
            Call(d, "bt_OK_Click", null, EventArgs.Empty);
        });
        // The quit-map question is answered Yes through the yes field and the platform dialog gets
        // rB_SuperTeam; afterwards the panel is visible again.
        Assert.Contains(boxes, b => b.Contains("Quit the current map"));
        Assert.True(RscSYS.curPltfm.bSuperTeam);
        Assert.NotSame(oldBlue, AllEntities.Virtual_Blue);
        Assert.False(CSRS_Help.GetMainCamWindowPara().bShow);
        Assert.True(cf.Visible);
        // Set back because RscSYS is static and would carry the team flag into later tests.
        RscSYS.curPltfm.bSuperTeam = false;
        main.Dispose();
    }

    [Fact]
    public void Edit_DialogShowsTheChosenMap()
    {
        DRANEBEXSimForm main = Main(cf);
        string text = null;
        // Only the dialog's direct controls are joined, so RWA must appear in one of their own
        // texts.
        Run(() => Call(main, "rescueEditToolStripMenuItem_Click", null, EventArgs.Empty), d => text = string.Join(" ", d.Controls.Cast<Control>().Select(c => c.Text)));
        Assert.Contains("RWA", text);
        main.Dispose();
    }

    [Fact]
    public void HelpAndAbout_MissingHelpIsToldAndAboutShowsTheVersion()
    {
        DRANEBEXSimForm main = Main(cf);
        Run(() => Call(main, "help2_ToolStripMenuItem_Click", null, EventArgs.Empty), null);
        Assert.Contains(boxes, b => b.Contains("Help file is not exist"));
        // Called outside Run because the about box opens modeless; it is found in OpenForms and
        // closed by hand.
        Call(main, "aboutGP_ToolStripMenuItem_Click", null, EventArgs.Empty);
        Form box = Application.OpenForms.OfType<AboutBoxCSRS>().Single();
        string about = string.Join(" ", All(box).Select(c => c.Text));
        box.Close();
        Assert.Contains(RscSYS.RCAP_RSCVersion, about);
        main.Dispose();
    }

    [Fact]
    public void Exit_AnsweredNoKeepsTheProgramOpen()
    {
        DRANEBEXSimForm main = Main(cf);
        // A robot console that runs meanwhile (a program of that name) keeps running.
        string console = Path.Combine(Path.GetTempPath(), "CSBotRed-Console");
        // A copy of /bin/sleep under this name gives a running process called CSBotRed-Console for
        // 60 seconds.
        File.Copy("/bin/sleep", console, true);
        System.Diagnostics.Process ai = System.Diagnostics.Process.Start(console, "60");
        // The quit question is answered No, so the closing handler cancels and the process must
        // still be alive; Kill ends it afterwards.
        yes = DialogResult.No;
        FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
        Run(() => Call(main, "DRANEBEXSimForm_FormClosing", main, e), null);
        Assert.Contains(boxes, b => b.Contains("Quit the CoSpaceRobot Studio?"));
        Assert.True(e.Cancel);
        Assert.True(main.bDRANEBEXSimClosing_Cancel);
        Assert.False(ai.HasExited);
        ai.Kill();
        main.Dispose();
    }

    [Fact]
    public void AIMode_PanelBecomesATopMostWindowOfItsOwn()
    {
        DRANEBEXSimForm main = Main(cf);
        main.SetInAIMode(true);
        // In AI mode the panel leaves the main window as a top-level, top-most form and its area
        // in the main window is collapsed; TopMost is cleared afterwards so it does not stay above
        // other windows.
        Assert.True(cf.TopLevel && cf.TopMost && cf.Parent == null);
        Assert.True(Get<SplitContainer>(main, "spCt_CF").Panel1Collapsed);
        cf.TopMost = false;
        main.Dispose();
    }

    [DllImport("libc")] static extern int posix_openpt(int flags);
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc")] static extern int read(int fd, byte[] buf, IntPtr n);
    [DllImport("libc")] static extern int close(int fd);

    [Fact]
    public void RealRobot_ConnectsOverAPseudoTerminalAndIsDrivenByTheArrowKeys()
    {
        // On Linux 2, 0x100 and 0x800 are O_RDWR, O_NOCTTY and O_NONBLOCK, so read returns at once
        // when nothing is waiting and the loop sleeps instead.
        int master = posix_openpt(2 | 0x100 | 0x800);
        grantpt(master);
        unlockpt(master);
        // ptsname gives the path of the terminal's other end; the connect dialog gets it as the
        // port name in its first combo box.
        string pts = Marshal.PtrToStringAnsi(ptsname(master));
        try
        {
            Run(() => Call(cf, "PB_RealBlue_Click", null, EventArgs.Empty), d =>
            {
                All(d).OfType<ComboBox>().First().Text = pts;
                Call(d, "bt_OK_Click", null, EventArgs.Empty);
            });
            Assert.True(AllEntities.Real_Blue.bConnected);
            Assert.Same(AllEntities.Real_Blue, AllEntities.SelectedRobot);
            Key(Keys.None, Keys.Up);
            string got = "";
            byte[] buf = new byte[64];
            // Reads what the program wrote to the port, at most 100 tries with a 10 ms sleep on
            // each empty read, until the text holds !>.
            for (int i = 0; i < 100 && !got.Contains("!>"); i++)
            {
                int n = read(master, buf, (IntPtr)buf.Length);
                if (n > 0) got += Encoding.ASCII.GetString(buf, 0, n); else Thread.Sleep(10);
            }
            // Only the start of the reply is checked; the double click then shows a box whose text
            // is exactly 012345, since Contains on the list compares whole strings.
            Assert.StartsWith("<!012345V", got);
            Run(() => Call(cf, "PB_RealBlue_DoubleClick", null, EventArgs.Empty), null);
            Assert.Contains("012345", boxes);
        }
        finally
        {
            // The robot's port is closed before the master end, also when an assertion fails.
            AllEntities.Real_Blue.Close();
            close(master);
        }
    }

    [Fact]
    public void ColourDefinition_PicksFromTheCameraAndExportsColorH()
    {
        string file = Path.Combine(Path.GetTempPath(), "rmenu_Color.h");
        File.Delete(file);
        DIY_WheelWithArm_RobotEntity blue = AllEntities.Virtual_Blue;
        Bitmap cam = new Bitmap(320, 240);
        // A 320 by 240 frame of one colour, so the pixel under the mouse at (5, 5) reads R:200,
        // G:10, B:20.
        using (Graphics g = Graphics.FromImage(cam)) g.Clear(Color.FromArgb(200, 10, 20));
        blue.FrontCamBMP = cam;
        Key(Keys.Alt, Keys.I);
        ColorDefinationForm cd = Get<ColorDefinationForm>(cf, "ColorDef_Form");
        Call(cd, "Image_Update_Tick", null, EventArgs.Empty);
        Call(cd, "pictureBox1_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
        Assert.Contains("R:200, G:10, B:20", Get<Label>(cd, "label_RGB").Text);
        // Choosing HSL clears the robot's RGB flag; RGB is chosen again before a colour is added.
        Get<RadioButton>(cd, "radio_HSL").Checked = true;
        Assert.False(blue.ImageProc.bRGBColorSpace);
        Get<RadioButton>(cd, "radio_RGB").Checked = true;
        Call(cd, "bt_Add_Color_Click", null, EventArgs.Empty);
        Get<NumericUpDown>(cd, "nUD_Max1").Value = 250;
        // The export goes through a save dialog answered with file; the code must hold the colour
        // count and the 250 set as the first maximum.
        Run(() => Call(cd, "bt_C_Code_Click", null, EventArgs.Empty), SaveAs(file));
        string code = File.ReadAllText(file);
        Assert.Contains("int max_color = " + blue.ImageProc.colors.Count + ";", code);
        Assert.Contains(",250,", code);
        cd.Close();
        File.Delete(file);
    }

    [Fact]
    public void AssessmentTasks_ChosenTaskIsShownAndTheEditorStaysBehindItsMarker()
    {
        CSF.bAssessment = true;
        // The second task sits at x = 1, so selecting index 1 must move the blue robot to X 1
        // within three decimals.
        ICh_Task_Manager.MyTaskList = new List<ICh_Task> { new ICh_Task { TaskName = "Task one" }, new ICh_Task { TaskName = "Task two", Pos = new Vector3(1, 0, 2) } };
        try
        {
            Call(cf, "LoadTaskes_IntoCoboBox");
            Get<ComboBox>(cf, "ComboBox_Taskes").SelectedIndex = 1;
            Assert.Equal(1, ICh_Task_Manager.curTask);
            Assert.Equal(1, AllEntities.Virtual_Blue.Position.X, 3);
            // The run form opens modeless and shows the chosen task's name.
            Call(cf, "MoveToNextTask_ForGameCtr", true);
            Form run = Application.OpenForms.OfType<RunTaskForm>().Single();
            Assert.Contains(All(run), c => c.Text == "Task two");
            run.Close();
            bool asked = false;
            // Alt+T must open no dialog while assessment is on; asked would turn true if any modal
            // dialog reached the timer.
            Run(() => Key(Keys.Alt, Keys.T), d => asked = true);
            Assert.False(asked);
            Assert.Empty(Application.OpenForms.OfType<TaskEditFrm>());
        }
        finally
        {
            // Static switches and the task list are restored even on failure, so later tests see
            // no tasks.
            CSF.bAssessment = false;
            ICh_Task_Manager.MyTaskList.Clear();
            ICh_Task_Manager.curTask = 0;
        }
    }

    [Fact]
    public void Password_NoEntryIsAccepted()
    {
        PasswordForm pf = new PasswordForm();
        // The entry is refused: the box says so, bOK stays false and the form ends with Cancel.
        All(pf).OfType<TextBox>().First().Text = "secret";
        Run(() => Call(pf, "bt_OK_Click", null, EventArgs.Empty), null);
        Assert.Contains("Wrong password.", boxes);
        Assert.False(pf.bOK);
        Assert.Equal(DialogResult.Cancel, pf.DialogResult);
    }

    [Fact]
    public void PlatformDialog_PreliminaryWithoutItsLibraryStaysOpenAndSuperTeamIsSet()
    {
        PlatformSlectionForm psf = new PlatformSlectionForm();
        psf.CreateControl();
        Get<RadioButton>(psf, "rB_Primary").Checked = true;
        // The Primary choice leaves DialogResult at None and raises no box, so the dialog stays
        // open.
        Run(() => Call(psf, "bt_OK_Click", null, EventArgs.Empty), null);
        Assert.Equal(DialogResult.None, psf.DialogResult);
        Assert.Empty(boxes);
        Get<RadioButton>(psf, "rB_SuperTeam").Checked = true;
        Call(psf, "bt_OK_Click", null, EventArgs.Empty);
        Assert.Equal(DialogResult.OK, psf.DialogResult);
        // The SuperTeam choice also sets bHasRealBot and picks the RWA sample map; the escaped
        // backslash in the expected path is a single one in the string.
        Assert.True(RscSYS.curPltfm.bSuperTeam && RscSYS.curPltfm.bHasRealBot);
        Assert.Equal("RWA\\RWA_Sample.map", RscSYS.curMap.MapFile);
        RscSYS.curPltfm.bSuperTeam = false;
    }

    [Fact]
    public void Keys_VersionAndRegistrationInfo()
    {
        // boxes[0] comes from Ctrl+V and boxes[1] from Ctrl+M, so the order of the two keys
        // matters.
        Run(() => { Key(Keys.Control, Keys.V); Key(Keys.Control, Keys.M); }, null);
        Assert.Contains(RscSYS.RCAP_RSCVersion, boxes[0]);
        Assert.Contains("not Registered", boxes[1]);
    }

    [Fact]
    public void Keys_ResetCameraAndLookXY()
    {
        // Both queues are emptied so a message found afterwards was queued by Ctrl+H.
        Clear("_OneFrame_MSGs", "_MSGLock_OneFr");
        Clear("_MSGs", "_MSGLock");
        Key(Keys.Control, Keys.H);
        byte[] view = LastMsg(1000, 101);
        Assert.NotNull(view);
        // Read after Ctrl+H, so the changes below are measured from that state.
        float x = CSRS_Help.GetMainCamWindowPara().CamPara.X, y = CSRS_Help.GetMainCamWindowPara().CamPara.Y;
        Key(Keys.Shift, Keys.X);
        Key(Keys.Shift, Keys.X);
        Key(Keys.Alt, Keys.X);
        Key(Keys.Alt, Keys.Y);
        // Net of the keys: two Shift+X and one Alt+X raise X by 0.02, one Alt+Y lowers Y by 0.02,
        // compared to four decimals.
        Assert.Equal(x + 0.02f, CSRS_Help.GetMainCamWindowPara().CamPara.X, 4);
        Assert.Equal(y - 0.02f, CSRS_Help.GetMainCamWindowPara().CamPara.Y, 4);
    }

    [Fact]
    public void Keys_CtrlF10SavesTheFieldObjects()
    {
        string fd = CSF.Get(CSFolder.Field_Design) + "Field.FD";
        // Deleted first so its existence afterwards shows the Ctrl+F10 save ran after its
        // confirmation was answered Yes.
        File.Delete(fd);
        Run(() => Key(Keys.Control, Keys.F10), null);
        Assert.Contains(boxes, b => b.Contains("Update CoSpace Field?"));
        Assert.True(File.Exists(fd));
    }

    [Fact]
    public void Keys_CtrlOAndCtrlWSaveCameraAndMapParameters()
    {
        string ini = CSF.Get(CSFolder.SimInfo) + "BRASARELOverheadCam.txt";
        string cse = Path.Combine(Path.GetTempPath(), "rmenu.cse");
        // An empty file is put at this path for the saves and removed in finally.
        File.WriteAllText(ini, "");
        try
        {
            File.Delete(cse);
            Run(() => Key(Keys.Control, Keys.O), SaveAs(cse));
            string key = BRASAREL.Archive.GetMap();
            // Both saved files are read back as MapPara with this key.
            BRASAREL.Archive.InitString(ref key, 8);
            MapPara mp = (MapPara)BRASAREL.Archive.LoadObj(cse, typeof(MapPara), key);
            // Ctrl+O stores the overhead camera from the view updater's current position, compared
            // on Y to four decimals.
            Assert.Equal(AllEntities.ViewUpdater.GetMCPosition().Y, mp.OverheadCamPosition1.Y, 4);
            File.Delete(cse);
            DIY_WheelWithArm_RobotEntity.BotPara bp = AllEntities.Virtual_Red.GetBotPara();
            bp.bShowFrontCam = true;
            // Set back through SetBotPara so the Ctrl+W save includes the red front camera flag.
            AllEntities.Virtual_Red.SetBotPara(bp);
            Run(() => Key(Keys.Control, Keys.W), SaveAs(cse));
            mp = (MapPara)BRASAREL.Archive.LoadObj(cse, typeof(MapPara), key);
            Assert.True(mp.RedBotPara.bShowFrontCam);
        }
        finally
        {
            File.Delete(ini);
            File.Delete(cse);
        }
    }

    [Fact]
    public void Keys_ArrowsDriveTheSelectedVirtualRobotAndKeyUpStopsIt()
    {
        DIY_WheelWithArm_RobotEntity blue = AllEntities.Virtual_Blue;
        Key(Keys.None, Keys.Left);
        // Left turns on the spot with left wheel -30 and right 30; the key-up handler then brings
        // the right speed to 0.
        Assert.Equal(-30, Get<int>(blue, "_LSpeed"));
        Assert.Equal(30, Get<int>(blue, "_RSpeed"));
        Call(cf, "ControlForm_KeyUp", cf, new KeyEventArgs(Keys.Left));
        Assert.Equal(0, Get<int>(blue, "_RSpeed"));
    }

    [Fact]
    public void Keys_F1FindsThePlatformHelpFile()
    {
        string help = CSF.Get(CSFolder.SimInfo) + "Help";
        Directory.CreateDirectory(help);
        // The help file name is RSC_ plus the platform's AppID plus .pdf; an empty file is enough
        // for the program to find it.
        string pdf = Path.Combine(help, "RSC_" + RscSYS.curPltfm.AppID + ".pdf");
        File.WriteAllText(pdf, "");
        try
        {
            Run(() => Key(Keys.None, Keys.F1), null);
            // Only the box about the default application for .pdf is checked; the file is removed
            // even on failure.
            Assert.Contains(boxes, b => b.Contains("default application for opening \".pdf\""));
        }
        finally { File.Delete(pdf); }
    }
}

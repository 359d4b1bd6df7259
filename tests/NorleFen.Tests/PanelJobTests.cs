using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CBase;
using CS.Base.Doc;
using CS.Device;
using CS.NorleFen;
using CS.NorleFen.Lib;
using Xunit;

/// <summary>
/// The control panel's jobs, each from its button, menu or key, on the panel as the program opens
/// it behind the key and registration checks (dialogs answered from a timer).
/// </summary>
[Collection("CurrentDirectory")]
public class PanelJobTests : IDisposable
{
    DRANEBEXSimForm main;
    ControlForm cf;

    public PanelJobTests()
    {
        string root = Ui.Install();
        // The install folder is shared; the console files are copied only when missing.
        foreach (string f in new[] { "CSBotBlue-Console", "CSBotBlue-Console.exe" })
            if (!File.Exists(Path.Combine(root, "Bin", f))) File.Copy(Path.Combine(Ui.Part, "Bin", f), Path.Combine(root, "Bin", f));
        // Statics outlive each test, so state left by an earlier test is reset before the panel is
        // built.
        GameInfo.game_state = GameState.Idle;
        GameInfo.bCoSpaceGame = false;
        GameInfo.iCSRS_Replay_Status = 0;
        AllEntities.SYS_MileStones.Clear();
        main = new DRANEBEXSimForm("anykey");
        // The panel's constructor opens the map dialog; ChooseMap answers it.
        Ui.Run(() => cf = new ControlForm("anykey", main, true), d => { if (d is MapSelectForm) NorleFenTestsAccess.ChooseMap((MapSelectForm)d); });
        cf.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), cf, "ControlForm_Load");
        cf.Show();
        Ui.Call(cf, "InitPicBoxCtrl");
        Ui.Call(cf, "UpdateButtons");
        // What Load sets up after its key check, and the main window's hold on the panel.
        Ui.Set(cf, "CP_FullSize", cf.Size);
        // The zoom rectangle is taken from the zoom box as laid out.
        Ui.Set(cf, "pB_SensorZoom_Rect", new System.Drawing.Rectangle(C<PictureBox>("pB_Sensor_Zoom").Location, C<PictureBox>("pB_Sensor_Zoom").Size));
        // The score board as a window of its own (inside the hidden main window it draws nothing).
        ScoreBoardForm sb = new ScoreBoardForm();
        sb.Show();
        Ui.Set(cf, "scoreForm", sb);
        // The field view list as Load fills it.
        foreach (var bv in Ui.Get<CS.NorleFen.Lib.CFG2018.DraneBexConfig>(cf, "_DraneBexCfg").Field.BotAndViews) C<ComboBox>("comboBox_FieldView").Items.Add(bv);
        Ui.Set(main, "myTeldenoForm", cf);
        // Each test starts with no AI loaded, so Play shows a message unless a test sets this.
        AllEntities.Virtual_Blue.bAILoaded = false;
    }

    public void Dispose()
    {
        // The game is stopped before the forms are disposed, so no tick acts on a running game.
        GameInfo.game_state = GameState.Idle;
        GameInfo.iCSRS_Replay_Status = 0;
        C<ScoreBoardForm>("scoreForm").Dispose();
        cf.Dispose();
        main.Dispose();
        // As in a fresh process (a map reload clears them too).
        AllEntities.SYS_MileStones.Clear();
    }

    /// <summary>
    /// Reads a field of the panel by name.
    /// </summary>
    T C<T>(string name) { return Ui.Get<T>(cf, name); }

    static void Until(Func<bool> done)
    {
        // At most 300 x 10 ms, about 3 s, pumping messages so dialogs and timers run. A timeout
        // returns silently, and the asserts after it catch it.
        for (int i = 0; i < 300 && !done(); i++) { Application.DoEvents(); Thread.Sleep(10); }
    }

    /// <summary>Answers Mono's file dialog with a file name.</summary>
    static void OpenFile(Form d, string file)
    {
        Control[] all = Ui.Tree(d).ToArray();
        // The name box is a plain ComboBox, not a subclass, with DropDown style.
        ComboBox name = all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
        name.Text = file;
        // The first button whose text has Open or Save accepts the dialog.
        all.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
    }

    /// <summary>
    /// Presses a key on the panel with the modifiers held (Mono's X11 keyboard state, which
    /// Control.ModifierKeys reads).
    /// </summary>
    List<string> Key(Keys mods, Keys key, Action<Form> other = null)
    {
        // Private fields of Mono's XplatUIX11, read by reflection.
        object kb = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        byte[] st = (byte[])kb.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(kb);
        st[0x10] = (byte)((mods & Keys.Shift) != 0 ? 0x80 : 0);
        st[0x11] = (byte)((mods & Keys.Control) != 0 ? 0x80 : 0);
        st[0x12] = (byte)((mods & Keys.Alt) != 0 ? 0x80 : 0);
        // The table is cleared in finally, so a held modifier never leaks into the next key or
        // test.
        try { return Ui.Run(() => Ui.Call(cf, "ControlForm_KeyDown", cf, new KeyEventArgs(mods | key)), other); }
        finally { st[0x10] = st[0x11] = st[0x12] = 0; }
    }

    // A pseudo-terminal pair stands in for a serial device; the test holds the master side.
    [DllImport("libc")] static extern int posix_openpt(int flags);
    /// <summary>
    /// grantpt and unlockpt must follow posix_openpt before the slave named by ptsname can be
    /// opened.
    /// </summary>
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc")] static extern int read(int fd, byte[] buf, IntPtr n);
    [DllImport("libc")] static extern int close(int fd);
    [DllImport("libc")] static extern int write(int fd, byte[] buf, IntPtr n);

    static void WritePty(int fd, string s)
    {
        byte[] b = Encoding.ASCII.GetBytes(s);
        write(fd, b, (IntPtr)b.Length);
    }

    static int OpenPty(out string slave)
    {
        int m = posix_openpt(2 | 0x100 | 0x800);
        grantpt(m);
        unlockpt(m);
        // The slave's path is given as the port name.
        slave = Marshal.PtrToStringAnsi(ptsname(m));
        return m;
    }

    static string ReadPty(int fd, string until)
    {
        string got = "";
        byte[] buf = new byte[256];
        // At most 200 reads. What arrived is returned even if until never came, so a caller's
        // Contains fails on it.
        for (int i = 0; i < 200 && !got.Contains(until); i++)
        {
            int n = read(fd, buf, (IntPtr)buf.Length);
            // A read returning nothing waits 10 ms before the next try.
            if (n > 0) got += Encoding.ASCII.GetString(buf, 0, n); else Thread.Sleep(10);
        }
        return got;
    }

    /// <summary>Answers a port dialog: the pty as port, OK.</summary>
    static void PortDialog(Form d, string port)
    {
        // The pty is added, since the port list does not hold it.
        ComboBox cb = Ui.Tree(d).OfType<ComboBox>().First();
        cb.Items.Add(port);
        cb.SelectedItem = port;
        Ui.Tree(d).OfType<Button>().First().PerformClick();
    }

    [Fact]
    public void Mode_VirtualAndMixed_AndExperienceModeKeepsVirtual()
    {
        Ui.Click(cf, "pB_GameMode_CoSpace_Click");
        Assert.True(GameInfo.bCoSpaceGame);
        Ui.Click(cf, "pB_GameMode_Virtual_Click");
        Assert.False(GameInfo.bCoSpaceGame);
        GP_SYS.bBrasarelExp = true;
        try
        {
            // The experience edition refuses mixed mode with one message and keeps virtual.
            Assert.Single(Ui.Run(() => Ui.Click(cf, "pB_GameMode_CoSpace_Click")));
            Assert.False(GameInfo.bCoSpaceGame);
        }
        finally { GP_SYS.bBrasarelExp = false; }
    }

    [Fact]
    public void RealRobot_ConnectsOverTheChosenPort_AndTheVirtualChoiceDisconnectsIt()
    {
        string port;
        int m = OpenPty(out port);
        try
        {
            PictureBox real = C<PictureBox>("PB_Rob_RealBlue");
            Ui.Run(() => Ui.Call(cf, "PB_Rob_Click", real, EventArgs.Empty), d => PortDialog(d, port));
            // ConnectedState 1 means connected; 0 after the virtual choice.
            Assert.Equal(1, AllEntities.Real_Blue.ConnectedState);
            Assert.Same(AllEntities.Real_Blue, AllEntities.SelectedRobot);
            AllEntities.Real_Blue.SetSpeed(1, 2);
            // A speed command goes to the port as a frame starting "<!" plus the robot's ID and
            // "V", ending "!>".
            Assert.Contains("<!" + AllEntities.Real_Blue.MyID + "V", ReadPty(m, "!>"));
            Ui.Call(cf, "PB_Rob_Click", C<PictureBox>("PB_Rob_VirtualBlue"), EventArgs.Empty);
            Assert.Equal(0, AllEntities.Real_Blue.ConnectedState);
            Assert.Same(AllEntities.Virtual_Blue, AllEntities.SelectedRobot);
        }
        finally { AllEntities.Real_Blue.Close(); close(m); }
    }

    [Fact]
    public void Reset_StopsTheGameAndPutsTheRobotOnItsStart()
    {
        GameInfo.game_state = GameState.Play;
        GameInfo.BlueBot.TeamName = "T";
        AllEntities.Virtual_Blue.SetPose(new CS.Math3D.Vector3(5, 0, 5), new CS.Math3D.Vector3(0, 0, 0));
        // Reset answers one message box.
        Ui.Run(() => Ui.Call(cf, "pB_Blue_Reset_Click", C<PictureBox>("pB_Blue_Reset"), EventArgs.Empty));
        // The next Play starts a new run.
        Assert.Equal(GameState.Idle, GameInfo.game_state);
        // -0.8 is the D20 start point's X.
        Assert.Equal(-0.8f, AllEntities.Virtual_Blue.Position.X, 3);
        Assert.Equal("", GameInfo.BlueBot.TeamName);
    }

    [Fact]
    public void LoadAI_ThenReplayKey_PlaysTheRecordedRun()
    {
        // A run recorded by the robot (its log), under a name the replay takes as AI file.
        string file = Path.Combine(Path.GetTempPath(), "nfn_CSRS_Replay_" + Guid.NewGuid().ToString("N") + ".txt");
        // A log header, then 120 records with PX = i * 10 and T = i * 50.
        StringBuilder sb = new StringBuilder("Team ID: NULL\r\nAIFile: " + file + "\r\n");
        for (int i = 0; i < 120; i++)
            sb.Append("DT:12/14/2026 03:52:57;PX:" + (i * 10) + ";PY:0;PZ:0;RX:0;RY:0;RZ:0;L0:0;L1:0;L2:0;L3:0;L4:0;L5:0;L6:0;L7:0;L8:0;"
                + "C0:1;C1:2;C2:3;U0:4;U1:5;U2:6;CP:7;T:" + (i * 50) + ";TX:0;TY:0;ST:0;W1:1;W2:2;LED1:0;LED2:0;\r\n");
        File.WriteAllText(file, sb.ToString());
        Ui.Run(() =>
        {
            Ui.Call(cf, "pB_Blue_Load_Click", null, EventArgs.Empty);
            Until(() => GameInfo.iCSRS_Replay_Status == 1);
        }, d => OpenFile(d, file));
        Assert.Equal(file, GameInfo.BlueBot.AIFile);
        Assert.Equal(1, GameInfo.iCSRS_Replay_Status);
        // Alt+P (the handler reads Alt from the keyboard state, which a test cannot set) loads it.
        Ui.Run(() => Ui.Call(cf, "CSRS_Replay_LoadData"), d => OpenFile(d, file));
        Assert.Equal(2, GameInfo.iCSRS_Replay_Status);
        // The last record has T = 119 * 50 = 5950, read as an end time of 5.95.
        Assert.Equal(5.95f, GameInfo.fCSRS_Replay_EndTime, 3);
        Assert.Equal(120, C<System.Collections.Generic.List<ReplayRecord>>("CSRS_Replay_Data").Count);
        // The readout shows the recorded frame.
        Ui.Call(cf, "UpdateSensorValueToGUI");
        // The rotation box shows CP, which is 7 in every record.
        Assert.Equal("7", C<TextBox>("tB_Rotation").Text);
    }

    [Fact]
    public void Replay_OfOneRecord_HoldsOnThatFrame()
    {
        ReplayRecord only = new ReplayRecord { Time = 0.5f };
        C<List<ReplayRecord>>("CSRS_Replay_Data").Clear();
        C<List<ReplayRecord>>("CSRS_Replay_Data").Add(only);
        GameInfo.game_state = GameState.Play;
        GameInfo.iCSRS_Replay_Status = 2;
        // The timer sets the status to 0 after 200 ms, so the frame update does not stay on status
        // 2.
        using (new System.Threading.Timer(_ => GameInfo.iCSRS_Replay_Status = 0, null, 200, Timeout.Infinite))
            Ui.Call(cf, "CSRS_Replay_UpdateFrame");
        // With one record, every time maps to that record.
        Assert.Same(only, C<ReplayRecord>("curCSRS_Replay_Frame"));
    }

    [Fact]
    public void PlayPauseStop_VirtualGame_StopShowsTheResult()
    {
        // Play with no AI loaded shows one message and stays Idle.
        Assert.Single(Ui.Run(() => Ui.Click(cf, "pB_GamePlay_Click")));
        Assert.Equal(GameState.Idle, GameInfo.game_state);
        AllEntities.Virtual_Blue.bAILoaded = true;
        Ui.Click(cf, "pB_GamePlay_Click");
        Assert.Equal(GameState.Play, GameInfo.game_state);
        Assert.Equal(FieldState.VirtualField, AllEntities.Virtual_Blue.GetFieldState());
        Ui.Click(cf, "pB_GamePause_Click");
        Assert.Equal(GameState.Pause, GameInfo.game_state);
        string text = Ui.Run(() => Ui.Click(cf, "pB_GameStop_Click")).Single();
        // Stop's result names the last waypoint as GetSectionStr gives it.
        Assert.Contains("Last Waypoint Passed:  " + GameControl.GetSectionStr(GameInfo.BlueBot), text);
        // The next Play starts a new run.
        AllEntities.Virtual_Blue.bAILoaded = true;
        Ui.Click(cf, "pB_GamePlay_Click");
        Assert.Equal(GameState.Play, GameInfo.game_state);
        Assert.False(GameInfo.bPauseWhenPlay);
        // The race ends by itself at the D20 station; a reset then readies a new run from time 0.
        AllEntities.SYS_MileStones[0].bPassed = true;
        Ui.Set(cf, "bLoaded", true);
        // Ready is reached only after two ticks.
        Ui.Call(cf, "MyUpdate_Tick", null, EventArgs.Empty);
        Ui.Call(cf, "MyUpdate_Tick", null, EventArgs.Empty);
        Assert.Equal(GameState.Ready, GameInfo.game_state);
        Assert.True(C<PictureBox>("pB_Blue_Load").Enabled && C<PictureBox>("pB_Blue_Reset").Enabled);
        Ui.Run(() => Ui.Call(cf, "pB_Blue_Reset_Click", C<PictureBox>("pB_Blue_Reset"), EventArgs.Empty));
        AllEntities.Virtual_Blue.bAILoaded = true;
        Ui.Click(cf, "pB_GamePlay_Click");
        Assert.Equal(GameState.Play, GameInfo.game_state);
        Assert.False(GameInfo.bPauseWhenPlay);
        // The new run's time starts from 0.
        Assert.Equal(0, AllEntities.Virtual_Blue.Get_CompetitionTime(), 1);
    }

    [Fact]
    public void PlayMixed_TcpRefereeBox_WaitsForTheGatesAndStartsOnTheRealField()
    {
        // Port 0 lets the system pick a free port; the setting file gets the port chosen.
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        string set = Path.Combine(Ui.Install(), "DocumentPath", "CFG", "TCPRefereeBox.xml");
        BRASAREL.Archive.Save_XMLObj(new TCPRefereeBoxSetting { Port = ((IPEndPoint)server.LocalEndpoint).Port }, typeof(TCPRefereeBoxSetting), set);
        TcpClient box = null;
        try
        {
            AllEntities.Virtual_Blue.bAILoaded = true;
            Ui.Click(cf, "pB_GameMode_CoSpace_Click");
            Ui.Run(() => Ui.Click(cf, "pB_GamePlay_Click"), d =>
            {
                if (d is RefereeBoxTypeSelectionForm)
                {
                    // The second radio button picks the TCP box.
                    Ui.Tree(d).OfType<RadioButton>().ElementAt(1).Checked = true;
                    Ui.Tree(d).OfType<Button>().First().PerformClick();
                }
                if (d is TCPRefereeBoxFrm)
                {
                    // The box comes up while the dialog is open; the dialog shows it.
                    box = server.AcceptTcpClient();
                    byte[] b = Encoding.ASCII.GetBytes("GATE START a\nREG START a\nGATE END b\nREG END b\n");
                    box.GetStream().Write(b, 0, b.Length);
                    Until(() => TCPRefereeBox.IsEndRegged());
                    // The dialog shows the box's gate and registration states after the four
                    // lines.
                    Assert.Contains("True/True/False", Ui.Tree(d).OfType<TextBox>().First().Text);
                    d.Close();
                }
            });
            Assert.Equal(RefereeBoxTypeSelectionForm.RefereeBoxType.TCP, C<RefereeBoxTypeSelectionForm.RefereeBoxType>("refereeBoxType"));
            Assert.Equal(GameState.Play, GameInfo.game_state);
            Assert.Equal(FieldState.RealField, AllEntities.Virtual_Blue.GetFieldState());
            byte[] got = new byte[6];
            // Once play starts, the box is sent READY.
            Assert.Equal(6, box.GetStream().Read(got, 0, 6));
            Assert.Equal("READY\n", Encoding.ASCII.GetString(got));
        }
        finally
        {
            if (box != null) box.Close();
            server.Stop();
            File.Delete(set);
            // The box is polled until the server is gone, so a later test starts without it.
            Until(() => { TCPRefereeBox.Update(); return !TCPRefereeBox.hasServer(); });
        }
    }

    [Fact]
    public void PlayMixed_WirelessRefereeBox_ConnectsOverTheChosenPort()
    {
        string port;
        int m = OpenPty(out port);
        try
        {
            AllEntities.Virtual_Blue.bAILoaded = true;
            Ui.Click(cf, "pB_GameMode_CoSpace_Click");
            Ui.Run(() => Ui.Click(cf, "pB_GamePlay_Click"), d =>
            {
                // The default choice accepted leads to the wireless box's port dialog.
                if (d is RefereeBoxTypeSelectionForm) Ui.Tree(d).OfType<Button>().First().PerformClick();
                if (d is RefereeBoxForm) PortDialog(d, port);
            });
            Assert.True(AllEntities.Referee.IsConnected);
            Assert.Equal(FieldState.RealField, AllEntities.Virtual_Blue.GetFieldState());
        }
        finally { AllEntities.Referee.Close(); close(m); }
    }

    [Fact]
    public void AIDevelopment_OpensTheEditor_TestPlayStartsPaused_ClosingReturnsToThePanel()
    {
        CS.AI.StateMachine.GP.RED_StateMachineForm sm = cf.StateMachineForm;
        // Behind the editor's own key check (its Load).
        sm.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), sm, "RED_StateMachineForm_Load");
        Ui.Click(cf, "pB_AI_Click");
        Assert.True(sm.Visible);
        Assert.False(cf.Visible);
        Assert.False(C<PictureBox>("pB_AI").Enabled);
        Assert.NotNull(sm.AI_Play);
        string ai = Path.Combine(Ui.Install(), "Bin", "CSBotBlue-Console.exe");
        sm.bAITestPlay = true;
        GameInfo.game_state = GameState.Stop;
        // A test play starts paused; Wait blocks until AI_Play is done.
        sm.AI_Play(ai, false, true).Wait();
        Assert.Equal(GameState.Pause, GameInfo.game_state);
        sm.bAITestPlay = false;
        sm.TeldenoFrmAction_AftAIClose();
        Assert.True(cf.Visible);
        Assert.True(C<PictureBox>("pB_AI").Enabled);
        sm.Hide();
    }

    [Fact]
    public void Tick_ShowsLiveSensorsAndTheDebugText()
    {
        Ui.Click(cf, "pB_Debug_Click");
        RobotDebugInfo dbg = C<RobotDebugInfo>("RobotDebugForm");
        Assert.True(dbg.Visible);
        AllEntities.Virtual_Blue.DebugInfo = "state 3";
        // CompassX is what the rotation box shows.
        Ui.Get<int[]>(AllEntities.Virtual_Blue, "mSensorValues")[(int)BRASAREL_SENSORIDX.CompassX] = 42;
        Ui.Set(cf, "bLoaded", true);
        Ui.Call(cf, "MyUpdate_Tick", null, EventArgs.Empty);
        Assert.Equal("42", C<TextBox>("tB_Rotation").Text);
        Assert.Equal("state 3", Ui.Tree(dbg).OfType<TextBox>().First().Text);
        dbg.Close();
    }

    [Fact]
    public void FieldViewAndResetPoint_MoveTheRobot()
    {
        ComboBox views = C<ComboBox>("comboBox_FieldView");
        // Choosing a view stores its index as SelBVIdx.
        views.SelectedIndex = views.Items.Count - 1;
        Assert.Equal(views.Items.Count - 1, Ui.Get<CS.NorleFen.Lib.CFG2018.DraneBexConfig>(cf, "_DraneBexCfg").Field.SelBVIdx);
        AllEntities.Virtual_Blue.SetPose(new CS.Math3D.Vector3(5, 0, 5), new CS.Math3D.Vector3(0, 0, 0));
        Ui.Call(cf, "UpdateResetPointToComboBox");
        ComboBox pts = C<ComboBox>("mCB_ResetPts");
        pts.SelectedIndex = 0;
        // Choosing reset point 0 moves the robot onto it.
        Assert.Equal(((CS.NorleFen.Lib.CFG2018.StPoint)pts.Items[0]).Pos.X, AllEntities.Virtual_Blue.Position.X, 3);
    }

    [Fact]
    public void SensorPanel_FoldsAndUnfolds()
    {
        System.Drawing.Size full = cf.Size;
        Ui.Click(cf, "pB_Sensors_Click");
        Assert.True(cf.Height < full.Height);
        Ui.Click(cf, "pB_Sensors_Click");
        Assert.Equal(full, cf.Size);
    }

    [Fact]
    public void ScoreBoard_ICooLSnapshotIsSavedWhereNamed()
    {
        // The name has a backslash; the file is expected inside snap.
        string bmp = Path.Combine(Ui.Install(), "Bin", "snap") + "\\team.bmp";
        Directory.CreateDirectory(Path.Combine(Ui.Install(), "Bin", "snap"));
        C<ScoreBoardForm>("scoreForm").UpdateInfo("", new System.Collections.Generic.List<CS.NorleFen.Lib.CFG2018.NorleFenTeamResult>(), bmp, -1);
        Assert.True(File.Exists(Path.Combine(Ui.Install(), "Bin", "snap", "team.bmp")));
    }

    [Fact]
    public void Keys_HidVersionAndRegistrationInfo()
    {
        Assert.Equal(ComPortInfo.HID_Info, Key(Keys.Control, Keys.H).Single());
        Assert.Contains("2031", Key(Keys.Control, Keys.S).Single());
        Assert.Contains(GP_SYS.GPVersion, Key(Keys.Control, Keys.V).Single());
        Assert.Contains(GP_SYS.GetRegInfo(GP_SYS.GetDeafault_MapID(GP_SYS.GetDeafault_AppID())), Key(Keys.Control, Keys.M).Single());
    }

    [Fact]
    public void Keys_AltC_ClearsResults_CtrlR_AsksForTheRefereeBoxAgain()
    {
        var cfg = Ui.Get<CS.NorleFen.Lib.CFG2018.DraneBexConfig>(cf, "_DraneBexCfg");
        cfg.Results.Add(new CS.NorleFen.Lib.CFG2018.NorleFenTeamResult { TeamName = "T", Time = 1000 });
        // Alt+C clears the stored results.
        Key(Keys.Alt, Keys.C);
        Assert.Empty(cfg.Results);
        Ui.Set(cf, "refereeBoxType", RefereeBoxTypeSelectionForm.RefereeBoxType.TCP);
        Key(Keys.Control, Keys.R);
        // Ctrl+R forgets the box type and flags the box to be asked for again.
        Assert.Equal(RefereeBoxTypeSelectionForm.RefereeBoxType.None, C<RefereeBoxTypeSelectionForm.RefereeBoxType>("refereeBoxType"));
        Assert.True(C<bool>("bRefConfig"));
    }

    [Fact]
    public void Keys_ArrowsDriveTheSelectedRealRobot_KeyUpStopsIt()
    {
        string port;
        int m = OpenPty(out port);
        try
        {
            // The robot's ID, "012345", starts every frame.
            Assert.True(AllEntities.Real_Blue.Connect(new ComPara { PortName = port }, "012345"));
            AllEntities.SelectedRobot = AllEntities.Real_Blue;
            Key(Keys.None, Keys.Up);
            // Up sends one speed frame; releasing the key sends V5555.
            Assert.Contains("<!012345V8585!>", ReadPty(m, "V8585"));
            Ui.Call(cf, "ControlForm_KeyUp", cf, new KeyEventArgs(Keys.Up));
            Assert.Contains("<!012345V5555!>", ReadPty(m, "V5555"));
        }
        finally { AllEntities.Real_Blue.Close(); AllEntities.SelectedRobot = AllEntities.Virtual_Blue; close(m); }
    }

    [Fact]
    public void Keys_LookAlongXAndY()
    {
        // The camera is at (1, 3, 2) looking at the origin.
        AllEntities.MainCamera.SetCamView(new CS.Math3D.Vector3(1, 3, 2), new CS.Math3D.Vector3(0, 0, 0));
        Key(Keys.Shift, Keys.Y);
        Assert.Equal(2.02f, AllEntities.MainCamera.GetMCLookAt().Z, 3);
        Key(Keys.Alt, Keys.X);
        Assert.Equal(0.98f, AllEntities.MainCamera.GetMCLookAt().X, 3);
    }

    [Fact]
    public void Keys_EditorOpensObjectTrackAndTaskEditors_AndSavesCameraAndConfig()
    {
        // Without editor mode, Alt+O opens nothing and shows no message.
        Assert.Empty(Key(Keys.Alt, Keys.O));
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is ObjectEditor);
        string dir = Path.Combine(Ui.Install(), "Bin", "ed_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        LanHelp.bEditor = true;
        try
        {
            Key(Keys.Alt, Keys.O);
            Key(Keys.Alt, Keys.F);
            Key(Keys.Alt, Keys.T);
            Form[] eds = Application.OpenForms.Cast<Form>().Where(f => f is ObjectEditor || f is TrackEditForm || f is TaskEditFrm).ToArray();
            Assert.Equal(3, eds.Length);
            Assert.True(eds.OfType<ObjectEditor>().Single().TopMost);
            foreach (Form f in eds) f.Close();
            // Ctrl+O saves the camera of the view chosen here.
            C<ComboBox>("comboBox_FieldView").SelectedIndex = 0;
            Key(Keys.Control, Keys.O, d => OpenFile(d, Path.Combine(dir, "cam.cse")));
            Key(Keys.Control, Keys.W, d => OpenFile(d, Path.Combine(dir, "win.cse")));
            Key(Keys.Control, Keys.C, d => OpenFile(d, Path.Combine(dir, "map.cfg")));
            Assert.True(File.Exists(Path.Combine(dir, "cam.cse")));
            Assert.True(File.Exists(Path.Combine(dir, "win.cse")));
            Assert.Equal("D20", CS.NorleFen.Lib.CFG2018.DraneBexConfig.LoadDraneBexConfig(Path.Combine(dir, "map.cfg")).MapID);
        }
        finally { LanHelp.bEditor = false; }
    }

    [Fact]
    public void Tasks_NextTaskSelectsItAndShowsTheTaskDialog()
    {
        // Assessment: the map's tasks, as the map dialog loads them.
        CSF.bAssessment = true;
        try
        {
            ICh_Task_Manager.LoadTask(Path.Combine(Ui.Install(), "Maps", "D20", "DEF.TSK"));
            Ui.Call(cf, "LoadTaskes_IntoCoboBox");
            ComboBox tasks = C<ComboBox>("ComboBox_Taskes");
            Assert.Equal(ICh_Task_Manager.MyTaskList.Count, tasks.Items.Count);
            // The referee raises MoveToNextTask_AtTeldenoForm, which Load points at this handler.
            ICh_Task_Manager.curTask = tasks.Items.Count - 1;
            Ui.Call(cf, "MoveToNextTask_ForGameCtr");
            Assert.Equal(tasks.Items.Count - 1, tasks.SelectedIndex);
            RunTaskForm rt = Application.OpenForms.OfType<RunTaskForm>().Single();
            rt.Close();
        }
        finally { CSF.bAssessment = false; ICh_Task_Manager.curTask = 0; }
    }

    [Fact]
    public void MatchEnd_MixedGameShowsTheSummary()
    {
        GameInfo.bCoSpaceGame = true;
        GameInfo.game_state = GameState.GameEnd;
        // The end of a mixed game shows one summary and readies the next run.
        string text = Ui.Run(() => Ui.Call(cf, "MyUpdate_Tick", null, EventArgs.Empty)).Single();
        Assert.Contains("Real Time:", text);
        Assert.Equal(GameState.Ready, GameInfo.game_state);
    }


    [Fact]
    public void MainMenu_StatusBarCamerasSettingsHelpAndAbout()
    {
        ToolStripMenuItem status = Ui.Get<ToolStripMenuItem>(main, "StatusBar_ToolStripMenuItem");
        // The status bar item toggles, its image marking the state.
        bool shown = status.Image != null;
        Ui.Click(main, "StatusBar_ToolStripMenuItem_Click");
        Assert.Equal(!shown, status.Image != null);
        Ui.Click(main, "csBotFrontCameraToolStripMenuItem_Click");
        Assert.NotNull(Ui.Get<ToolStripMenuItem>(main, "CSBotFrontCamera_ToolStripMenuItem").Image);
        Assert.Null(Ui.Get<ToolStripMenuItem>(main, "mainCameraToolStripMenuItem").Image);
        // Robot settings: the laser shown in the simulator; the robot camera and the global
        // camera in windows of their own.
        bool laser = AllEntities.Virtual_Blue.GetBotPara().bShowLaser;
        // The second check box is the laser.
        Ui.Run(() => Ui.Click(main, "gPToolStripMenuItem_Click"), d => { Ui.Tree(d).OfType<CheckBox>().ElementAt(1).Checked = !laser; d.Close(); });
        Assert.Equal(!laser, AllEntities.Virtual_Blue.GetBotPara().bShowLaser);
        Ui.Run(() => Ui.Click(main, "cSBotCameraInSeparateWindowToolStripMenuItem_Click"), d => { Ui.Tree(d).OfType<CheckBox>().First().Checked = true; d.Close(); });
        Assert.NotNull(Ui.Get<ToolStripMenuItem>(main, "cSBotCameraInSeparateWindowToolStripMenuItem").Image);
        Ui.Run(() => Ui.Click(main, "globalCameraInSmallWindowToolStripMenuItem_Click"), d => { Ui.Tree(d).OfType<CheckBox>().First().Checked = true; d.Close(); });
        Assert.NotNull(Ui.Get<ToolStripMenuItem>(main, "globalCameraInSmallWindowToolStripMenuItem").Image);
        Ui.Run(() => Ui.Click(main, "GraphicSetting_ToolStripMenuItem_Click"), d => d.Close());
        // No help file ships: the user is told so.
        Assert.Contains("Help file", Ui.Run(() => Ui.Click(main, "help2_ToolStripMenuItem_Click")).Single());
        Ui.Click(main, "aboutGP_ToolStripMenuItem_Click");
        AboutBoxCSRS about = Application.OpenForms.OfType<AboutBoxCSRS>().Single();
        Assert.Contains(CSF.CoreVersion, Ui.Tree(about).OfType<TextBox>().First().Text);
        about.Close();
    }

    [Fact]
    public void Submission_ICooLMatchEndWritesTheSubmissionFile()
    {
        string dir = Path.Combine(Ui.Install(), "Bin", "ics_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string ai = Path.Combine(dir, "team.py");
        File.WriteAllText(ai, "# AI");
        // LoadAI returns a task; Until waits up to about 3 s for it.
        System.Threading.Tasks.Task load = AllEntities.Virtual_Blue.LoadAI(ai);
        Until(() => load.IsCompleted);
        CSF.bICooL = true;
        try
        {
            GameInfo.bPauseWhenPlay = false;
            GameInfo.game_state = GameState.Play;
            // One play tick before the end, so the run has a frame to record.
            Ui.Call(cf, "MyUpdate_Tick", null, EventArgs.Empty);
            GameInfo.game_state = GameState.GameEnd;
            List<string> texts = Ui.Run(() => Ui.Call(cf, "MyUpdate_Tick", null, EventArgs.Empty), d => OpenFile(d, Path.Combine(dir, "team.ics")));
            Assert.True(texts.Count == 1, string.Join(" | ", texts));
            Assert.Contains("Create submission File?", texts[0]);
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(Path.Combine(dir, "team.ics")))
                Assert.Equal(new[] { "CoSpaceADC.txt", "team.bmp", "team.py" }, zip.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(z => Path.GetFileName(z.Name)).OrderBy(n => n));
            // A new run after loading the AI again; Stop, answered Yes, writes its submission once.
            Ui.Run(() =>
            {
                Ui.Click(cf, "pB_Blue_Load_Click");
                Until(() => GameInfo.game_state == GameState.Idle);
            }, d => OpenFile(d, ai));
            // No robot console answers in the test (as in the play test).
            AllEntities.Virtual_Blue.bAILoaded = true;
            Ui.Click(cf, "pB_GamePlay_Click");
            Assert.False(GameInfo.bPauseWhenPlay);
            Ui.Call(cf, "MyUpdate_Tick", null, EventArgs.Empty);
            Assert.Contains("Create submission File?", Ui.Run(() => Ui.Click(cf, "pB_GameStop_Click")).Single());
            // After Stop is answered, the next tick asks for the file. The one after shows
            // nothing, so it is written once.
            Assert.Empty(Ui.Run(() => Ui.Call(cf, "MyUpdate_Tick", null, EventArgs.Empty), d => OpenFile(d, Path.Combine(dir, "stop.ics"))));
            Assert.True(File.Exists(Path.Combine(dir, "stop.ics")));
            Assert.Empty(Ui.Run(() => Ui.Call(cf, "MyUpdate_Tick", null, EventArgs.Empty), d => d.Close()));
        }
        finally { CSF.bICooL = false; }
    }

    [Fact]
    public void PlayMixed_WiredRefereeGates_StartOnceBothGatesAnswer()
    {
        string port;
        int m = OpenPty(out port);
        bool stop = false;
        // The box: answers each gate query with both gates.
        Thread box = new Thread(() =>
        {
            // The thread answers every gate query with both gates until stop is set.
            while (!stop)
                if (ReadPty(m, "Q!>").Contains("RBWIREQ")) WritePty(m, "<!RBWIREgS!><!RBWIREgE!>");
        });
        box.Start();
        try
        {
            AllEntities.Virtual_Blue.bAILoaded = true;
            Ui.Click(cf, "pB_GameMode_CoSpace_Click");
            List<string> texts = Ui.Run(() => Ui.Click(cf, "pB_GamePlay_Click"), d =>
            {
                if (d is RefereeBoxTypeSelectionForm)
                {
                    Ui.Tree(d).OfType<RadioButton>().ElementAt(2).Checked = true;
                    Ui.Tree(d).OfType<Button>().First().PerformClick();
                }
                if (d is RefereeBoxWireForm) PortDialog(d, port);
            });
            // With both gates answered, play starts without any message.
            Assert.Empty(texts);
            Assert.Equal(FieldState.RealField, AllEntities.Virtual_Blue.GetFieldState());
        }
        finally { stop = true; box.Join(); close(m); }
    }
}

static class NorleFenTestsAccess
{
    /// <summary>
    /// ChooseMap is private to NorleFenTests, so it is reached through Ui.CallStatic.
    /// </summary>
    public static void ChooseMap(MapSelectForm f) { Ui.CallStatic(typeof(NorleFenTests), "ChooseMap", f); }
}

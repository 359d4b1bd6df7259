using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Math3D;
using CS.Rescue;
using CS.Rescue.Lib;
using MMF_AI_Server;
using Xunit;
using Timer = System.Windows.Forms.Timer;

/// <summary>
/// The control panel's game jobs, run from its buttons in the Bin folder with the sample map.
/// The simulator's robot state is handed to the robots as the link delivers it (their
/// ReceiveMSG); the AI console is a peer on the robot's named map in this process.
/// </summary>
[Collection("CurrentDirectory")]
public class GameJobTests : IDisposable
{
    /// <summary>
    /// Four levels up from the test output is the Bin folder that holds the sample map.
    /// </summary>
    static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../008_CSRescue/Bin"));
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    /// <summary>
    /// Restored in Dispose. The CurrentDirectory collection keeps tests that change it from running
    /// side by side.
    /// </summary>
    readonly string old = Environment.CurrentDirectory;
    readonly ControlForm cf;
    int tick = 1;

    public GameJobTests()
    {
        // Set before any form is built, since the setup below runs in this folder.
        Environment.CurrentDirectory = Bin;
        RscSYS.Init("RSC", 1, false);
        PlatformSlectionForm psf = new PlatformSlectionForm();
        psf.CreateControl();
        Get<RadioButton>(psf, "rB_Open").Checked = true;
        // Runs the dialog's OK handler with the open platform selected, as a click would.
        Call(psf, "bt_OK_Click", null, EventArgs.Empty);
        GameInfo.bCoSpaceGame = false;
        cf = new ControlForm("key", null);
        cf.Show();
        Application.DoEvents();
        // Both timers are off because tests call MyUpdate_Tick by hand. Otherwise an update could
        // run during DoEvents in the middle of a step.
        Get<Timer>(cf, "MyUpdate").Enabled = false;
        Get<Timer>(cf, "PosHis").Enabled = false;
    }

    public void Dispose()
    {
        cf.Hide();
        cf.Dispose();
        Environment.CurrentDirectory = old;
    }

    static object Call(object o, string name, params object[] args)
    {
        // Handlers are private, so they are reached by reflection. A misspelt name gives a null
        // method and the Invoke call throws.
        return o.GetType().GetMethod(name, Any).Invoke(o, args);
    }

    static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    void Click(string handler) { Call(cf, handler, null, EventArgs.Empty); }

    /// <summary>While run runs, the modal dialog of type T (message boxes: name "MessageBox")
    /// is answered by answer.</summary>
    static void Answer(string type, Action<Form> answer, Action run)
    {
        // A Forms timer fires on the UI thread, and a modal dialog pumps messages. Its ticks
        // therefore reach the dialog while run is blocked showing it.
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            // The list is copied first because answering closes forms, which changes OpenForms.
            foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
                if (d.Modal && d.GetType().Name.Contains(type)) answer(d);
        };
        t.Start();
        // The timer is disposed even if run throws, so it cannot answer later dialogs.
        try { run(); } finally { t.Dispose(); }
    }

    static void Yes(Action run) { Answer("MessageBox", d => d.DialogResult = DialogResult.Yes, run); }

    static void Until(Func<bool> cond)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        // Messages are pumped while waiting, for up to five seconds, then the final check fails
        // with "not reached".
        while (!cond() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
        Assert.True(cond(), "not reached");
    }

    /// <summary>The simulator's robot state (its layout): LED, wheel speeds, left colour, time.</summary>
    void Feed(DIY_WheelWithArm_RobotEntity bot, short led, int speed, float time, byte r = 0, byte g = 0, byte b = 0)
    {
        MemoryStream ms = new MemoryStream();
        using (BinaryWriter w = new BinaryWriter(ms))
        {
            // Header: entity id, message 6004, and a length that is filled in below.
            w.Write(bot.EntityID); w.Write(6004); w.Write(0);
            // A rising counter makes each feed a new state.
            w.Write(tick++);
            // r, g and b sit at bytes 7 to 9 of the 13-byte colour block.
            w.Write(new byte[] { 0, 0, 0, 0, 0, 0, 0, r, g, b, 0, 0, 0 });
            foreach (short s in new short[] { 0, 0, 0, 40, 50, 60 }) w.Write(s);
            // Both wheel speeds get the same value, and LED and time are each written twice.
            w.Write(speed); w.Write(speed); w.Write(led); w.Write(led);
            w.Write(time); w.Write(time);
        }
        byte[] msg = ms.ToArray();
        // The length at offset 8 counts every byte after the 12-byte header.
        BitConverter.GetBytes(msg.Length - 12).CopyTo(msg, 8);
        int cmd = 0;
        typeof(DIY_WheelWithArm_RobotEntity).GetMethod("ReceiveMSG", Any).Invoke(bot, new object[] { msg, cmd });
    }

    void Tick() { Call(cf, "MyUpdate_Tick", null, EventArgs.Empty); }

    void StartVirtualGameInWorldB()
    {
        AllEntities.Virtual_Blue.AI_File = "team.dll";
        Click("PB_GameVirtual_Click");
        Click("PB_WorldB_Click");
        Click("pB_GamePlay_Click");
    }

    [Fact]
    public void ModeAndWorld_ButtonsSetTheGameKindAndMoveRobotsAndViewToWorldB()
    {
        Click("PB_GameCoSpace_Click");
        // CoSpace mode switches to field 2 and puts the blue robot beyond z = 5.
        Assert.True(GameInfo.bCoSpaceGame);
        Assert.Same(AllEntities.Field2, AllEntities.CurField);
        Assert.True(AllEntities.Virtual_Blue.Position.Z > 5);
        Click("PB_GameVirtual_Click");
        Assert.False(GameInfo.bCoSpaceGame);
        Click("PB_WorldA_Click");
        Assert.Same(AllEntities.Field1, AllEntities.CurField);
        Assert.True(AllEntities.Virtual_Blue.Position.Z < 5);
    }

    [Fact]
    public void SensorBars_ShowTheSelectedRobotsColourSensorAndLoad()
    {
        List<object> bars = Get<System.Collections.IList>(cf, "sensorCC").Cast<object>().ToList();
        Assert.Equal(13, bars.Count);
        Feed(AllEntities.Virtual_Blue, 0, 0, 1, 200, 100, 50);
        Tick();
        Assert.Equal(200, (int)bars[3].GetType().GetField("Value").GetValue(bars[3]));
        Assert.Equal(50, (int)bars[5].GetType().GetField("Value").GetValue(bars[5]));

        // A robot design without one of the thirteen sensors still gets its panel.
        CS.Base.RobotDesign.RE_Interface rdi = AllEntities.Virtual_Blue.Get_RE_Interface();
        CS.Base.RobotDesign.RE_Component vrss = rdi.Components.Find(c => c.Component == CS.Base.RobotDesign.COMPONENT_ENUM.V_RSS);
        rdi.Components.Remove(vrss);
        try
        {
            Call(cf, "LoadConditionPanel");
            Assert.Equal(12, Get<System.Collections.IList>(cf, "sensorCC").Count);
        }
        finally
        {
            rdi.Components.Add(vrss);
        }
    }

    [Fact]
    public void GameLoop_GemsPickedUpAndDepositedScoreAndASetPlacesASuperGem()
    {
        StartVirtualGameInWorldB();
        Assert.Equal(GameState.Playing3, GameInfo.game_state);
        FieldDesigner f = AllEntities.Field2;
        DIY_WheelWithArm_RobotEntity bot = AllEntities.Virtual_Blue;
        IEnumerable<ControlForm.AIGemInfo> gems = Get<List<ControlForm.AIGemInfo>>(cf, "All_AIGems");
        float t = 1;
        int sum = 0;
        foreach (GemType type in new[] { GemType.Red, GemType.Green, GemType.Black })
        {
            // X below 900 means still on the field, since collected gems are moved past 900. Gems
            // in a trap are skipped.
            ControlForm.AIGemInfo g = gems.First(x => x.type == type && x.gem.Position.X < 900 && x.FID == ControlForm.FieldID.Virtual
                && !f.IsInTrap(x.gem.Position.X - f.Position.X, x.gem.Position.Z - f.Position.Z));
            bot.SetPose(g.gem.Position, new Vector3(0, 0, 0));
            // LED 1 held for 3.5 s of fed time picks up the gem under the robot.
            Feed(bot, 1, 0, t); Tick();
            Feed(bot, 1, 0, t += 3.5f); Tick();
            Assert.True(g.gem.Position.X > 900);
            sum += g.score;
            // Driving off with LED 0 ends the pickup before the next gem.
            Feed(bot, 0, 20, t += 0.1f); Tick();
        }
        // The score starts at 100 and each pickup adds that gem's score.
        Assert.Equal(100 + sum, GameInfo.BlueTeam.Score);
        Assert.Equal(3, GameInfo.BlueTeam.RobA.GetTotalGemNum());

        // Scans a 60 × 60 grid, x from -1.8 in steps of 0.06 and z from -1.35 in steps of 0.045.
        // It takes the first deposit-box point outside any trap.
        Vector3 box = Enumerable.Range(0, 3600).Select(i => new Vector3(-1.8f + (i % 60) * 0.06f, 0, -1.35f + (i / 60) * 0.045f))
            .First(p => f.IsInObjectBox(p.X, p.Z) == CS.Rescue.Map.FieldObjectType.ObjectBox && !f.IsInTrap(p.X, p.Z));
        bot.SetPose(box + f.Position, new Vector3(0, 0, 0));
        Feed(bot, 2, 0, t += 1); Tick();
        Assert.True(GameInfo.BlueTeam.RobA.bUnloadingGem);
        // LED 2 held for 3.5 s unloads. Depositing adds the gems' scores again, giving 100 + 2 ×
        // sum.
        Feed(bot, 2, 0, t += 3.5f); Tick();
        Assert.Equal(100 + 2 * sum, GameInfo.BlueTeam.Score);
        Assert.Equal(0, GameInfo.BlueTeam.RobA.GetTotalGemNum());
        // Red, green and black together bring a super gem onto the field.
        Assert.Contains(gems, x => x.type == GemType.SuperBlue && x.gem.Position.X < 900);
    }

    [Fact]
    public void GameLoop_ATrapLosesTheLoadAndItsScore()
    {
        StartVirtualGameInWorldB();
        FieldDesigner f = AllEntities.Field2;
        DIY_WheelWithArm_RobotEntity bot = AllEntities.Virtual_Blue;
        GameInfo.BlueTeam.RobA.LoadOneGem(20, GemType.Black);
        // The load's score is added too, so losing it shows as a return to 100.
        GameInfo.BlueTeam.Score += 20;
        // The sample map has no trap: world B gets one over the whole field, as the field load
        // reads a trap picture.
        string pic = Path.GetTempFileName();
        using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(720, 540))
        {
            // Every pixel is black, so the whole field is trap and (0.3, 0, 0.3) lies in it.
            System.Drawing.Graphics.FromImage(b).Clear(System.Drawing.Color.Black);
            b.Save(pic, System.Drawing.Imaging.ImageFormat.Bmp);
        }
        f.AddMapInfoByFile(pic, GameAreaType.Trap);
        Vector3 trap = new Vector3(0.3f, 0, 0.3f);
        bot.SetPose(trap + f.Position, new Vector3(0, 0, 0));
        Feed(bot, 0, 20, 1); Tick();
        // 100 + 20 - 20 = 100.
        Assert.Equal(100, GameInfo.BlueTeam.Score);
        Assert.Equal(0, GameInfo.BlueTeam.RobA.GetTotalGemNum());
    }

    [Fact]
    public void MixedGame_RealRobotsTeleportPutsTheVirtualRobotIntoWorldBWithTheBonus()
    {
        // The Play button turns the mixed mode off (first-commit line); the game it starts from
        // the mode button is the one PlayGame starts.
        Click("PB_GameCoSpace_Click");
        Answer("RealbotConfigForm", d => d.DialogResult = DialogResult.OK, () => Call(cf, "PlayGame"));
        Assert.Equal(GameState.Playing3, GameInfo.game_state);
        Assert.True(GameInfo.BlueTeam.bQuit); // the real robots are not communicating
        GameInfo.BlueTeam.bQuit = false;
        AllEntities.Real_Blue.AI_Teleport = 2;
        Feed(AllEntities.Virtual_Blue, 0, 0, 5);
        Tick();
        Assert.True(GameInfo.BlueTeam.RobA.bTeleported);
        // Teleporting raises the score from 100 to 200.
        Assert.Equal(200, GameInfo.BlueTeam.Score);
        Vector4 slot = AllEntities.Field2.field_info.TeleportBlue[2];
        Vector3 p = AllEntities.Virtual_Blue.Position - AllEntities.Field2.Position;
        // placed at the free spot nearest the slot (gems and agents lie at random)
        Assert.True(Math.Abs(p.X - slot.X) < 0.8 && Math.Abs(p.Z - slot.Z) < 0.8);
    }

    [Fact]
    public void PauseContinueStop_ClockHoldsAndStopWritesTheResult()
    {
        StartVirtualGameInWorldB();
        Assert.Equal(2, Get<System.Collections.IList>(cf, "SBInfoRec").Count);
        Feed(AllEntities.Virtual_Blue, 0, 0, 10); Tick();
        Click("pB_GamePause_Click");
        Assert.Equal(GameState.Pausing, GameInfo.game_state);
        // Time fed while paused must not count.
        Feed(AllEntities.Virtual_Blue, 0, 0, 30); Tick();
        Click("pB_GamePlay_Click");
        Assert.Equal(GameState.Playing3, GameInfo.game_state);
        Tick();
        // Only the 10 s fed before the pause count. The time up to 30 fed during the pause is held
        // back.
        Assert.Equal(10, GameInfo.elapse_time, 3);
        string res = CSF.Get(CSFolder.CSRS_User) + "Result.txt";
        // Deleted first, so only a file written by Stop can pass.
        File.Delete(res);
        Yes(() => Click("pB_GameStop_Click"));
        Assert.Equal(GameState.Ready, GameInfo.game_state);
        Assert.Contains("Score = 100", File.ReadAllText(res));
    }

    [Fact]
    public void ResetRelocateQuitPenalty_ActOnTheChosenRobot()
    {
        StartVirtualGameInWorldB();
        Answer("PenaltyForm", d => { Get<CheckBox>(d, "cb_RedA").Checked = true; Call(d, "bt_OK_Click", null, EventArgs.Empty); },
            () => Click("PB_GamePenalty_Click"));
        // The penalty is 9000 ms expressed in update ticks. With a 100 ms interval, for example,
        // that is 90 ticks.
        Assert.Equal(9000 / Get<Timer>(cf, "MyUpdate").Interval, GameInfo.RedTeam.RobA.PenaltyTime);
        Assert.Equal(0, GameInfo.BlueTeam.RobA.PenaltyTime);

        // (5, 0, 5) from the field origin is off the field, so Relocate has to move the robot.
        AllEntities.Virtual_Blue.SetPose(AllEntities.Field2.Position + new Vector3(5, 0, 5), new Vector3(0, 0, 0));
        Yes(() => Click("PB_Blue_Relocate_Click"));
        Assert.False(AllEntities.Field2.IsOutField_NoFrame(AllEntities.Virtual_Blue.Position.X - AllEntities.Field2.Position.X, AllEntities.Virtual_Blue.Position.Z - AllEntities.Field2.Position.Z));
        Assert.True(GameInfo.BlueTeam.RobA.PenaltyTime > 0);

        Yes(() => Click("PB_Blue_Quit_Click"));
        Assert.True(GameInfo.BlueTeam.bQuit);
        // A robot that has quit is parked at x = 99.
        Assert.Equal(99, AllEntities.Virtual_Blue.Position.X);

        Yes(() => Click("pB_GameReset_Click"));
        Assert.Equal(GameState.Ready, GameInfo.game_state);
        Assert.False(GameInfo.BlueTeam.bQuit);
        // Reset clears the quit and returns the score to its starting 100.
        Assert.Equal(100, GameInfo.BlueTeam.Score);
    }

    [Fact]
    public void SelectAndPlace_ClickOnTheMapPutsTheSelectedRobotThere()
    {
        Click("PB_VirtualRed_Click");
        Assert.Same(AllEntities.Virtual_Red, AllEntities.SelectedRobot);
        Vector3 start = AllEntities.Virtual_Red.Position;
        PictureBox map = Get<PictureBox>(cf, "PB_FieldMap");
        // A left click at a quarter of the width and half the height.
        Call(cf, "PB_FieldMap_MouseClick", map, new MouseEventArgs(MouseButtons.Left, 1, map.Width / 4, map.Height / 2, 0));
        FieldDesigner f = AllEntities.CurField;
        Vector3 p = AllEntities.Virtual_Red.Position - f.Position;
        // the free spot nearest the click (gems lie at random, so the search gives the spot)
        Vector3 want = f.FindNearestPoint_ForPlacing(new Vector3(f.field_info.Dimension.X / 4, 0, 0),
            (List<Vector3>)Call(cf, "GetOppoRobotPos", RobotID.Red, Call(cf, "GetGemPoses")));
        Assert.Equal(want.X, p.X, 3);
        Assert.Equal(want.Z, p.Z, 3);
        Assert.NotEqual(start, AllEntities.Virtual_Red.Position);
    }

    /// <summary>The AI console's end of a robot's map: answers loads (a .dll loads, team
    /// "Team'A") with the debug text "MyState=3".</summary>
    sealed class AiPeer : IDisposable
    {
        readonly MemoryMappedFile mmf;
        readonly MemoryMappedViewAccessor rd, wr;
        readonly Thread thread;
        /// <summary>
        /// volatile, so the loop sees the stop set by Dispose on another thread.
        /// </summary>
        volatile bool stop;

        public AiPeer(string name)
        {
            // Two blocks: requests are read from the first and replies are written to the second.
            mmf = MemoryMappedFile.CreateOrOpen(name, 2 * AILoader.BlockSize);
            rd = mmf.CreateViewAccessor(0, AILoader.BlockSize);
            wr = mmf.CreateViewAccessor(AILoader.BlockSize, AILoader.BlockSize);
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        void Run()
        {
            int lastIn = 0, seq = 0;
            while (!stop)
            {
                Thread.Sleep(2);
                // A request is new when the counter at offset 0 changes. Its length is at 4 and
                // its bytes start at 8.
                int s = rd.ReadInt32(0);
                if (s == lastIn)
                    continue;
                lastIn = s;
                byte[] b = new byte[rd.ReadInt32(4)];
                rd.ReadArray(8, b, 0, b.Length);
                int i = 0;
                // Only the load sequence, file name and game id are used, and the other ints are
                // skipped.
                MMF_Helper.ReadInt(b, ref i);
                int loadSeq = MMF_Helper.ReadInt(b, ref i);
                string file = MMF_Helper.ReadString(b, ref i);
                MMF_Helper.ReadInt(b, ref i);
                int gameID = MMF_Helper.ReadInt(b, ref i);
                byte[] o = new byte[256];
                int n = 0;
                MMF_Helper.AddToBuffer(ref n, o, loadSeq);
                // A load succeeds only for a name ending in .dll.
                MMF_Helper.AddToBuffer(ref n, o, file != null && file.EndsWith(".dll"));
                // The control panel is expected to show this name as "TeamA".
                MMF_Helper.AddToBuffer(ref n, o, "Team'A");
                MMF_Helper.AddToBuffer(ref n, o, gameID);
                MMF_Helper.AddToBuffer(ref n, o, 2);
                MMF_Helper.AddToBuffer(ref n, o, "MyState=3");
                MMF_Helper.AddToBuffer(ref n, o, 0);
                // The data is written first, then the length, then the counter. The reader
                // therefore never sees a new counter over old data.
                wr.WriteArray(8, o, 0, n);
                wr.Write(4, n);
                wr.Write(0, ++seq);
            }
        }

        public void Dispose()
        {
            stop = true;
            // The thread is joined before the views it reads are disposed.
            thread.Join();
            rd.Dispose();
            wr.Dispose();
            mmf.Dispose();
        }
    }

    static string NewAI()
    {
        // Each call gets a unique name. The file is empty because the peer only checks the .dll
        // ending.
        string ai = Path.Combine(Path.GetTempPath(), "team" + Guid.NewGuid().ToString("N") + ".dll");
        File.WriteAllText(ai, "");
        return ai;
    }

    [Fact]
    public void LoadAIAndDebug_TheChosenAIRunsAndTheDebugWindowShowsItsVariables()
    {
        using (new AiPeer("BRASAREL_BlueBot_MMF"))
        {
            string ai = NewAI();
            Answer("LoadAIForm", d => { Get<TextBox>(d, "tb_AIFile").Text = ai; Call(d, "bt_OK_Click", null, EventArgs.Empty); },
                () => { Click("PB_Blue_Load_Click"); Until(() => AllEntities.Virtual_Blue.bLoadAIRes); });
            Assert.Equal(ai, GameInfo.BlueTeam.RobA.AIFile);
            Assert.Equal("TeamA", GameInfo.BlueTeam.Name);
            Click("pB_AIDebug_Click");
            Tick();
            RobotDebugInfo dbg = Get<RobotDebugInfo>(cf, "RobotDebugForm");
            Assert.Contains("MyState=3", Get<TextBox>(dbg, "tb_Info").Text);
            dbg.Close();
        }
    }

    [Fact]
    public void EditAIAndTestRun_EditorKeepsItsKeyCheckAndItsAIIsLoadedAndRun()
    {
        // The editor's key message box is answered with OK. The editor then closes without an AI.
        Answer("MessageBox", d => d.DialogResult = DialogResult.OK, () => Click("pB_AI_Click"));
        Form editor = Get<Form>(cf, "SMAI_Form");
        Until(() => cf.Visible && !editor.Visible);
        Assert.Null(Get<string>(editor, "AIDLL"));

        // behind the key check: the editor hands back a built AI for a blue test run
        using (new AiPeer("BRASAREL_BlueBot_MMF"))
        {
            // Sets the fields a build leaves behind, as if the editor had built an AI for a blue
            // test run.
            editor.GetType().GetField("AIDLL", Any).SetValue(editor, NewAI());
            editor.GetType().GetField("bTestingBlue", Any).SetValue(editor, true);
            Call(cf, "Action_AfterAIFormClose");
            Until(() => GameInfo.game_state != GameState.Ready);
            Assert.True(AllEntities.Virtual_Blue.bLoadAIRes);
            Assert.True(Get<bool>(cf, "bStartAITest"));
            Assert.Equal(GameState.Playing, GameInfo.game_state);
        }
        editor.Dispose();
    }

    /// <summary>A camera frame from the simulator (JPEG).</summary>
    static byte[] Frame(DIY_WheelWithArm_RobotEntity bot)
    {
        MemoryStream jpg = new MemoryStream();
        using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(320, 240))
            b.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
        // Header: entity id, message 6005 and the JPEG length, followed by the JPEG itself.
        byte[] msg = BitConverter.GetBytes(bot.EntityID).Concat(BitConverter.GetBytes(6005))
            .Concat(BitConverter.GetBytes((int)jpg.Length)).Concat(jpg.ToArray()).ToArray();
        typeof(DIY_WheelWithArm_RobotEntity).GetMethod("ReceiveMSG", Any).Invoke(bot, new object[] { msg, 0 });
        return jpg.ToArray();
    }

    [Fact]
    public void SensorBitmapAndVideo_TheNextFrameIsSavedAndRecordedUntilStop()
    {
        string bmd = CSF.Get(CSFolder.Config) + "DRANEBEX_RSC.bmd", bmv = CSF.Get(CSFolder.Config) + "DRANEBEX_RSC.bmv";
        File.Delete(bmd);
        // Grab saves the next frame that arrives.
        Click("PB_Map_GrabImg_Click");
        Frame(AllEntities.Virtual_Blue);
        Assert.True(File.Exists(bmd));

        RscSYS.RSCAppID app = RscSYS.curPltfm.AppID;
        // Restored in finally so that the platform is left as it was.
        RscSYS.curPltfm.AppID = RscSYS.RSCAppID.DRANEBEX; // recording is offered on that platform only
        try
        {
            Call(cf, "PB_Map_Video_Click", Get<PictureBox>(cf, "PB_Map_Video"), EventArgs.Empty);
            int n = Frame(AllEntities.Virtual_Blue).Length;
            Call(cf, "PB_Map_Video_Click", Get<PictureBox>(cf, "PB_Map_Video_Stop"), EventArgs.Empty);
            Frame(AllEntities.Virtual_Blue);
            // Only the frame sent while recording is kept, with a 4-byte prefix, so the file
            // length is 4 + n.
            Assert.Equal(4 + n, new FileInfo(bmv).Length);
        }
        finally
        {
            RscSYS.curPltfm.AppID = app;
        }
    }

    [Fact]
    public void MapPanel_FoldsAndShowsTheSelectedRobotsCameraOrTheFieldMap()
    {
        bool open = Get<bool>(cf, "bMapPanelExpanded");
        Click("pB_MapTeldeno_Click");
        Assert.NotEqual(open, Get<bool>(cf, "bMapPanelExpanded"));
        // Folded back if it was open, so the panel ends in its starting state.
        if (open)
            Click("pB_MapTeldeno_Click");
        cf.GetType().GetField("scoreForm", Any).SetValue(cf, new ScoreBoardForm()); // the main window's
        Click("PB_Map_Camera_Click");
        Frame(AllEntities.Virtual_Blue);
        Tick();
        PictureBox map = Get<PictureBox>(cf, "PB_FieldMap");
        // In camera mode the map shows the robot's front-camera bitmap.
        Assert.Same(AllEntities.Virtual_Blue.FrontCamBMP, map.BackgroundImage);
        Click("PB_Map_Map_Click");
        Assert.NotSame(AllEntities.Virtual_Blue.FrontCamBMP, map.BackgroundImage);
    }
}

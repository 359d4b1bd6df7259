using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CS.Math3D;
using CS.NorleFen;
using CS.NorleFen.Lib;
using Xunit;

namespace NorleFenLib.Tests
{
    /// <summary>
    /// The tests in this collection run one at a time, because TestEnv changes the process-wide
    /// current directory and resets static game state.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class RefereeTests
    {
        [Fact]
        public void StationsCountOnlyInOrderAndWithinReach()
        {
            using (TestEnv env = new TestEnv())
            {
                // Station 1 is at x = 1 and station 2 at x = 2. Stations must be found in this
                // order.
                env.StartGameModel(new Vector3(1, 0, 0), new Vector3(2, 0, 0));
                GameControl.GameStart_Virtual();
                // This is exactly on station 2, but station 1 is still open, so the section stays
                // 0.
                GameControl_Referee.OnDetect_Load_Unload(0, (int)LED_ID.Load, new Vector3(2, 0, 0));
                Assert.Equal(0, GameControl.GetSectionInt());
                // This is 0.25 from station 1, which is out of reach.
                GameControl_Referee.OnDetect_Load_Unload(0, (int)LED_ID.Load, new Vector3(1.25f, 0, 0));
                Assert.Equal(0, GameControl.GetSectionInt());
                // This is √(0.1² + 0.1²) ≈ 0.14 from station 1, which counts. So the reach lies
                // between 0.14 and 0.25.
                GameControl_Referee.OnDetect_Load_Unload(0, (int)LED_ID.Load, new Vector3(1.1f, 0, 0.1f));
                Assert.Equal(1, GameControl.GetSectionInt());
                Assert.True(AllEntities.SYS_MileStones[0].obj.bFound);

                // Not while paused.
                GameControl.GamePause();
                // Station 2 is now next in order and this position is on it, but a paused game
                // ignores the detection.
                GameControl_Referee.OnDetect_Load_Unload(0, (int)LED_ID.Load, new Vector3(2, 0, 0));
                Assert.Equal(1, GameControl.GetSectionInt());
            }
        }

        /// <summary>
        /// This task has one ActionID 100 step at the origin. Starttask must run before the step
        /// checks count.
        /// </summary>
        static ICh_Task OneStepTask()
        {
            ICh_Task t = new ICh_Task();
            t.TaskSteps.Add(new ICh_OneStep(0, 0, 0, 100, 0, 0, 0, 0.5f, 0.5f, 0));
            t.Starttask();
            return t;
        }

        [Fact]
        public void AssessmentMovesToNextTaskEndsAfterTheLastAndOnOvertime()
        {
            using (TestEnv env = new TestEnv())
            {
                env.StartGameModel();
                // Two tasks are needed: finishing the first moves to the next one, and finishing
                // the second ends the game.
                ICh_Task_Manager.MyTaskList = new List<ICh_Task> { OneStepTask(), OneStepTask() };
                int moved = 0;
                // The event is static. It is removed in finally so this counter does not outlive
                // the test.
                GameControl_Referee.OnMoveToNextTask h = () => moved++;
                GameControl_Referee.MoveToNextTask_AtTeldenoForm += h;
                try
                {
                    GameControl.GameStart_Virtual();
                    // 37 ticks at the origin pass the single step.
                    for (int i = 0; i < 37; i++) ICh_Task_Manager.CheckAllSteps(0, 0, 0, 0, 0, 0);
                    // The referee update, not the step check, advances the task and raises the
                    // event.
                    GameControl_Referee.GameAIUpdate_ForTaskMode();
                    Assert.Equal(1, moved);
                    Assert.Equal(1, ICh_Task_Manager.curTask);
                    Assert.Equal(GameState.Play, GameInfo.game_state);

                    for (int i = 0; i < 37; i++) ICh_Task_Manager.CheckAllSteps(0, 0, 0, 0, 0, 0);
                    GameControl_Referee.GameAIUpdate_ForTaskMode();
                    Assert.Equal(GameState.GameEnd, GameInfo.game_state);
                    Assert.False(GameControl_Referee.GetSubtask_Overtime());
                    string res = null;
                    // The assessment ends each task with '\n': two tasks give three split parts,
                    // minus one is 2.
                    Assert.Equal(2, GameControl_Referee.GetAssessmentStr(ref res).Split('\n').Length - 1);

                    // A sub-task still open after 45 s ends the game as overtime.
                    GameControl_Referee.Init();
                    // The task index is put back separately from the referee reset.
                    ICh_Task_Manager.curTask = 0;
                    GameControl.GameStart_Virtual();
                    // 46 s is one second past the 45 s sub-task limit.
                    AllEntities.Virtual_Blue.CSRS_Replay_Update_CompetitionTime(46);
                    AllEntities.Virtual_Blue.Play(FieldState.VirtualField, 0);
                    GameControl_Referee.GameAIUpdate_ForTaskMode();
                    Assert.True(GameControl_Referee.GetSubtask_Overtime());
                    Assert.Equal(GameState.GameEnd, GameInfo.game_state);
                    // Still 1: overtime ends the game without moving to a next task.
                    Assert.Equal(1, moved);
                }
                finally
                {
                    GameControl_Referee.MoveToNextTask_AtTeldenoForm -= h;
                }
            }
        }

        [Fact]
        public void MixedGameLeavesTheRealFieldWhenTheTcpEndGateIsPassed()
        {
            using (TestEnv env = new TestEnv())
            {
                // Port 0 lets the OS choose a free port. It is read back from LocalEndpoint for
                // the settings file.
                TcpListener server = new TcpListener(IPAddress.Loopback, 0);
                server.Start();
                try
                {
                    // The CFG folder must exist before the settings XML is saved into it.
                    Directory.CreateDirectory(env.PathOf("DocumentPath", "CFG"));
                    TCPRefereeBoxSetting set = new TCPRefereeBoxSetting { Port = ((IPEndPoint)server.LocalEndpoint).Port };
                    BRASAREL.Archive.Save_XMLObj(set, typeof(TCPRefereeBoxSetting), env.PathOf("DocumentPath", "CFG", "TCPRefereeBox.xml"));
                    TCPRefereeBox.SetStartDistanceTh(150);
                    TCPRefereeBox.SetEndDistanceTh(150);

                    // This Update makes the connection, and AcceptTcpClient then takes it.
                    TCPRefereeBox.Update();
                    Assert.True(TCPRefereeBox.hasServer());
                    using (TcpClient box = server.AcceptTcpClient())
                    {
                        NetworkStream ns = box.GetStream();
                        Action<string> say = s => { byte[] b = Encoding.ASCII.GetBytes(s); ns.Write(b, 0, b.Length); };
                        // A second "GATE START" makes the start gate a duplicate. The single "GATE
                        // END" leaves the end gate unique.
                        say("GATE START a\nREG START a\nGATE END b\nREG END b\nGATE START c\n");
                        // Data arrives asynchronously, so Update is polled until the last line has
                        // been processed.
                        EnginePeer.WaitFor(() => { TCPRefereeBox.Update(); return TCPRefereeBox.IsStartDuplicate(); });
                        Assert.True(TCPRefereeBox.hasStartGate() && TCPRefereeBox.IsStartRegged() && TCPRefereeBox.IsEndRegged());
                        Assert.False(TCPRefereeBox.IsEndDuplicate());

                        // The box is told "READY\n", which is exactly 6 ASCII bytes.
                        TCPRefereeBox.SetReady();
                        byte[] got = new byte[6];
                        Assert.Equal(6, ns.Read(got, 0, 6));
                        Assert.Equal("READY\n", Encoding.ASCII.GetString(got));

                        env.StartGameModel(new Vector3(1, 0, 0));
                        // The game is made a mixed one, so a real start puts the robot in the real
                        // field.
                        GameInfo.bCoSpaceGame = true;
                        GameControl.GameStart_Real();
                        Assert.Equal(FieldState.RealField, AllEntities.Virtual_Blue.GetFieldState());

                        // The end gate counts only after the start gate, and only nearer than 150 mm.
                        say("DIST END 90\nDIST START 100\nDIST END 500\n");
                        EnginePeer.WaitFor(() => { TCPRefereeBox.Update(); return TCPRefereeBox.BlueState == GateState.Started; });
                        GameControl_Referee.GameAIUpdate();
                        Assert.Equal(FieldState.RealField, AllEntities.Virtual_Blue.GetFieldState());
                        // Now, after the start and under 150, the end gate finishes the run.
                        say("DIST END 90\n");
                        EnginePeer.WaitFor(() => { TCPRefereeBox.Update(); return TCPRefereeBox.BlueState == GateState.Finished; });
                        GameControl_Referee.GameAIUpdate();
                        // Passing the end gate moves the robot back to the virtual field without
                        // ending the game.
                        Assert.Equal(FieldState.VirtualField, AllEntities.Virtual_Blue.GetFieldState());
                        Assert.Equal(GameState.Play, GameInfo.game_state);
                    }
                }
                finally
                {
                    // Static state is put back so later tests in the collection start from
                    // defaults.
                    GameInfo.bCoSpaceGame = false;
                    TCPRefereeBox.SetReady();
                    server.Stop();
                }
            }
        }
    }
}

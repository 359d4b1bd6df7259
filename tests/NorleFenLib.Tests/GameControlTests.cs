/*
 * Runs the game library's race flow on its static GameInfo and AllEntities state, with each test
 * wrapped in a TestEnv. The first test checks that a robot built with Add_Robot passes a referee
 * check while station stops are off. The second starts a virtual game, pauses, resumes and
 * relocates it. It then stops the blue robot at two stations and checks the recorded result, the
 * list of results after a stop and a full reset.
 */
using CS.Math3D;
using CS.NorleFen;
using CS.Base.RobotDesign;
using CS.NorleFen.Lib;
using CS.NorleFen.Lib.CFG2018;
using Xunit;

namespace NorleFenLib.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, so these never overlap with other
    /// tests that touch the current directory or the static game state.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class GameControlTests
    {
        /// <summary>
        /// The AI reports a stop with the load LED at (x, z), then drives on.
        /// </summary>
        static void StopAtStation(float x, float z)
        {
            // Acts on whichever robot AllEntities.Virtual_Blue holds, so it is called only after
            // StartGameModel; both checks use the same (x, z), so the robot stops and moves off at
            // one spot.
            BRASAREL_WheelWithArm_RobotEntity bot = AllEntities.Virtual_Blue;
            bot.RefereeCheck(0, 0, (int)LEDCommand.LED1_RED_ON, 100, x, z, 0, 0, 0, 0, 0);
            bot.RefereeCheck(20, 20, 0, 0, x, z, 0, 0, 0, 0, 0);
        }

        [Fact]
        public void RobotWithoutALoadListener_StopAtStationOff_ChecksWithoutError()
        {
            using (TestEnv env = new TestEnv())
            {
                BRASAREL_WheelWithArm_RobotEntity bot = null;
                CSRS_Help.Add_Robot(new MBotDesp(), 0, new Vector3(1, 0, 2), new Vector3(0, 0, 0), "bot", "bot", ref bot);
                bot.SetStopAtStation(false);
                // Record.Exception returns null when the lambda throws nothing, so this passes
                // only if RefereeCheck returns normally.
                Assert.Null(Record.Exception(() => bot.RefereeCheck(20, 20, 0, 0, 1, 2, 0, 0, 0, 0, 0)));
            }
        }

        [Fact]
        public void GameStartsPausesResumesRelocatesAndRecordsTheTeam()
        {
            using (TestEnv env = new TestEnv())
            {
                // StopAtStation later stops within 0.1 of each of these points in x and z: (1.1,
                // 0) beside (1, 0) and (2, 0.9) beside (2, 1).
                DraneBexConfig cfg = env.StartGameModel(new Vector3(1, 0, 0), new Vector3(2, 0, 1));
                BRASAREL_WheelWithArm_RobotEntity bot = AllEntities.Virtual_Blue;
                GameInfo.BlueBot.TeamName = "Team A";

                GameControl.GameStart_Virtual();
                Assert.Equal(GameState.Play, GameInfo.game_state);
                Assert.Equal(PlayState.Playing, bot.GetPlayState());
                Assert.Equal(FieldState.VirtualField, bot.GetFieldState());

                // Pausing moves the robot to OutField and playing again returns it to
                // VirtualField, so the field state follows the game state.
                GameControl.GamePause();
                Assert.Equal(GameState.Pause, GameInfo.game_state);
                Assert.Equal(FieldState.OutField, bot.GetFieldState());
                GameControl.GamePlay();
                Assert.Equal(FieldState.VirtualField, bot.GetFieldState());

                GameControl.ReLocate(new Vector3(3, 0, 4), new Vector3(0, 90, 0), bot);
                Assert.Equal(new Vector3(3, 0, 4), bot.Position);

                // Stations count in order; the race ends after the last one.
                Assert.Equal("Start", GameControl.GetSectionStr(GameInfo.BlueBot));
                StopAtStation(1.1f, 0);
                Assert.Equal("1", GameControl.GetSectionStr(GameInfo.BlueBot));
                GameControl_Referee.GameAIUpdate();
                Assert.Equal(GameState.Play, GameInfo.game_state);
                // The competition time is given in seconds and recorded in milliseconds, so 42.5
                // becomes 42500.
                bot.CSRS_Replay_Update_CompetitionTime(42.5);
                bot.Play(FieldState.VirtualField, 0);
                StopAtStation(2, 0.9f);
                GameControl_Referee.GameAIUpdate();
                Assert.True(GameInfo.BlueBot.bRaceCompleted);
                Assert.Equal(GameState.GameEnd, GameInfo.game_state);
                Assert.Equal(PlayState.Stop, bot.GetPlayState());
                Assert.Equal("Team A", cfg.Results[0].TeamName);
                Assert.Equal(42500, cfg.Results[0].Time);

                // The same team is listed once, with its best time.
                GameControl.GameStop(true);
                Assert.Single(cfg.Results);
                GameControl.EmptyTeamResults();
                Assert.Empty(cfg.Results);

                // The reset clears the first milestone and places the robot at the origin,
                // whatever ReLocate or the stops did to it.
                GameControl.ResetRobotAll();
                Assert.False(AllEntities.SYS_MileStones[0].bPassed);
                Assert.Equal(new Vector3(0, 0, 0), bot.Position);
            }
        }
    }
}

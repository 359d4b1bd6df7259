using System;
using System.Collections.Generic;
using System.IO;
using CS.Base.Doc;
using CS.Math3D;
using CS.Rescue.Lib;
using Xunit;

namespace RescueLib.Tests
{
    [Collection("CurrentDirectory")]
    public class GameRulesTests
    {
        static GameRobot Carrying(params GemType[] gems)
        {
            GameRobot r = new GameRobot();
            foreach (GemType g in gems)
                r.LoadOneGem(g == GemType.Red ? 10 : g == GemType.Cyan ? 15 : 20, g);
            return r;
        }

        [Fact]
        public void GemsCarriedScoreAndMakeSuperGems()
        {
            GameRobot r = Carrying(GemType.RedGem, GemType.CyanGem, GemType.BlackGem, GemType.Red);
            Assert.Equal(55, r.GetTotalGemScore());
            Assert.Equal(4, r.GetTotalGemNum());
            // Index 4 is past the four gems loaded, so it reads None.
            Assert.Equal(GemType.Blue, r.GetGemType(2));
            Assert.Equal(GemType.None, r.GetGemType(4));

            string seq;
            // Teleport phase (World1): a full set earns a reward, not score.
            GameInfo.game_state = GameState.World1;
            LoadGem s = r.GetSuperGem(RobotID.BLUE, out seq);
            // One gem of each colour makes a super gem worth a 90 reward and no score; two of each
            // make a super-plus gem worth 180. The robot id sets its colour.
            Assert.Equal(new LoadGem(GemType.SuperBlue, 0, 90), s);
            Assert.Equal("RGB", seq);
            GameRobot two = Carrying(GemType.Red, GemType.Red, GemType.Cyan, GemType.Cyan, GemType.Black, GemType.Black, GemType.Black);
            Assert.Equal(new LoadGem(GemType.SuperPlusRed, 0, 180), two.GetSuperGem(RobotID.RedRobot, out seq));
            Assert.Equal("RRGGBB", seq);
            // An incomplete set gives None and an empty sequence.
            Assert.Equal(GemType.None, Carrying(GemType.Red, GemType.Cyan).GetSuperGem(RobotID.A, out seq).type);
            Assert.Equal("", seq);

            // Other phases: the super gem counts as score.
            GameInfo.game_state = GameState.Playing3;
            // Outside World1 the same 90 and 180 count as score.
            Assert.Equal(new LoadGem(GemType.SuperBlue, 90, 0), r.GetSuperGem(RobotID.Blue1, out seq));
            Assert.Equal(new LoadGem(GemType.SuperPlusBlue, 180, 0), two.GetSuperGem(RobotID.Blue, out seq));

            // Depositing empties the load.
            r.ClearLoadGems();
            Assert.Equal(0, r.GetTotalGemScore());
        }

        [Fact]
        public void GameClockRunsOnTheSimulatorTimeOfTheBlueRobot()
        {
            using (EnginePeer peer = new EnginePeer())
            {
                DIY_WheelWithArm_RobotEntity bot = EntityLinkTests.NewBlueBot();
                AllEntities.Virtual_Blue = bot;
                peer.Send(6000, (int)MSGCommand.BRASAREL6000_ROBOT_MSG_SENSOR, EntityLinkTests.RobState(7, 0, 12.5f));
                Wait.For(() => bot.MySensors.U3D_SimuTime == 12.5f);

                GameInfo.BlueTeam.RobA.bTeleported = true;
                GameInfo.elapse_time = 30;
                CSF.bAssessment = false;
                // Init resets the clock to the blue robot's simulator time (12.5), sets elapsed
                // time to 0, gives the red team 100 outside assessment, and clears the teleport
                // flags.
                GameInfo.InitGameInfo();
                Assert.Equal(GameState.Ready, GameInfo.game_state);
                Assert.Equal(12.5f, GameInfo.GameStart_time);
                Assert.Equal(0, GameInfo.elapse_time);
                Assert.Equal(100, GameInfo.RedTeam.Score);
                Assert.False(GameInfo.BlueTeam.RobA.bTeleported);
                Assert.True(GameInfo.BlueTeam.RobA.bInGame);

                peer.Send(6000, (int)MSGCommand.BRASAREL6000_ROBOT_MSG_SENSOR, EntityLinkTests.RobState(8, 0, 40f));
                Wait.For(() => bot.MySensors.U3D_SimuTime == 40f);
                // The next task restarts the clock at the current simulator time, 40.
                GameInfo.MoveToNextTask();
                Assert.Equal(40f, GameInfo.GameStart_time);

                // Assessment games start from zero.
                CSF.bAssessment = true;
                GameInfo.InitGameInfo();
                // bAssessment is static, so it is set back at once for later tests.
                CSF.bAssessment = false;
                Assert.Equal(0, GameInfo.BlueTeam.Score);
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CS.Base.Doc;
using CS.Base.RobotDesign;
using CS.Math3D;
using CS.Rescue.Lib;
using Xunit;

namespace RescueLib.Tests
{
    /// <summary>
    /// Entities' messages against an engine peer in this process (named maps are not shared
    /// between processes under Mono).
    /// </summary>
    [Collection("CurrentDirectory")]
    public class EntityLinkTests
    {
        static byte[] Bytes(Action<BinaryWriter> w)
        {
            // MemoryStream.ToArray still works after the writer has closed the stream.
            MemoryStream ms = new MemoryStream();
            using (BinaryWriter bw = new BinaryWriter(ms))
                w(bw);
            return ms.ToArray();
        }

        /// <summary>
        /// Reads an int length and then that many UTF-8 bytes. i is advanced first, so the text
        /// starts at i - n.
        /// </summary>
        static string Str(byte[] p, ref int i)
        {
            int n = MSG_Manager.ReadInt(p, ref i);
            i += n;
            return System.Text.Encoding.UTF8.GetString(p, i - n, n);
        }

        /// <summary>
        /// Writes three floats in X, Y, Z order.
        /// </summary>
        static void V3(BinaryWriter w, float x, float y, float z)
        {
            w.Write(x); w.Write(y); w.Write(z);
        }

        /// <summary>Robot state in the simulator's layout.</summary>
        internal static byte[] RobState(int tick, byte ir0, float simuTime) => Bytes(w =>
        {
            // Layout: int tick, 13 bytes (the first is ir0), six shorts, two ints, two shorts, two
            // floats (simuTime, then 100), two vectors and a closing int.
            w.Write(tick);
            w.Write(new byte[] { ir0, 0, 0, 0, 0, 0, 1, 10, 20, 30, 200, 100, 50 });
            foreach (short s in new short[] { 0, 90, 0, 41, 52, 63 })
                w.Write(s);
            w.Write(20); w.Write(-20); w.Write((short)1); w.Write((short)1);
            w.Write(simuTime); w.Write(100f);
            V3(w, 0.1f, 0, 0.2f);
            V3(w, -0.1f, 0, 0.2f);
            w.Write(0);
        });

        internal static DIY_WheelWithArm_RobotEntity NewBlueBot()
        {
            DIY_WheelWithArm_RobotEntity bot = new DIY_WheelWithArm_RobotEntity(0, new Vector3(0, 0, 0), new RE_Interface(), false);
            // 6000 is the entity id that the robot's frames carry in both directions.
            bot.CreateFixEntity(6000);
            return bot;
        }

        [Fact]
        public void RobotFieldAndSceneFramesGoOutAndRobotStateComesIn()
        {
            using (EnginePeer peer = new EnginePeer())
            {
                DIY_WheelWithArm_RobotEntity bot = NewBlueBot();
                bot.SetSpeed(20, -10);
                byte[] cmd = peer.WaitFrame(6000, (int)MSGCommand.BRASAREL6000_ROBOT_SetActuator);
                // SetActuator payload: left speed at offset 0, right at 4, and at offset 12 the
                // default AppID plus 1000.
                Assert.Equal(20, BitConverter.ToInt32(cmd, 0));
                Assert.Equal(-10, BitConverter.ToInt32(cmd, 4));
                Assert.Equal((int)RscSYS.GetDeafault_AppID() + 1000, BitConverter.ToInt32(cmd, 12));

                // The simulator's pose echo and robot state reach the robot entity.
                peer.Send(6000, 62, Bytes(w => { w.Write(true); V3(w, 0.5f, 0.03f, -0.4f); w.Write(0f); w.Write(0f); w.Write(0f); w.Write(1f); }));
                Wait.For(() => bot.Position.X == 0.5f);
                peer.Send(6000, (int)MSGCommand.BRASAREL6000_ROBOT_MSG_SENSOR, RobState(1, 1, 12.5f));
                Wait.For(() => bot.MySensors.U3D_SimuTime == 12.5f);
                Assert.Equal(52, bot.MySensors.US_Left);
                Assert.Equal(200, bot.MySensors.CSR_R);
                // After the first robot state the pose index is 0, and that pose pairs the echoed
                // position with the second vector of the state.
                Assert.Equal(0, bot.curRulePoses.posIdx);
                Assert.Equal(new Vector3(0.5f, 0.03f, -0.4f), bot.curRulePoses.poses[0].Pos);
                Assert.Equal(new Vector3(-0.1f, 0, 0.2f), bot.curRulePoses.poses[0].Right_CS_Pos);

                // A camera frame becomes the robot's front-camera picture.
                MemoryStream jpg = new MemoryStream();
                using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(320, 240))
                    b.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
                peer.Send(6000, (int)MSGCommand.BRASAREL6000_SENSOR_CAM, jpg.ToArray());
                Wait.For(() => bot.FrontCamBMP != null);
                Assert.Equal(240, bot.FrontCamBMP.Height);

                // A world-B field (Z beyond 6) goes out as entity 6030: floor and four boundary
                // strips for the new entry layout.
                FieldInfo fi = new FieldInfo();
                TreasureHuntField field = new TreasureHuntField(TreasureHuntField.FieldType.New_Entry, fi, new Vector3(0, 0, 10));
                byte[] fp = peer.WaitFrame(6030, 2);
                // Skips a 29-byte head (1 + 12 + 16) to reach the first string. The second string
                // is skipped, and the count that follows is 5: the floor plus four strips.
                int i = 1 + 12 + 16;
                Assert.Equal("Background2", Str(fp, ref i));
                Str(fp, ref i);
                Assert.Equal(5, MSG_Manager.ReadInt(fp, ref i));

                // Scene command: main camera choice goes out from source 168.
                CSRS_Help.Set_MainCamera_FID(6001);
                // The scene command carries the chosen camera's FID as its first int.
                Assert.Equal(6001, BitConverter.ToInt32(peer.WaitFrame(168, 4), 0));

                // Map parameters are saved as a keyed object (*.cse).
                MapPara mp = CSRS_Help.GetMapPara();
                mp.OverheadCamPosition2 = new MyVector3(1, 20, 3);
                mp.BlueBotPara = bot.GetBotPara();
                string cse = Path.GetTempFileName(), key = BRASAREL.Archive.GetMap();
                // The same key must be given to SaveObj and LoadObj.
                BRASAREL.Archive.InitString(ref key, 8);
                Assert.True(BRASAREL.Archive.SaveObj(mp, mp.GetType(), cse, key));
                MapPara back = (MapPara)BRASAREL.Archive.LoadObj(cse, typeof(MapPara), key);
                Assert.Equal(20, back.OverheadCamPosition2.Y);
                Assert.Equal(6001, back.MainCamera_FID);
            }
        }

        [Fact]
        public async Task RobotAiRunsThroughTheAiLoaderAndDrivesTheSimulatorRobot()
        {
            string ai = Path.Combine(Path.GetTempPath(), "team" + Guid.NewGuid().ToString("N") + ".dll");
            // An empty file is enough, because the test console accepts any name ending in ".dll"
            // without reading it.
            File.WriteAllText(ai, "");
            using (EnginePeer peer = new EnginePeer())
            using (AiPeer console = new AiPeer("Test_BlueBot_MMF"))
            {
                DIY_WheelWithArm_RobotEntity bot = NewBlueBot();
                // The map name must match the AiPeer's, or no console answers.
                bot.StartAILoader(6789, "Test_BlueBot_MMF");
                await bot.LoadAI(ai);
                Assert.True(bot.bLoadAIRes);
                // The console sends "Team'A"; the name read back has no apostrophe.
                Assert.Equal("TeamA", bot.GetTeamName());
                Assert.Equal(2, bot.GetTeleport());
                Assert.Equal("MyState=3", bot.GetDebugInfo());

                peer.Send(6000, (int)MSGCommand.BRASAREL6000_ROBOT_MSG_SENSOR, RobState(1, 3, 1f));
                Wait.For(() => bot.MySensors.Ticks == 1);
                // Each AI step hands the sensors over and applies the AI's latest command.
                Wait.For(() =>
                {
                    bot.ExeAI(4);
                    return peer.Has(6000, (int)MSGCommand.BRASAREL6000_ROBOT_SetActuator);
                });
                byte[] cmd = peer.WaitFrame(6000, (int)MSGCommand.BRASAREL6000_ROBOT_SetActuator);
                // IR value 3 makes the console drive 3 * 10 = 30 left and -30 right, with LED 1 as
                // a short at offset 8.
                Assert.Equal(30, BitConverter.ToInt32(cmd, 0));
                Assert.Equal(-30, BitConverter.ToInt32(cmd, 4));
                Assert.Equal(1, BitConverter.ToInt16(cmd, 8));
                Assert.Equal(4, console.GameID);
                // The 16 values are the 13 state bytes followed by the last three shorts (41, 52,
                // 63). The shorts 0, 90, 0 are not passed on.
                Assert.Equal(new[] { 3, 0, 0, 0, 0, 0, 1, 10, 20, 30, 200, 100, 50, 41, 52, 63 }, console.LastSensors.Take(16).ToArray());

                // Super team: with messages between the robots on, the red AI gets the blue AI's
                // state (MyState from its debug text).
                AllEntities.Virtual_Blue = bot;
                using (AiPeer redConsole = new AiPeer("Test_RedBot_MMF"))
                {
                    DIY_WheelWithArm_RobotEntity red = new DIY_WheelWithArm_RobotEntity(0, new Vector3(0, 0, 10), new RE_Interface(), false);
                    red.CreateFixEntity(6010);
                    AllEntities.Virtual_Red = red;
                    red.StartAILoader(6899, "Test_RedBot_MMF");
                    await red.LoadAI(ai);
                    red.SetUpdateOppoSMS(true);
                    // Sensor 27 carries the blue AI's MyState: 3 while messages between the robots
                    // are on, 0 after they are turned off.
                    Wait.For(() => { red.ExeAI(0); return redConsole.LastSensors != null && redConsole.LastSensors[27] == 3; });
                    red.SetUpdateOppoSMS(false);
                    Wait.For(() => { red.ExeAI(0); return redConsole.LastSensors[27] == 0; });
                }

                // A file the console cannot load is refused and unloaded again.
                string bad = Path.ChangeExtension(ai, ".txt");
                File.WriteAllText(bad, "");
                await bot.LoadAI(bad);
                Assert.False(bot.bLoadAIRes);
                // ExeAI is still called after a refused load.
                bot.ExeAI(0);
            }
        }
    }
}

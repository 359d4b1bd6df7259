/*
 * Exchanges messages between a robot entity and an EnginePeer: actuator commands and bot
 * parameters go out, parameters and sensor messages come in. A run in the virtual field is then
 * checked in three places: GetData, the memory-mapped block the AI link writes, and the robot's
 * log under User/Log. SensorMsg builds the incoming sensor payloads, AiSensors parses the AI block
 * back into ints, and the test reads the log only after UnLoadAI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using CS.Base.Doc;
using CS.Math3D;
using CS.NorleFen.Lib;
using Xunit;

namespace NorleFenLib.Tests
{
    /// <summary>
    /// Shares the collection with the other tests that change the current directory and static
    /// state, so xUnit never runs them at the same time.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class RobotEntityTests
    {
        /// <summary>
        /// Builds a 73-byte payload in machine byte order: tick count, 13 bytes, six shorts, two
        /// ints, two shorts, simuTime twice and six zero floats (4 + 13 + 12 + 8 + 4 + 8 + 24).
        /// </summary>
        static byte[] SensorMsg(int ticks, float simuTime)
        {
            var b = new List<byte>();
            b.AddRange(BitConverter.GetBytes(ticks));
            b.AddRange(new byte[] { 11, 12, 13, 14, 15, 16, 17, 0, 0, 0, 101, 102, 103 });
            // Of these shorts, 250 and 60 come back from GetData as usf and usl.
            foreach (short s in new short[] { 0, 0, 0, 250, 60, 70 }) b.AddRange(BitConverter.GetBytes(s));
            // The ints 30 and -20 come back as wl and wr, the same values SetSpeed sends out.
            b.AddRange(BitConverter.GetBytes(30));
            b.AddRange(BitConverter.GetBytes(-20));
            b.AddRange(BitConverter.GetBytes((short)2));
            b.AddRange(BitConverter.GetBytes((short)2));
            b.AddRange(BitConverter.GetBytes(simuTime));
            b.AddRange(BitConverter.GetBytes(simuTime));
            for (int i = 0; i < 6; i++) b.AddRange(BitConverter.GetBytes(0f));
            return b.ToArray();
        }

        /// <summary>The sensor values in the block the AI link writes for the robot's AI console.</summary>
        static int[] AiSensors()
        {
            // The block is opened by name with room for two blocks, but only the first is mapped
            // and read.
            using (var mmf = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateOrOpen("BRASAREL_BlueBot_MMF", 2 * MMF_AI_Server.AILoader.BlockSize))
            using (var rd = mmf.CreateViewAccessor(0, MMF_AI_Server.AILoader.BlockSize))
            {
                // The block holds its payload length at offset 4 and the payload itself from
                // offset 8.
                byte[] b = new byte[rd.ReadInt32(4)];
                rd.ReadArray(8, b, 0, b.Length);
                // Parsing starts at index 8 of the copied payload and passes a string and 24 more
                // bytes before the count-prefixed list of ints.
                int i = 8;
                MMF_AI_Server.MMF_Helper.ReadString(b, ref i);
                i += 24;
                int[] sensors = new int[MMF_AI_Server.MMF_Helper.ReadInt(b, ref i)];
                for (int k = 0; k < sensors.Length; k++)
                    sensors[k] = MMF_AI_Server.MMF_Helper.ReadInt(b, ref i);
                return sensors;
            }
        }

        [Fact]
        public void CommandsGoOutSensorsComeInAndTheRunIsArchivedForReplay()
        {
            using (TestEnv env = new TestEnv())
            using (EnginePeer peer = new EnginePeer())
            {
                BRASAREL_WheelWithArm_RobotEntity bot = null;
                // The robot starts at (1, 0, 2); x and z later appear in the archive record as
                // 1000 and 2000.
                CSRS_Help.Add_Robot(new CS.NorleFen.Lib.CFG2018.MBotDesp(), 0, new Vector3(1, 0, 2), new Vector3(0, 0, 0), "Blue", "bot", ref bot);
                // Speeds and LEDs are set before MSG_Manager.Start, so the actuator message read
                // next already carries them.
                bot.SetSpeed(30, -20);
                bot.SetLED(0, 2);
                MSG_Manager.Start();

                // Robot commands use the simulator's numbers 6001-6004 (MSG_ID_Def).
                // Actuators: int L, int R, short LED1, short LED2, int AppID + 1000, bool brake.
                byte[] act = peer.Next(9, 6000, 6001);
                // 17 bytes = 4 + 4 + 2 + 2 + 4 + 1: two ints, two shorts, the AppID int at offset
                // 12 and the one-byte brake.
                Assert.Equal(17, act.Length);
                Assert.Equal(30, BitConverter.ToInt32(act, 0));
                Assert.Equal(-20, BitConverter.ToInt32(act, 4));
                Assert.Equal(2, BitConverter.ToInt16(act, 8));
                Assert.Equal((int)GP_SYS.GetDeafault_AppID() + 1000, BitConverter.ToInt32(act, 12));

                // Bot parameters out (laser then camera) and back in from the simulator.
                var para = bot.GetBotPara();
                para.bShowLaser = true;
                para.LaserPara = new RectangleF(0.1f, 0.2f, 0.3f, 0.01f);
                bot.SetBotPara(para);
                peer.Send(10, 6000, 6004, SensorMsg(1, 0.5f));
                byte[] bp = peer.Next(10, 6000, 6002);
                // Byte 0 is the laser flag (1 for true) and the LaserPara floats follow from
                // offset 1, so offset 9 = 1 + 2 × 4 holds its Width, 0.3.
                Assert.Equal(new byte[] { 1 }, bp.Take(1).ToArray());
                Assert.Equal(0.3f, BitConverter.ToSingle(bp, 9));
                // The same bytes go back as message 6003 with the flag set to 0; waiting until
                // GetBotPara shows the laser off proves the incoming parameters were applied.
                byte[] back = bp.ToArray();
                back[0] = 0;
                peer.Send(11, 6000, 6003, back);
                EnginePeer.WaitFor(() => !bot.GetBotPara().bShowLaser);

                // Sensors in, read in the panel's order (IR_M0 is 0 without the RCU board).
                int usf = 0, usl = 0, l1 = 0, l2 = 0, l3 = 0, m0 = 0, r1 = 0, r2 = 0, r3 = 0, cr = 0, cg = 0, cb = 0, cp = 0, tx = 0, wl = 0, wr = 0, led = 0, t = 0, st = 0;
                bot.GetData(ref usf, ref usl, ref l1, ref l2, ref l3, ref m0, ref r1, ref r2, ref r3, ref cr, ref cg, ref cb, ref cp, ref tx, ref wl, ref wr, ref led, ref t, ref st);
                // Only 15 of the 19 values are compared, and cp, tx, t and st go unchecked; the
                // line values come back reversed, l1 as 13 and l3 as 11.
                Assert.Equal(new[] { 250, 60, 13, 12, 11, 0, 15, 16, 17, 101, 102, 103, 30, -20, 2 },
                             new[] { usf, usl, l1, l2, l3, m0, r1, r2, r3, cr, cg, cb, wl, wr, led });

                // A run in the virtual field: a new sensor message adds one record.
                bot.Play(FieldState.VirtualField, 0);
                peer.Send(12, 6000, 6004, SensorMsg(2, 1.5f));
                // Waits on the archive text instead of a fixed delay, since the message is handled
                // while the test runs on.
                EnginePeer.WaitFor(() => bot.Get_AI_ArchiveString() != null && bot.Get_AI_ArchiveString().Contains("PX:"));
                // ... and its sensors reach the AI (State first, then the enabled sensors from USF).
                Assert.Equal(new[] { 250, 11, 12, 13, 15, 16, 17 }, AiSensors().Skip(1).Take(7));
                bot.UnLoadAI();

                // Single requires exactly one matching log; 6000 is the same number the peer's
                // messages carry.
                string log = Directory.GetFiles(env.PathOf("User", "Log"), "Robot6000_*.txt").Single();
                string[] lines = File.ReadAllLines(log);
                Assert.StartsWith("Team ID: ", lines[0]);
                // The replay takes records of 64 name/value tokens; PX is token 5, T (ms) token 49.
                string[] rec = lines.Skip(2).First().Split(new[] { ";", ":" }, StringSplitOptions.RemoveEmptyEntries);
                // 64 tokens make 32 name/value pairs; tokens 17 and 41 hold 11 and 250 from the
                // sensor message.
                Assert.Equal(64, rec.Length);
                Assert.Equal("1000", rec[5]);
                Assert.Equal("2000", rec[9]);
                Assert.Equal("11", rec[17]);
                Assert.Equal("250", rec[41]);
                Assert.Equal("1000", rec[49]);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using CS.Base.Doc;
using CS.Base.RobotDesign;
using CS.Math3D;
using CS.NorleFen;
using CS.NorleFen.Lib;
using CS.NorleFen.Lib.CFG2018;
using Xunit;

namespace NorleFenLib.Tests
{
    /// <summary>
    /// A fresh install root (the program runs in its Bin folder) and a fresh NorleFen game state.
    /// </summary>
    public class TestEnv : IDisposable
    {
        /// <summary>
        /// This is captured at construction so Dispose can restore it.
        /// </summary>
        readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// Each instance gets its own root, so tests share no files.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "nlib_" + Guid.NewGuid().ToString("N"));

        public TestEnv()
        {
            Directory.CreateDirectory(Path.Combine(Root, "Bin"));
            // The directory is process-wide, which is why these tests share one serial collection.
            Environment.CurrentDirectory = Path.Combine(Root, "Bin");
            // These are all statics, so they keep their values between tests unless they are reset
            // here.
            MSG_Manager.ClearMsgHandlers();
            AllEntities.SYS_MileStones.Clear();
            Array.Clear(AllEntities.Task_Objs, 0, AllEntities.Task_Objs.Length);
            ICh_Task_Manager.MyTaskList = new List<ICh_Task>();
            ICh_Task_Manager.curTask = 0;
            ICh_Task_Manager.bSingleTaskMode = false;
            GameInfo.BlueBot = new GameRobot();
            GameControl_Referee.Init();
        }

        public string PathOf(params string[] parts)
        {
            return Path.Combine(new[] { Root }.Concat(parts).ToArray());
        }

        /// <summary>
        /// The robot and game as the program's field loader sets them up.
        /// </summary>
        public DraneBexConfig StartGameModel(params Vector3[] stations)
        {
            DraneBexConfig cfg = new DraneBexConfig();
            cfg.InitDefaultConfig();
            // The robot is placed at the origin and given the blue team.
            CSRS_Help.Add_Robot(cfg.RobDesp, 0, new Vector3(0, 0, 0), new Vector3(0, 0, 0), "Virtual_BlueBot", "bot", ref AllEntities.Virtual_Blue);
            AllEntities.Virtual_Blue.Team = TeamColor.Blue;
            foreach (Vector3 p in stations)
            {
                DraneBexObj o = new DraneBexObj();
                // Stations are numbered from 1 in the order they are added, and that order is the
                // pass order.
                o.ObjFile = "brasarel_station" + (AllEntities.SYS_MileStones.Count + 1);
                o.Pos = new CVector6(p.X, p.Y, p.Z, 0, 0, 0);
                SYS_MileStone ms = new SYS_MileStone();
                ms.obj = CSRS_Help.Add_RE_MileStone(o);
                AllEntities.SYS_MileStones.Add(ms);
            }
            GameControl.InitDelegates();
            GameControl.Init(ref cfg);
            return cfg;
        }

        public void Dispose()
        {
            MSG_Manager.Close();
            MSG_Manager.ClearMsgHandlers();
            Environment.CurrentDirectory = oldDir;
            // Deletion is best effort, and an IOException here does not fail the test.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    /// <summary>The simulator's end of the link: reads [0, 512K), writes [512K, 1M).</summary>
    public class EnginePeer : IDisposable
    {
        /// <summary>
        /// The program writes the first half of the map and reads the second half.
        /// </summary>
        const int Half = 512 * 1024;
        readonly MemoryMappedFile mmf = MemoryMappedFile.CreateOrOpen("BRASAREL_DRANEBEX_MSF", 2 * Half);
        readonly MemoryMappedViewAccessor rd, wr;

        public EnginePeer()
        {
            rd = mmf.CreateViewAccessor(0, Half);
            wr = mmf.CreateViewAccessor(Half, Half);
            // The write half is zeroed so the program never reads a packet left by an earlier run.
            wr.WriteArray(0, new byte[Half], 0, Half);
        }

        public int Id => rd.ReadInt32(0);

        /// <summary>Frames of the packet this side wrote: (entity, cmd, payload).</summary>
        public List<Tuple<int, int, byte[]>> Frames()
        {
            // The packet starts with id at 0, ack at 4 and frame bytes length at 8, with frames
            // from offset 12.
            byte[] b = new byte[rd.ReadInt32(8)];
            rd.ReadArray(12, b, 0, b.Length);
            var list = new List<Tuple<int, int, byte[]>>();
            // A frame is a 4-byte marker, entity, cmd, len, payload and a 4-byte end marker, so 20
            // + len bytes. A 17-byte payload takes 37.
            for (int i = 0; i + 20 <= b.Length;)
            {
                int len = BitConverter.ToInt32(b, i + 12);
                list.Add(Tuple.Create(BitConverter.ToInt32(b, i + 4), BitConverter.ToInt32(b, i + 8), b.Skip(i + 16).Take(len).ToArray()));
                i += 20 + len;
            }
            return list;
        }

        /// <summary>Waits for the next packet, acks it and returns the payload of (entity, cmd).</summary>
        public byte[] Next(int lastId, int entity, int cmd)
        {
            WaitFor(() => Id > lastId);
            // This returns the newest matching frame in the packet and throws if there is none.
            byte[] p = Frames().Last(f => f.Item1 == entity && f.Item2 == cmd).Item3;
            return p;
        }

        /// <summary>
        /// Ids go 10, 11, 12 in the order Send is called.
        /// </summary>
        int sendId = 10;
        public void Send(int ack, int entity, int cmd, byte[] payload)
        {
            byte[] frame = new byte[] { 0xD8, 0xFF, 0xD8, 0xFF }.Concat(BitConverter.GetBytes(entity)).Concat(BitConverter.GetBytes(cmd))
                .Concat(BitConverter.GetBytes(payload.Length)).Concat(payload).Concat(new byte[] { 0xD9, 0xFF, 0xD9, 0xFF }).ToArray();
            byte[] pkt = BitConverter.GetBytes(sendId++).Concat(BitConverter.GetBytes(ack)).Concat(BitConverter.GetBytes(frame.Length)).Concat(frame).ToArray();
            // Each packet overwrites offset 0, so only the latest one is visible.
            wr.WriteArray(0, pkt, 0, pkt.Length);
        }

        public static void WaitFor(Func<bool> cond)
        {
            DateTime t0 = DateTime.Now;
            while (!cond())
            {
                // The wait gives up after 5 s and polls every 5 ms.
                Assert.True((DateTime.Now - t0).TotalSeconds < 5, "timed out");
                Thread.Sleep(5);
            }
        }

        public void Dispose()
        {
            // The manager is closed before the views it reads and writes are disposed.
            MSG_Manager.Close();
            rd.Dispose();
            wr.Dispose();
            mmf.Dispose();
        }
    }
}

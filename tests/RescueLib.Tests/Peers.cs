using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using CS.Base.Doc;
using MMF_AI_Server;
using Xunit;

namespace RescueLib.Tests
{
    static class Wait
    {
        public static void For(Func<bool> cond)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond())
            {
                // Polls every 5 ms and fails the test after 3 s.
                Assert.True(sw.ElapsedMilliseconds < 3000, "timed out");
                Thread.Sleep(5);
            }
        }
    }

    /// <summary>
    /// The simulator's end of the link map (frame format of the engine's MSG_Manager): reads
    /// [0, 512K), writes [512K, 1M), acks every packet it reads.
    /// </summary>
    class EnginePeer : IDisposable
    {
        /// <summary>
        /// The 1 MB map is split in two: the control side writes the first half and this peer
        /// writes the second.
        /// </summary>
        const int Half = 512 * 1024;
        /// <summary>
        /// Both sides open the map by this name, and CreateOrOpen lets either side create it first.
        /// </summary>
        readonly MemoryMappedFile mmf = MemoryMappedFile.CreateOrOpen("BRASAREL_DRANEBEX_MSF", 2 * Half);
        readonly MemoryMappedViewAccessor rd, wr;
        int lastRead, myId = 9;
        byte[] myContent = new byte[0];
        public readonly List<Tuple<int, int, byte[]>> Got = new List<Tuple<int, int, byte[]>>();

        public EnginePeer()
        {
            rd = mmf.CreateViewAccessor(0, Half);
            wr = mmf.CreateViewAccessor(Half, Half);
            // Clearing this peer's half means a packet left by an earlier test is not read as new.
            wr.WriteArray(0, new byte[Half], 0, Half);
            // Handlers from earlier tests are dropped before the link starts again.
            MSG_Manager.ClearMsgHandlers();
            MSG_Manager.Start();
        }

        void Pump()
        {
            int id = rd.ReadInt32(0);
            // Header: packet id at 0, content length at 8, content from 12. Id 0 means nothing has
            // been written yet; a repeated id has already been read.
            if (id == 0 || id == lastRead)
                return;
            byte[] c = new byte[rd.ReadInt32(8)];
            rd.ReadArray(12, c, 0, c.Length);
            for (int i = 0; i + 16 <= c.Length;)
            {
                // Frame: 4-byte start mark, entity at +4, command at +8, length at +12, payload
                // from +16, then a 4-byte end mark. An 8-byte payload takes 28 bytes.
                int len = BitConverter.ToInt32(c, i + 12);
                Got.Add(Tuple.Create(BitConverter.ToInt32(c, i + 4), BitConverter.ToInt32(c, i + 8), c.Skip(i + 16).Take(len).ToArray()));
                i += 20 + len;
            }
            lastRead = id;
            // The ack is lastRead echoed back in this peer's header.
            WritePacket();
        }

        void WritePacket()
        {
            // Header: this peer's packet id, the last id read, then the content length.
            byte[] h = BitConverter.GetBytes(myId).Concat(BitConverter.GetBytes(lastRead)).Concat(BitConverter.GetBytes(myContent.Length)).ToArray();
            wr.WriteArray(12, myContent, 0, myContent.Length);
            // Content goes in before the header, so a reader that sees the new id finds complete
            // content.
            wr.WriteArray(0, h, 0, h.Length);
        }

        public bool Has(int entity, int cmd)
        {
            Pump();
            return Got.Exists(t => t.Item1 == entity && t.Item2 == cmd);
        }

        /// <summary>Waits for a frame from the control side and returns its payload.</summary>
        public byte[] WaitFrame(int entity, int cmd, Func<byte[], bool> match = null)
        {
            Tuple<int, int, byte[]> f = null;
            Wait.For(() =>
            {
                Pump();
                // Got keeps every frame, so the newest match is taken.
                f = Got.LastOrDefault(t => t.Item1 == entity && t.Item2 == cmd && (match == null || match(t.Item3)));
                return f != null;
            });
            return f.Item3;
        }

        public void Send(int entity, int cmd, byte[] payload)
        {
            // Built in the same frame layout that Pump reads. Only one packet is held, so a new
            // Send replaces the last one.
            myContent = new byte[] { 0xD8, 0xFF, 0xD8, 0xFF }.Concat(BitConverter.GetBytes(entity)).Concat(BitConverter.GetBytes(cmd))
                .Concat(BitConverter.GetBytes(payload.Length)).Concat(payload).Concat(new byte[] { 0xD9, 0xFF, 0xD9, 0xFF }).ToArray();
            // A new id tells the other side the packet is new.
            myId++;
            WritePacket();
        }

        public void Dispose()
        {
            MSG_Manager.Close();
            rd.Dispose();
            wr.Dispose();
            mmf.Dispose();
        }
    }

    /// <summary>
    /// A robot AI console written for the tests: answers load requests and, for each new sensor
    /// block, drives with left = first IR value * 10, right = -left, LED 1.
    /// </summary>
    class AiPeer : IDisposable
    {
        readonly MemoryMappedFile mmf;
        readonly MemoryMappedViewAccessor rd, wr;
        readonly Thread thread;
        volatile bool stop;
        int seq, lastSensorSeq, count;
        public int[] LastSensors;
        public int GameID;
        public List<int[]> Tasks = new List<int[]>();
        public string TaskString;

        public AiPeer(string name)
        {
            // Each half holds a sequence number at 0, a length at 4 and data from 8. Requests
            // arrive in the first half and replies go in the second.
            mmf = MemoryMappedFile.CreateOrOpen(name, 2 * AILoader.BlockSize);
            rd = mmf.CreateViewAccessor(0, AILoader.BlockSize);
            wr = mmf.CreateViewAccessor(AILoader.BlockSize, AILoader.BlockSize);
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        void Run()
        {
            int lastIn = 0;
            while (!stop)
            {
                Thread.Sleep(2);
                int s = rd.ReadInt32(0);
                // An unchanged sequence number means no new request.
                if (s == lastIn)
                    continue;
                lastIn = s;
                byte[] b = new byte[rd.ReadInt32(4)];
                rd.ReadArray(8, b, 0, b.Length);
                int i = 0;
                MMF_Helper.ReadInt(b, ref i);
                int loadSeq = MMF_Helper.ReadInt(b, ref i);
                string file = MMF_Helper.ReadString(b, ref i);
                MMF_Helper.ReadInt(b, ref i);
                GameID = MMF_Helper.ReadInt(b, ref i);
                i += 12;
                int sensorSeq = MMF_Helper.ReadInt(b, ref i);
                int[] sensors = new int[MMF_Helper.ReadInt(b, ref i)];
                for (int k = 0; k < sensors.Length; k++)
                    sensors[k] = MMF_Helper.ReadInt(b, ref i);
                int nTask = MMF_Helper.ReadInt(b, ref i);
                List<int[]> tasks = new List<int[]>();
                for (int k = 0; k < nTask; k++)
                    tasks.Add(new[] { MMF_Helper.ReadInt(b, ref i), MMF_Helper.ReadInt(b, ref i), MMF_Helper.ReadInt(b, ref i) });
                Tasks = tasks;
                TaskString = MMF_Helper.ReadString(b, ref i);

                byte[] o = new byte[256];
                int n = 0;
                MMF_Helper.AddToBuffer(ref n, o, loadSeq);
                // Loading succeeds only for names ending in ".dll".
                MMF_Helper.AddToBuffer(ref n, o, file != null && file.EndsWith(".dll"));
                MMF_Helper.AddToBuffer(ref n, o, "Team'A");
                MMF_Helper.AddToBuffer(ref n, o, GameID);
                MMF_Helper.AddToBuffer(ref n, o, 2);
                MMF_Helper.AddToBuffer(ref n, o, "MyState=3");
                // Sensors are recorded only when their sequence number changes and the block is
                // not empty. count numbers the blocks taken.
                if (sensorSeq != lastSensorSeq && sensors.Length > 0)
                {
                    lastSensorSeq = sensorSeq;
                    LastSensors = sensors;
                    count++;
                }
                // Flag 1 once any sensors have arrived, followed by left, right, LED, count and
                // seven floats.
                MMF_Helper.AddToBuffer(ref n, o, count > 0 ? 1 : 0);
                if (count > 0)
                {
                    // The first IR value 3 gives left 30 and right -30.
                    int l = LastSensors[0] * 10;
                    foreach (int v in new[] { l, -l, 1, count })
                        MMF_Helper.AddToBuffer(ref n, o, v);
                    for (int k = 0; k < 7; k++)
                        MMF_Helper.AddToBuffer(ref n, o, (float)k);
                }
                wr.WriteArray(8, o, 0, n);
                wr.Write(4, n);
                // Data, then length, and the sequence number last, so a reader that sees it change
                // finds the whole reply.
                wr.Write(0, ++seq);
            }
        }

        public void Dispose()
        {
            stop = true;
            // The thread is joined before the views are disposed, so it never reads a disposed
            // accessor.
            thread.Join();
            rd.Dispose();
            wr.Dispose();
            mmf.Dispose();
        }
    }
}

using System;
using System.Diagnostics;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using CS.Base.Doc;
using CS.Math3D;
using Xunit;

namespace Base.Tests
{
    [Collection("CurrentDirectory")]
    public class MsgLinkTests
    {
        /// <summary>
        /// The shared map is 1 MB, split into two halves, one per direction.
        /// </summary>
        const int Half = 512 * 1024;

        /// <summary>The simulator's end of the map: reads [0, 512K), writes [512K, 1M).</summary>
        class EnginePeer : IDisposable
        {
            /// <summary>
            /// CreateOrOpen lets either side create the map first, as long as both use this name.
            /// </summary>
            readonly MemoryMappedFile mmf = MemoryMappedFile.CreateOrOpen("BRASAREL_DRANEBEX_MSF", 2 * Half);
            readonly MemoryMappedViewAccessor rd, wr;
            public EnginePeer()
            {
                rd = mmf.CreateViewAccessor(0, Half);
                wr = mmf.CreateViewAccessor(Half, Half);
                // The write half is zeroed so a packet left by an earlier test is not read as new.
                wr.WriteArray(0, new byte[Half], 0, Half);
                // Handlers are static and would otherwise pile up across tests.
                MSG_Manager.ClearMsgHandlers();
            }
            /// <summary>
            /// Packet layout: id at 0, ack at 4, content length at 8, content from 12.
            /// </summary>
            public int Id => rd.ReadInt32(0);
            public int Ack => rd.ReadInt32(4);
            public byte[] Content()
            {
                byte[] b = new byte[rd.ReadInt32(8)];
                rd.ReadArray(12, b, 0, b.Length);
                return b;
            }
            public void Write(int id, int ack, params byte[][] frames)
            {
                byte[] content = frames.SelectMany(f => f).ToArray();
                byte[] pkt = Join(BitConverter.GetBytes(id), BitConverter.GetBytes(ack), BitConverter.GetBytes(content.Length), content);
                wr.WriteArray(0, pkt, 0, pkt.Length);
            }
            public void Dispose()
            {
                MSG_Manager.Close();
                rd.Dispose();
                wr.Dispose();
                mmf.Dispose();
            }
        }

        static byte[] Join(params byte[][] parts) => parts.SelectMany(p => p).ToArray();
        static byte[] Body(int entity, int cmd, byte[] payload) =>
            Join(BitConverter.GetBytes(entity), BitConverter.GetBytes(cmd), BitConverter.GetBytes(payload.Length), payload);
        /// <summary>
        /// A frame is a fixed 4-byte start marker, then entity, cmd, payload length and payload,
        /// then a 4-byte end marker. Handlers get only the Body part, so a payload starts at offset
        /// 12.
        /// </summary>
        static byte[] Frame(int entity, int cmd, byte[] payload) =>
            Join(new byte[] { 0xD8, 0xFF, 0xD8, 0xFF }, Body(entity, cmd, payload), new byte[] { 0xD9, 0xFF, 0xD9, 0xFF });

        static void WaitFor(Func<bool> cond)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond())
            {
                Assert.True(sw.ElapsedMilliseconds < 3000, "timed out");
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void QueuedFramesGoOutAsPacket10AndLeaveOnAck()
        {
            using (EnginePeer peer = new EnginePeer())
            {
                byte[] buf = new byte[64];
                int n = 0;
                // AddToBuffer advances n. The string goes in as a 4-byte length followed by its
                // bytes: 3, then "box".
                MSG_Manager.AddToBuffer(ref n, buf, true);
                MSG_Manager.AddToBuffer(ref n, buf, new Vector3(1, 2, 3));
                MSG_Manager.AddToBuffer(ref n, buf, new Vector4(0, 0, 0.5f, 1));
                MSG_Manager.AddToBuffer(ref n, buf, "box");
                MSG_Manager.AddMSG(7001, 1, buf, n, true);
                // Set_Physics(false) adds its own frame, 168/161 with payload 0, after the queued
                // message.
                MSG_Manager.Set_Physics(false);
                MSG_Manager.Start();

                WaitFor(() => peer.Id == 10);
                // The first packet carries id 10 and acks nothing yet.
                Assert.Equal(0, peer.Ack);
                Assert.Equal(Join(Frame(7001, 1, buf.Take(n).ToArray()), Frame(168, 161, new byte[] { 0 })), peer.Content());
                int idx = 0;
                Assert.True(MSG_Manager.ReadBool(buf, ref idx));
                Assert.Equal(new Vector3(1, 2, 3), MSG_Manager.ReadVector3D(buf, ref idx));
                Assert.Equal(new Vector4(0, 0, 0.5f, 1), MSG_Manager.ReadVector4D(buf, ref idx));
                Assert.Equal(new byte[] { 3, 0, 0, 0, (byte)'b', (byte)'o', (byte)'x' }, buf.Skip(idx).Take(7).ToArray());

                // Once the engine acks 10 those frames are gone: packet 11 holds only the new one.
                peer.Write(10, 10);
                // Set_LanguagID(1) queues a 168/150 frame whose payload is the int 1.
                MSG_Manager.Set_LanguagID(1);
                WaitFor(() => peer.Id == 11);
                Assert.Equal(10, peer.Ack);
                Assert.Equal(Frame(168, 150, BitConverter.GetBytes(1)), peer.Content());
            }
        }

        [Fact]
        public void PeerFramesReachEveryHandlerOnceAndAreAcked()
        {
            using (EnginePeer peer = new EnginePeer())
            {
                var got = new System.Collections.Generic.List<byte[]>();
                int calls = 0;
                MSG_Manager.AddMsgHandler(m => got.Add(m));
                MSG_Manager.AddMsgHandler(m => calls++);
                MSG_Manager.Start();

                // Twelve bytes hold one Vector3: three 4-byte floats.
                byte[] pl = new byte[12];
                int n = 0;
                MSG_Manager.AddToBuffer(ref n, pl, new Vector3(4, 5, 6));
                peer.Write(10, 0, Frame(1000, 102, pl), Frame(1000, 8, BitConverter.GetBytes(8)));
                WaitFor(() => peer.Ack == 10);
                Assert.Equal(Body(1000, 102, pl), got[0]);
                // Offset 12 skips entity, cmd and length to reach the payload.
                int idx = 12;
                Assert.Equal(new Vector3(4, 5, 6), MSG_Manager.ReadVector3D(got[0], ref idx));
                idx = 12;
                Assert.Equal(8, MSG_Manager.ReadInt(got[1], ref idx));

                // Packet 10 is read on every poll but handled once.
                Thread.Sleep(50);
                peer.Write(11, 0, Frame(6000, 62, BitConverter.GetBytes(2.5f)));
                WaitFor(() => peer.Ack == 11);
                Assert.Equal(3, got.Count);
                Assert.Equal(3, calls);
                idx = 12;
                Assert.Equal(2.5f, MSG_Manager.ReadFloat(got[2], ref idx));
            }
        }

        [Fact]
        public void DiscardableMessageReplacesQueuedOne()
        {
            using (EnginePeer peer = new EnginePeer())
            {
                MSG_Manager.AddMSG(7001, 61, new byte[] { 1 }, 1, true);
                MSG_Manager.Start();
                WaitFor(() => peer.Id == 10);

                // Queued while packet 10 waits for its ack: each discardable one replaces the
                // queued one with the same (entity, cmd); non-discardable 4 and 5 both stay.
                MSG_Manager.AddMSG(7001, 61, new byte[] { 2 }, 1, true);
                MSG_Manager.AddMSG(7001, 61, new byte[] { 3 }, 1, true);
                MSG_Manager.AddMSG(7002, 61, new byte[] { 4 }, 1, false);
                MSG_Manager.AddMSG(7002, 61, new byte[] { 5 }, 1, false);
                Thread.Sleep(100);
                // Nothing new goes out until packet 10 is acked.
                Assert.Equal(10, peer.Id);
                peer.Write(10, 10);

                WaitFor(() => peer.Id == 11);
                Assert.Equal(Join(Frame(7001, 61, new byte[] { 3 }), Frame(7002, 61, new byte[] { 4 }), Frame(7002, 61, new byte[] { 5 })),
                             peer.Content());
            }
        }
    }
}

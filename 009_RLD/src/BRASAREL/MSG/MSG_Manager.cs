/*
 * Exchanges messages with another process through a named 1 MB memory-mapped file split into two
 * 512 KB halves: this side writes packets into the second half and reads the peer's packets from
 * the first. Callers queue payloads with AddMSG, and each MSG_Thread call moves that queue into
 * the pending list, reads the peer's packet, then rewrites its own. An outgoing packet is a
 * 12-byte header (own packet ID, ack of the last peer ID seen, content length) followed by framed
 * messages, and a message stays pending until the peer acks the packet ID it last went out under.
 * Incoming frames are found by their start and end marker words, and each frame body is passed to
 * every registered handler. Start must run before MSG_Thread does anything, and Close releases the
 * views and the file.
 */
using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.IO;
using System.Text;
using UnityEngine;

namespace BRASAREL.MSG
{
    public static class MSG_Manager
    {
        /// <summary>
        /// Size of each half of the shared file; the file is twice this, and the send and receive
        /// buffers match it.
        /// </summary>
        private const int MAX_BUFFER_SZIE = 512 * 1024;
        /// <summary>
        /// Takes _MSGLock, the lock InnerReceive holds while it calls the handlers.
        /// </summary>
        static public void AddMsgHandler(ProcessMsgHandler mh)
        {
            lock (_MSGLock)
            {
                all_MsgHandlers.Add(mh);
            }
        }
        /// <summary>
        /// Every handler receives the body of each received frame.
        /// </summary>
        static private List<ProcessMsgHandler> all_MsgHandlers = new List<ProcessMsgHandler>();
        public delegate void ProcessMsgHandler(byte[] msg);

        static MemoryMappedFile _MM_file;
        /// <summary>
        /// Staging area for one outgoing packet; bytes 0 to 11 hold the header and the frames
        /// follow.
        /// </summary>
        static byte[] _SendBuffer = new byte[512 * 1024];
        /// <summary>
        /// Holds the peer's packet content, copied from after its 12-byte header.
        /// </summary>
        static byte[] _ReceivBuffer = new byte[512 * 1024];
        static MemoryMappedViewStream _MMV_Wr = null;
        static MemoryMappedViewStream _MMV_Rd = null;

        /// <summary>
        /// One message, either raw (CS_MSG_Data, as queued by AddMSG) or framed (the argument
        /// constructor, as kept in _MSGs and sent).
        /// </summary>
        private class CS_MSG
        {
            /// <summary>
            /// Set to Int32.MaxValue by AddMSG_Inner, then to the packet ID InnerSend writes it
            /// under; InnerReceive drops the message once the peer acks that ID.
            /// </summary>
            public int SendPktID = 0;
            public int CmdID;
            public int EntiyID;
            public bool bDiscardable;

            public delegate void UpdateMSG(int Reply);
            public byte[] Data;
            /// <summary>
            /// Frame layout adds 20 bytes: start marker, entity, command and payload length (4
            /// bytes each), the payload, then an end marker; e.g. content_len 8 gives a 28-byte
            /// Data with the payload at 16..23 and the end marker at 24. On null or short input it
            /// returns early and every field keeps its default.
            /// </summary>
            public CS_MSG(int entiyID, int cmdID, byte[] msgData, int content_len)
            {
                if (msgData == null || msgData.Length < content_len)
                {
                    return;
                }

                CmdID = cmdID;
                EntiyID = entiyID;
                Data = new byte[content_len + 20];
                int idx = 0;
                // The uint overload is used because the marker is a uint literal; BitConverter
                // writes it in machine order, which on a little-endian machine gives the bytes D8
                // FF D8 FF that InnerReceive scans for.
                AddToBuffer(ref idx, Data, 0xFFD8FFD8);
                AddToBuffer(ref idx, Data, EntiyID);
                AddToBuffer(ref idx, Data, CmdID);
                AddToBuffer(ref idx, Data, content_len);
                for (int i = 0; i < content_len; i++)
                {
                    Data[i + 16] = msgData[i];
                }
                // The copy loop does not move idx, so it is advanced past the payload here before
                // the end marker is written.
                idx += content_len;
                AddToBuffer(ref idx, Data, 0xFFD9FFD9);

            }
            /// <summary>
            /// Copies the first content_len bytes with no framing, so the caller may reuse its
            /// array afterwards; msgData must hold at least that many bytes.
            /// </summary>
            public void CS_MSG_Data(int entiyID, int cmdID, byte[] msgData, int content_len, bool bDiscard)
            {
                EntiyID = entiyID;
                CmdID = cmdID;
                Data = new byte[content_len];
                for (int i = 0; i < content_len; i++)
                {
                    Data[i] = msgData[i];
                }
                bDiscardable = bDiscard;

            }
            public CS_MSG()
            {

            }
        };
        /// <summary>
        /// Guards _MSGs, the handler list, the views and the packet ID counters during an exchange.
        /// </summary>
        static private readonly object _MSGLock = new object();
        /// <summary>
        /// Framed messages waiting to be acked by the peer.
        /// </summary>
        static private List<CS_MSG> _MSGs = new List<CS_MSG>();
        /// <summary>
        /// Raw messages queued by AddMSG and drained into _MSGs by AddMSGs_OneFrame.
        /// </summary>
        static private List<CS_MSG> _OneFrame_MSGs = new List<CS_MSG>();

        public static void Start()
        {

            lock (_MSGLock)
            {
                // Opening by name lets the peer process map the same 1 MB region.
                _MM_file = MemoryMappedFile.CreateOrOpen("BRASAREL_DRANEBEX_MSF", MAX_BUFFER_SZIE * 2,
                                                            MemoryMappedFileAccess.ReadWrite);
                // This side writes the upper half and reads the lower half.
                _MMV_Wr = _MM_file.CreateViewStream(MAX_BUFFER_SZIE, MAX_BUFFER_SZIE, MemoryMappedFileAccess.Write);
                _MMV_Rd = _MM_file.CreateViewStream(0, MAX_BUFFER_SZIE, MemoryMappedFileAccess.Read);
                // Zeroing the write half leaves a packet ID of 0, which InnerReceive treats as
                // invalid.
                _MMV_Wr.Seek(0, System.IO.SeekOrigin.Begin);
                for (int i = 0; i < MAX_BUFFER_SZIE; i++)
                {
                    _MMV_Wr.WriteByte(0);
                }
            }



        }

        /// <summary>
        /// Nulling the fields makes MSG_Thread return early after this.
        /// </summary>
        public static void Close()
        {
            if (_MMV_Wr != null)
            {
                _MMV_Wr.Close();
                _MMV_Wr = null;
            }
            if (_MMV_Rd != null)
            {
                _MMV_Rd.Close();
                _MMV_Rd = null;
            }
            if (_MM_file != null)
            {
                _MM_file.Dispose();
                _MM_file = null;
            }
        }

        /// <summary>
        /// Packet IDs start at 10, and an ack below 10 means nothing has been acked yet; e.g. with
        /// ack 9 InnerSend keeps sending under ID 10, and it moves to 11 only after the peer acks
        /// 10.
        /// </summary>
        static int _MySendPktID = 10;
        /// <summary>
        /// Last peer packet ID processed; it is echoed back as the ack in every header.
        /// </summary>
        static int _Rcv_ClientSendPktID = 0;
        /// <summary>
        /// Last of this side's packet IDs that the peer acked, read by InnerReceive.
        /// </summary>
        static int _ACK_MySendPktID = 9;
        public static bool bServer = false;

        /// <summary>
        /// Builds a little-endian int from the next four bytes of the read view, moving its
        /// position forward by 4.
        /// </summary>
        private static int ReadIntMMF()
        {
            int pktID = _MMV_Rd.ReadByte() + (_MMV_Rd.ReadByte() << 8) + (_MMV_Rd.ReadByte() << 16) + (_MMV_Rd.ReadByte() << 24);
            return pktID;
        }

        static private void DebugLog(string info)
        {
            // Appends only when the file already exists; it never creates it.
            if (File.Exists("C:\\CoSpace\\BRASAREL_DEBUG.txt"))
            {
                File.AppendAllText("C:\\CoSpace\\BRASAREL_DEBUG.txt", info);
            }
        }

        /// <summary>
        /// Writes the packet header and, when allowed, all pending frames that fit into the write
        /// half.
        /// </summary>
        static private void InnerSend()
        {

            lock (_MSGLock)
            {
                int send_idx = 0;
                // Content starts after the 12-byte header.
                int len = 12;

                // Sends no frames when nothing is pending, or when a real ack exists and is not
                // for the latest packet; e.g. own ID 11 with ack 10 waits here until the peer acks
                // 11.
                if (_MSGs.Count == 0 || (_ACK_MySendPktID >= 10 && (_MySendPktID != _ACK_MySendPktID)))
                {

                    // Only the ID and ack fields are rewritten, keeping the previous length and
                    // frames, so the peer's packets are still acked.
                    send_idx = 0;
                    AddToBuffer(ref send_idx, _SendBuffer, _MySendPktID);
                    AddToBuffer(ref send_idx, _SendBuffer, _Rcv_ClientSendPktID);

                    _MMV_Wr.Seek(0, System.IO.SeekOrigin.Begin);
                    _MMV_Wr.Write(_SendBuffer, 0, 8);
                    return;
                }
                // Moves to a new packet ID only after the previous one was acked; before any ack,
                // everything is resent under ID 10.
                if (_ACK_MySendPktID >= 10)
                {
                    _MySendPktID++;
                }
                foreach (var msg in _MSGs)
                {
                    // Stops 128 bytes short of the half; messages that don't fit keep their
                    // SendPktID and go out in a later packet.
                    if (len + msg.Data.Length >= (MAX_BUFFER_SZIE - 128))
                    {
                        break;
                    }
                    for (int i = 0; i < msg.Data.Length; i++)
                    {
                        _SendBuffer[len + i] = msg.Data[i];
                    }
                    len += msg.Data.Length;
                    // Tags the message so a later ack of this ID removes it from _MSGs.
                    msg.SendPktID = _MySendPktID;
                }
                // The header is written last because the content length is known only after the
                // loop.
                AddToBuffer(ref send_idx, _SendBuffer, _MySendPktID);
                AddToBuffer(ref send_idx, _SendBuffer, _Rcv_ClientSendPktID);  // ACK

                AddToBuffer(ref send_idx, _SendBuffer, len - 12);  // content len

                _MMV_Wr.Seek(0, System.IO.SeekOrigin.Begin);
                _MMV_Wr.Write(_SendBuffer, 0, len);
            }
        }

        /// <summary>
        /// One exchange cycle: draining the queue first puts new messages into this packet, and
        /// receiving before sending lets a fresh ack allow new frames in the same call.
        /// </summary>
        static public void MSG_Thread()
        {
            try
            {

                if ((_MMV_Wr == null) || (_MMV_Rd == null))
                {
                    return;
                }

                AddMSGs_OneFrame();
                InnerReceive();
                InnerSend();

            }
            catch(Exception e)
            {
                // Overwrites the file on every exception, so only the latest one is kept.
                File.WriteAllText("Error_COM.txt", "Error_COM : " + e + e.ToString() + e.Message );
            }
        }

        /// <summary>
        /// AddMSG takes only this lock, so it doesn't wait while _MSGLock is held for the exchange.
        /// </summary>
        static readonly object _MSGLock_OneFr = new object();

        /// <summary>
        /// A null msg is ignored. When bdiscardbable is true, the message later replaces a pending
        /// one with the same entity and command.
        /// </summary>
        static public void AddMSG(int entity_id, int MSG_CmdID, byte[] msg, int msg_len, bool bdiscardbable = true)
        {
            lock (_MSGLock_OneFr)
            {
                if (msg == null)
                    return;
                CS_MSG cmsg = new CS_MSG();

                cmsg.CS_MSG_Data(entity_id, MSG_CmdID, msg, msg_len, bdiscardbable);
               _OneFrame_MSGs.Add(cmsg);
            }
        }

        static void AddMSGs_OneFrame()
        {
            lock (_MSGLock)
            {
                if (_OneFrame_MSGs.Count == 0)
                {
                    return;
                }
                foreach (var msg in _OneFrame_MSGs)
                {
                    // Data.Length equals the msg_len given to AddMSG, because CS_MSG_Data sized
                    // Data to it.
                    AddMSG_Inner(msg.EntiyID, msg.CmdID, msg.Data, msg.Data.Length, msg.bDiscardable);
                }
                _OneFrame_MSGs.Clear();
            }
        }
        
        /// <summary>
        /// A discardable message removes the first pending message with the same entity and
        /// command, even one already sent and awaiting ack; e.g. two updates for entity 5, command
        /// 3 queued before a send leave only the newer one.
        /// </summary>
        static void AddMSG_Inner(int entity_id, int MSG_CmdID, byte[] msg, int msg_len, bool bdiscardbable = true)
        {
            if (msg == null)
                return;

            if (bdiscardbable)
            {
                CS_MSG toBeRemoved = null;
                foreach (var deleteMsg in _MSGs)
                {
                    if (deleteMsg.EntiyID == entity_id && MSG_CmdID == deleteMsg.CmdID)
                    {
                        toBeRemoved = deleteMsg;
                        break;
                    }
                }
                if (toBeRemoved != null)
                    _MSGs.Remove(toBeRemoved);
            }
            CS_MSG cmsg = new CS_MSG(entity_id, MSG_CmdID, msg, msg_len);
            // Marks the message as unsent; it can't match the ack of a packet it wasn't in, since
            // packet IDs count up from 10.
            cmsg.SendPktID = Int32.MaxValue;
            _MSGs.Add(cmsg);
        }

        #region buffer adding / reading
        /// <summary>
        /// Each AddToBuffer writes at idx and advances idx by the bytes written, with no bounds
        /// check, so the caller must size the buffer; the bool takes one byte.
        /// </summary>
        static public void AddToBuffer(ref int idx, byte[] buffer, bool val)
        {
            byte[] data_buf = BitConverter.GetBytes(val);
            buffer[idx] = data_buf[0];
            idx++;
        }
        static public void AddToBuffer(ref int idx, byte[] buffer, byte val)
        {
            buffer[idx] = val;
            idx++;
        }
        static public void AddToBuffer(ref int idx, byte[] buffer, short val)
        {
            byte[] data_buf = BitConverter.GetBytes(val);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            idx += 2;
        }
        static public void AddToBuffer(ref int idx, byte[] buffer, int val)
        {
            byte[] data_buf = BitConverter.GetBytes(val);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            buffer[idx + 2] = data_buf[2];
            buffer[idx + 3] = data_buf[3];
            idx += 4;
        }
        static public void AddToBuffer(ref int idx, byte[] buffer, uint val)
        {
            byte[] data_buf = BitConverter.GetBytes(val);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            buffer[idx + 2] = data_buf[2];
            buffer[idx + 3] = data_buf[3];
            idx += 4;
        }
        static public void AddToBuffer(ref int idx, byte[] buffer, float val)
        {
            byte[] data_buf = BitConverter.GetBytes(val);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            buffer[idx + 2] = data_buf[2];
            buffer[idx + 3] = data_buf[3];
            idx += 4;
        }
        /// <summary>
        /// Writes a 4-byte UTF-8 byte count and then the bytes, and null is written as an empty
        /// string; e.g. "héllo" takes 4 + 6 bytes.
        /// </summary>
        static public void AddToBuffer(ref int idx, byte[] buffer, string val)
        {
            if (val == null)
            {
                val = "";
            }
            byte[] data_buf_str = Encoding.UTF8.GetBytes(val);
            AddToBuffer(ref idx, buffer, data_buf_str.Length);
            for (int i = 0; i < data_buf_str.Length; i++)
            {
                buffer[idx + i] = data_buf_str[i];
            }

            idx += data_buf_str.Length;
        }

        /// <summary>
        /// Writes x, y and z as three 4-byte floats, 12 bytes in all; the Vector4 overload adds w
        /// for 16.
        /// </summary>
        static public void AddToBuffer(ref int idx, byte[] buffer, Vector3 val)
        {
            byte[] data_buf = BitConverter.GetBytes(val.x);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            buffer[idx + 2] = data_buf[2];
            buffer[idx + 3] = data_buf[3];
            idx += 4;
            data_buf = BitConverter.GetBytes(val.y);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            buffer[idx + 2] = data_buf[2];
            buffer[idx + 3] = data_buf[3];
            idx += 4;
            data_buf = BitConverter.GetBytes(val.z);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            buffer[idx + 2] = data_buf[2];
            buffer[idx + 3] = data_buf[3];
            idx += 4;

        }

        static public void AddToBuffer(ref int idx, byte[] buffer, Vector4 val)
        {
            byte[] data_buf = BitConverter.GetBytes(val.x);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            buffer[idx + 2] = data_buf[2];
            buffer[idx + 3] = data_buf[3];
            idx += 4;
            data_buf = BitConverter.GetBytes(val.y);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            buffer[idx + 2] = data_buf[2];
            buffer[idx + 3] = data_buf[3];
            idx += 4;
            data_buf = BitConverter.GetBytes(val.z);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            buffer[idx + 2] = data_buf[2];
            buffer[idx + 3] = data_buf[3];
            idx += 4;
            data_buf = BitConverter.GetBytes(val.w);
            buffer[idx] = data_buf[0];
            buffer[idx + 1] = data_buf[1];
            buffer[idx + 2] = data_buf[2];
            buffer[idx + 3] = data_buf[3];
            idx += 4;
        }
        /// <summary>
        /// Raw bytes with no length prefix, so the reader must already know the length.
        /// </summary>
        static public void AddToBuffer(ref int idx, byte[] buffer, byte[] val)
        {
            for (int i = 0; i < val.Length; i++)
            {
                buffer[idx + i] = val[i];
            }
            idx += (val.Length);
        }
        /// <summary>
        /// Each reader advances idx first and then reads at idx minus the size, matching the
        /// AddToBuffer layouts.
        /// </summary>
        static public Vector3 ReadVector3D(byte[] msg, ref int idx)
        {
            idx += 12;
            return new Vector3(BitConverter.ToSingle(msg, idx - 12), BitConverter.ToSingle(msg, idx - 8), BitConverter.ToSingle(msg, idx - 4));
        }

        static public Vector4 ReadVector4D(byte[] msg, ref int idx)
        {
            idx += 16;
            return new Vector4(BitConverter.ToSingle(msg, idx - 16), BitConverter.ToSingle(msg, idx - 12), BitConverter.ToSingle(msg, idx - 8), BitConverter.ToSingle(msg, idx - 4));
        }
        /// <summary>
        /// Returns null when fewer than 4 bytes remain for the prefix, and "" for a zero or
        /// negative length with idx moved past the prefix only; e.g. length 5 advances idx by 9.
        /// </summary>
        static public string ReadString(byte[] msg, ref int idx)
        {
            if (msg.Length < (idx + 4))
            {
                return null;
            }
            int len = BitConverter.ToInt32(msg, idx);
            idx += 4;
            if (len <= 0)
            {
                return "";
            }
            idx += len;
            return Encoding.UTF8.GetString(msg, idx - len, len);
        }
        static public bool ReadBool(byte[] msg, ref int idx)
        {
            idx += 1;
            return BitConverter.ToBoolean(msg, idx - 1);
        }
        static public short ReadShort(byte[] msg, ref int idx)
        {
            idx += 2;
            return BitConverter.ToInt16(msg, idx - 2);
        }
        static public int ReadInt(byte[] msg, ref int idx)
        {
            idx += 4;
            return BitConverter.ToInt32(msg, idx - 4);
        }
        static public uint ReadUInt(byte[] msg, ref int idx)
        {
            idx += 4;
            return BitConverter.ToUInt32(msg, idx - 4);
        }
        static public float ReadFloat(byte[] msg, ref int idx)
        {
            idx += 4;
            return BitConverter.ToSingle(msg, idx - 4);
        }
        #endregion
        /// <summary>
        /// Processes the peer's ack, then, for a packet ID not seen before, reads its content and
        /// hands out each frame.
        /// </summary>
        static private void InnerReceive()
        {
            lock (_MSGLock)
            {
                _MMV_Rd.Seek(0, System.IO.SeekOrigin.Begin);
                int rcv_pkt_id = ReadIntMMF();
                // A zero ID means the peer's half has not been written since it was zeroed.
                if (rcv_pkt_id <= 0)  // invalid
                {
                    return;
                }

                // The ack is applied even when the packet ID is unchanged, so a header-only
                // rewrite from the peer still releases acked messages.
                _ACK_MySendPktID = ReadIntMMF();  // client sends ACK
                List<CS_MSG> removed = new List<CS_MSG>();
                foreach (var msg in _MSGs)
                {
                    if (msg.SendPktID == _ACK_MySendPktID)
                    {
                        removed.Add(msg);
                    }
                }
                // Removal happens after the scan, because removing from a List during foreach
                // throws.
                foreach (var msg in removed)
                {
                    _MSGs.Remove(msg);
                }

                // The peer rewrites the same packet until it is acked, so a repeated ID is skipped
                // to avoid handling its frames twice.
                if (rcv_pkt_id == _Rcv_ClientSendPktID)  // got it
                {
                    return;
                }
                // Recorded before the length check, so a rejected packet is not read again and is
                // still acked by the next InnerSend.
                _Rcv_ClientSendPktID = rcv_pkt_id;
                int len = ReadIntMMF();

                // Below 20 bytes not even one empty frame fits, and the upper bound keeps the read
                // inside the half.
                if (len < 20 || len > MAX_BUFFER_SZIE - 12 || len > _ReceivBuffer.Length)
                {
                    return;
                }
                // The stream is at offset 12 after the three header reads.
                _MMV_Rd.Read(_ReceivBuffer, 0, len);
                byte[] msgContents = null;

                int startIdx = 0, endIdx = 0;
                // Each start marker sets startIdx just past it, and each end marker after it emits
                // the bytes in between; e.g. a frame with an 8-byte payload at offset 0 gives
                // startIdx 4, an end at 24 and a 20-byte body (entity, command, length, payload).
                for (int i = 0; i <= len - 4; i++)
                {
                    if ((_ReceivBuffer[i] == 0xD8) && (_ReceivBuffer[i + 1] == 0xFF) &&
                       (_ReceivBuffer[i + 2] == 0xD8) && (_ReceivBuffer[i + 3] == 0xFF))
                    {
                        startIdx = i + 4;
                    }
                    if ((startIdx > 0) && (_ReceivBuffer[i] == 0xD9) && (_ReceivBuffer[i + 1] == 0xFF) &&
                       (_ReceivBuffer[i + 2] == 0xD9) && (_ReceivBuffer[i + 3] == 0xFF))
                    {
                        endIdx = i;
                        if (endIdx != startIdx)
                        {
                            msgContents = new byte[endIdx - startIdx];
                            for (int j = startIdx; j < endIdx; j++)
                            {
                                msgContents[j - startIdx] = _ReceivBuffer[j];
                            }
                            // Handlers run on the MSG_Thread caller's thread while _MSGLock is
                            // held; a handler may call AddMSG, which takes only _MSGLock_OneFr.
                            foreach (var handler in all_MsgHandlers)
                                handler(msgContents);
                        }

                    }


                }

            }
        }
    }
}

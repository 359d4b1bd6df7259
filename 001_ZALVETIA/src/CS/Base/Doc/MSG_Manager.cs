using System;
using System.Collections.Generic;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Threading;
using CS.Math3D;

namespace CS.Base.Doc
{
    /// <summary>
    /// Control-program side of the link to the 3D simulator: the same shared-memory map and frames as
    /// the simulator's own MSG_Manager, with the halves swapped. This side writes the first half and
    /// reads the second. Start opens the map and starts a polling thread; StopMSGThread stops it and
    /// Close releases the map.
    /// </summary>
    public static class MSG_Manager
    {
        private const int MAX_BUFFER_SZIE = 512 * 1024;
        // Source ID of scene commands; the simulator ignores scene commands from any other ID.
        private const int SCENE_SRC_ID = 168;

        public delegate void ProcessMsgHandler(byte[] msg);
        static private List<ProcessMsgHandler> all_MsgHandlers = new List<ProcessMsgHandler>();

        static public void AddMsgHandler(ProcessMsgHandler mh)
        {
            lock (_MSGLock)
            {
                all_MsgHandlers.Add(mh);
            }
        }

        static public void ClearMsgHandlers()
        {
            lock (_MSGLock)
            {
                all_MsgHandlers.Clear();
            }
        }

        static MemoryMappedFile _MM_file;
        static byte[] _SendBuffer = new byte[MAX_BUFFER_SZIE];
        static byte[] _ReceivBuffer = new byte[MAX_BUFFER_SZIE];
        static MemoryMappedViewStream _MMV_Wr = null;
        static MemoryMappedViewStream _MMV_Rd = null;

        static Thread _MSG_Thread = null;
        static volatile bool _bStopThread = false;

        /// <summary>
        /// One queued message; Data holds the whole wire frame: start marker, entity ID, command ID,
        /// payload length, payload, end marker.
        /// </summary>
        private class CS_MSG
        {
            public int SendPktID = Int32.MaxValue;  // MaxValue: not sent yet
            public int CmdID;
            public int EntiyID;
            public bool bDiscardable;
            public byte[] Data;

            public CS_MSG(int entiyID, int cmdID, byte[] msgData, int content_len, bool bDiscard)
            {
                EntiyID = entiyID;
                CmdID = cmdID;
                bDiscardable = bDiscard;
                Data = new byte[content_len + 20];
                int idx = 0;
                // Written in little-endian order these are D8 FF D8 FF and D9 FF D9 FF.
                AddToBuffer(ref idx, Data, unchecked((int)0xFFD8FFD8));
                AddToBuffer(ref idx, Data, EntiyID);
                AddToBuffer(ref idx, Data, CmdID);
                AddToBuffer(ref idx, Data, content_len);
                Array.Copy(msgData, 0, Data, idx, content_len);
                idx += content_len;
                AddToBuffer(ref idx, Data, unchecked((int)0xFFD9FFD9));
            }
        }

        static private readonly object _MSGLock = new object();
        static private readonly object _MSGLock_OneFr = new object();
        static private List<CS_MSG> _MSGs = new List<CS_MSG>();
        static private List<CS_MSG> _OneFrame_MSGs = new List<CS_MSG>();

        /// <summary>
        /// _MySendPktID is the ID of the last packet written; 9 means none yet, so the first packet
        /// with frames goes out as 10. A new packet is built only once the peer acks the last one.
        /// </summary>
        static int _MySendPktID = 9;
        static int _ACK_MySendPktID = 9;
        static int _Rcv_ServerSendPktID = 0;

        public static void Start()
        {
            StopMSGThread();
            lock (_MSGLock)
            {
                CloseViews();
                // The map is 1 MiB: bytes 0..512K are written to the simulator, and 512K..1M are
                // read from it.
                _MM_file = MemoryMappedFile.CreateOrOpen("BRASAREL_DRANEBEX_MSF", MAX_BUFFER_SZIE * 2,
                                                            MemoryMappedFileAccess.ReadWrite);
                _MMV_Wr = _MM_file.CreateViewStream(0, MAX_BUFFER_SZIE, MemoryMappedFileAccess.Write);
                _MMV_Rd = _MM_file.CreateViewStream(MAX_BUFFER_SZIE, MAX_BUFFER_SZIE, MemoryMappedFileAccess.Read);
                // A zeroed half reads as packet ID 0, which the simulator treats as no packet.
                _MMV_Wr.Seek(0, SeekOrigin.Begin);
                _MMV_Wr.Write(new byte[MAX_BUFFER_SZIE], 0, MAX_BUFFER_SZIE);
                _MySendPktID = 9;
                _ACK_MySendPktID = 9;
                _Rcv_ServerSendPktID = 0;
            }
            _bStopThread = false;
            _MSG_Thread = new Thread(MSG_Loop);
            _MSG_Thread.IsBackground = true;
            _MSG_Thread.Name = "MSG_Thread";
            _MSG_Thread.Start();
        }

        /// <summary>
        /// Stops the polling thread and waits for it; the map stays open until Close.
        /// </summary>
        public static void StopMSGThread()
        {
            _bStopThread = true;
            Thread t = _MSG_Thread;
            _MSG_Thread = null;
            if (t != null && t != Thread.CurrentThread)
            {
                t.Join(1000);
            }
        }

        /// <summary>
        /// Ends the link: the thread stops, the map is released and queued messages are dropped.
        /// </summary>
        public static void Close()
        {
            StopMSGThread();
            lock (_MSGLock)
            {
                CloseViews();
                _MSGs.Clear();
            }
            lock (_MSGLock_OneFr)
            {
                _OneFrame_MSGs.Clear();
            }
        }

        static void CloseViews()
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
        /// Polls like the simulator does (every 6 ms there): receive, then send.
        /// </summary>
        static void MSG_Loop()
        {
            while (!_bStopThread)
            {
                MSG_Thread();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// One exchange cycle. Exceptions replace the contents of Error_COM.txt and do not end the
        /// thread.
        /// </summary>
        static void MSG_Thread()
        {
            try
            {
                lock (_MSGLock)
                {
                    if ((_MMV_Wr == null) || (_MMV_Rd == null))
                    {
                        return;
                    }
                    AddMSGs_OneFrame();
                    InnerReceive();
                    InnerSend();
                }
            }
            catch (Exception e)
            {
                File.WriteAllText("Error_COM.txt", "Error_COM : " + e);
            }
        }

        /// <summary>
        /// Stages a message; the polling thread queues it on its next cycle. A discardable message
        /// replaces the queued one with the same entity and command.
        /// </summary>
        static public void AddMSG(int entity_id, int MSG_CmdID, byte[] msg, int msg_len, bool bdiscardbable = true)
        {
            if (msg == null || msg.Length < msg_len)
            {
                return;
            }
            CS_MSG cmsg = new CS_MSG(entity_id, MSG_CmdID, msg, msg_len, bdiscardbable);
            lock (_MSGLock_OneFr)
            {
                _OneFrame_MSGs.Add(cmsg);
            }
        }

        static void AddMSGs_OneFrame()
        {
            List<CS_MSG> staged;
            lock (_MSGLock_OneFr)
            {
                if (_OneFrame_MSGs.Count == 0)
                {
                    return;
                }
                staged = _OneFrame_MSGs;
                _OneFrame_MSGs = new List<CS_MSG>();
            }
            foreach (var msg in staged)
            {
                if (msg.bDiscardable)
                {
                    // Even a message already sent but not yet acked is replaced; the new one goes
                    // to the end of the queue.
                    int i = _MSGs.FindIndex(m => m.EntiyID == msg.EntiyID && m.CmdID == msg.CmdID);
                    if (i >= 0)
                    {
                        _MSGs.RemoveAt(i);
                    }
                }
                _MSGs.Add(msg);
            }
        }

        /// <summary>
        /// Language of the simulator's texts (scene command 150): 0 English, any other value Chinese.
        /// </summary>
        static public void Set_LanguagID(int id)
        {
            byte[] buf = new byte[4];
            int idx = 0;
            AddToBuffer(ref idx, buf, id);
            AddMSG(SCENE_SRC_ID, 150, buf, idx, true);
        }

        /// <summary>
        /// Turns the simulator's own physics stepping on or off (scene command 161).
        /// </summary>
        static public void Set_Physics(bool bOn)
        {
            byte[] buf = new byte[1];
            int idx = 0;
            AddToBuffer(ref idx, buf, bOn);
            AddMSG(SCENE_SRC_ID, 161, buf, idx, true);
        }

        /// <summary>
        /// Outgoing layout: [0..3] own packet ID, [4..7] last simulator packet ID received (the ack),
        /// [8..11] frame byte count, frames from 12.
        /// </summary>
        static private void InnerSend()
        {
            int send_idx = 0;
            int len = 12;
            // With nothing to send, or the last packet not acked yet, only the ID and ack fields are
            // rewritten: the simulator sends its next packet only after this ack.
            if (_MSGs.Count == 0 || _ACK_MySendPktID != _MySendPktID)
            {
                AddToBuffer(ref send_idx, _SendBuffer, _MySendPktID);
                AddToBuffer(ref send_idx, _SendBuffer, _Rcv_ServerSendPktID);
                _MMV_Wr.Seek(0, SeekOrigin.Begin);
                _MMV_Wr.Write(_SendBuffer, 0, 8);
                return;
            }
            _MySendPktID++;
            // Queued messages are packed in order and stamped with this ID; packing stops at the
            // first one that would reach 512K-128 bytes.
            foreach (var msg in _MSGs)
            {
                if (len + msg.Data.Length >= (MAX_BUFFER_SZIE - 128))
                {
                    break;
                }
                Array.Copy(msg.Data, 0, _SendBuffer, len, msg.Data.Length);
                len += msg.Data.Length;
                msg.SendPktID = _MySendPktID;
            }
            AddToBuffer(ref send_idx, _SendBuffer, _MySendPktID);
            AddToBuffer(ref send_idx, _SendBuffer, _Rcv_ServerSendPktID);  // ACK
            AddToBuffer(ref send_idx, _SendBuffer, len - 12);  // content len
            _MMV_Wr.Seek(0, SeekOrigin.Begin);
            _MMV_Wr.Write(_SendBuffer, 0, len);
        }

        static private void InnerReceive()
        {
            _MMV_Rd.Seek(0, SeekOrigin.Begin);
            _MMV_Rd.Read(_ReceivBuffer, 0, 12);
            int rcv_pkt_id = BitConverter.ToInt32(_ReceivBuffer, 0);
            if (rcv_pkt_id <= 0)  // no packet yet
            {
                return;
            }
            // The ack is applied on every poll; messages stamped with the acked ID leave the queue.
            _ACK_MySendPktID = BitConverter.ToInt32(_ReceivBuffer, 4);
            _MSGs.RemoveAll(m => m.SendPktID == _ACK_MySendPktID);

            if (rcv_pkt_id == _Rcv_ServerSendPktID)  // already handled
            {
                return;
            }
            _Rcv_ServerSendPktID = rcv_pkt_id;
            int len = BitConverter.ToInt32(_ReceivBuffer, 8);
            if (len < 20 || len > MAX_BUFFER_SZIE - 12)
            {
                return;
            }
            _MMV_Rd.Read(_ReceivBuffer, 0, len);

            // Each frame's bytes between the markers (entity ID, command ID, length, payload) go to
            // every handler.
            int startIdx = 0;
            for (int i = 0; i <= len - 4; i++)
            {
                if ((_ReceivBuffer[i] == 0xD8) && (_ReceivBuffer[i + 1] == 0xFF) &&
                   (_ReceivBuffer[i + 2] == 0xD8) && (_ReceivBuffer[i + 3] == 0xFF))
                {
                    startIdx = i + 4;
                }
                if ((startIdx > 0) && (i != startIdx) && (_ReceivBuffer[i] == 0xD9) && (_ReceivBuffer[i + 1] == 0xFF) &&
                   (_ReceivBuffer[i + 2] == 0xD9) && (_ReceivBuffer[i + 3] == 0xFF))
                {
                    byte[] msgContents = new byte[i - startIdx];
                    Array.Copy(_ReceivBuffer, startIdx, msgContents, 0, msgContents.Length);
                    foreach (var handler in all_MsgHandlers.ToArray())
                    {
                        handler(msgContents);
                    }
                }
            }
        }

        #region buffer adding / reading
        /// <summary>
        /// Writers store the value at idx in little-endian order and advance idx; the buffer must
        /// have room.
        /// </summary>
        static public void AddToBuffer(ref int idx, byte[] buffer, bool val)
        {
            buffer[idx] = (byte)(val ? 1 : 0);
            idx++;
        }
        static public void AddToBuffer(ref int idx, byte[] buffer, short val)
        {
            AddBytes(ref idx, buffer, BitConverter.GetBytes(val));
        }
        static public void AddToBuffer(ref int idx, byte[] buffer, int val)
        {
            AddBytes(ref idx, buffer, BitConverter.GetBytes(val));
        }
        static public void AddToBuffer(ref int idx, byte[] buffer, float val)
        {
            AddBytes(ref idx, buffer, BitConverter.GetBytes(val));
        }
        /// <summary>
        /// A 4-byte length followed by the UTF-8 bytes; null is written as empty.
        /// </summary>
        static public void AddToBuffer(ref int idx, byte[] buffer, string val)
        {
            byte[] data_buf_str = Encoding.UTF8.GetBytes(val ?? "");
            AddToBuffer(ref idx, buffer, data_buf_str.Length);
            AddBytes(ref idx, buffer, data_buf_str);
        }
        static public void AddToBuffer(ref int idx, byte[] buffer, Vector3 val)
        {
            AddToBuffer(ref idx, buffer, val.X);
            AddToBuffer(ref idx, buffer, val.Y);
            AddToBuffer(ref idx, buffer, val.Z);
        }
        static public void AddToBuffer(ref int idx, byte[] buffer, Vector4 val)
        {
            AddToBuffer(ref idx, buffer, val.X);
            AddToBuffer(ref idx, buffer, val.Y);
            AddToBuffer(ref idx, buffer, val.Z);
            AddToBuffer(ref idx, buffer, val.W);
        }
        static void AddBytes(ref int idx, byte[] buffer, byte[] val)
        {
            Array.Copy(val, 0, buffer, idx, val.Length);
            idx += val.Length;
        }

        static public bool ReadBool(byte[] msg, ref int idx)
        {
            idx += 1;
            return BitConverter.ToBoolean(msg, idx - 1);
        }
        static public int ReadInt(byte[] msg, ref int idx)
        {
            idx += 4;
            return BitConverter.ToInt32(msg, idx - 4);
        }
        static public float ReadFloat(byte[] msg, ref int idx)
        {
            idx += 4;
            return BitConverter.ToSingle(msg, idx - 4);
        }
        static public Vector3 ReadVector3D(byte[] msg, ref int idx)
        {
            return new Vector3(ReadFloat(msg, ref idx), ReadFloat(msg, ref idx), ReadFloat(msg, ref idx));
        }
        static public Vector4 ReadVector4D(byte[] msg, ref int idx)
        {
            return new Vector4(ReadFloat(msg, ref idx), ReadFloat(msg, ref idx), ReadFloat(msg, ref idx), ReadFloat(msg, ref idx));
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace CS.Device
{
    /// <summary>
    /// Serial link to real robots. Several robots may share one port: each port is opened once and
    /// holds one parser per robot ID. A frame on the wire is "&lt;!" + 6-character robot ID + packet
    /// + "!&gt;"; the parser of the robot whose ID the frame names gets the packet alone, starting
    /// with its command letter.
    /// </summary>
    public static class CsDevManager
    {
        public static string software;
        public static string userType;

        static readonly List<ComPort> Ports = new List<ComPort>();
        // The open port's byte stream: the SerialPort's, or a TtyStream where Mono's SerialPort
        // can't open the device.
        static readonly Dictionary<ComPort, Stream> Streams = new Dictionary<ComPort, Stream>();
        static readonly object Sync = new object();

        /// <summary>
        /// Opens the port named in para (if no robot uses it yet) and adds the parser for robotID,
        /// replacing an earlier parser for the same ID. Returns false when the port can't be opened.
        /// </summary>
        public static bool Open(ComPara para, string robotID, ParsePacket parser)
        {
            lock (Sync)
            {
                ComPort com = Find(para.PortName);
                if (com == null)
                {
                    com = new ComPort();
                    com.PortName = para.PortName;
                    Stream io;
                    try
                    {
                        io = OpenStream(com.Port, para);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    Ports.Add(com);
                    Streams[com] = io;
                    Thread reader = new Thread(() => ReadLoop(com, io));
                    reader.IsBackground = true;
                    reader.Start();
                }
                com.RobotParser.RemoveAll(r => r.robID == robotID);
                RobotPacketPaser rp = new RobotPacketPaser();
                rp.robID = robotID;
                rp.Paser = parser;
                com.RobotParser.Add(rp);
                return true;
            }
        }

        /// <summary>
        /// Writes a whole frame (the caller builds header and trailer) to the port, one byte per
        /// character. Nothing is sent when the port is not open.
        /// </summary>
        public static void Send(ComPara para, char[] frame)
        {
            Stream io = null;
            lock (Sync)
            {
                ComPort com = Find(para.PortName);
                if (com != null)
                    io = Streams[com];
            }
            if (io == null)
                return;
            byte[] buf = new byte[frame.Length];
            for (int i = 0; i < frame.Length; i++)
                buf[i] = (byte)frame[i];
            try
            {
                io.Write(buf, 0, buf.Length);
            }
            catch (Exception)
            {
                // An unplugged port is found and reported by DetectUnplug.
            }
        }

        /// <summary>
        /// Drops the robot's parser; the port is closed when no robot uses it any more. Returns 0,
        /// or -1 when that robot is not connected on that port.
        /// </summary>
        public static int Close(ComPara para, string robotID)
        {
            lock (Sync)
            {
                ComPort com = Find(para.PortName);
                if (com == null || com.RobotParser.RemoveAll(r => r.robID == robotID) == 0)
                    return -1;
                if (com.RobotParser.Count == 0)
                    ClosePort(com);
                return 0;
            }
        }

        /// <summary>
        /// Closes the first open port that is gone from the system and returns its number (COM3
        /// gives 3; a name without a number, or with 0, gives 1); 0 when all open ports are present.
        /// </summary>
        public static int DetectUnplug()
        {
            string[] names = SerialPort.GetPortNames();
            lock (Sync)
            {
                foreach (ComPort com in Ports)
                {
                    if (Array.IndexOf(names, com.PortName) >= 0 || File.Exists(com.PortName))
                        continue;
                    ClosePort(com);
                    int n = 0, i = com.PortName.Length;
                    while (i > 0 && char.IsDigit(com.PortName[i - 1]))
                        i--;
                    if (i < com.PortName.Length)
                        int.TryParse(com.PortName.Substring(i), out n);
                    return n > 0 ? n : 1;
                }
            }
            return 0;
        }

        static bool IsOpen(ComPort com)
        {
            lock (Sync)
            {
                return Ports.Contains(com);
            }
        }

        static ComPort Find(string portName)
        {
            return Ports.Find(c => c.PortName == portName);
        }

        static void ClosePort(ComPort com)
        {
            Ports.Remove(com);
            Stream io = Streams[com];
            Streams.Remove(com);
            try
            {
                io.Dispose();
                com.Port.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Settings left at 0 in ComPara keep the SerialPort defaults (9600 8N1). The read timeout
        /// is the reader thread's polling period, so ComPara.ReadTimeout is not used.
        /// </summary>
        static Stream OpenStream(SerialPort port, ComPara para)
        {
            try
            {
                SetPara(port, para);
                port.Open();
                return port.BaseStream;
            }
            catch (IOException)
            {
                if (Environment.OSVersion.Platform != PlatformID.Unix || !File.Exists(para.PortName))
                    throw;
                return new TtyStream(para.PortName);
            }
        }

        static void SetPara(SerialPort port, ComPara para)
        {
            port.PortName = para.PortName;
            if (para.BaudRate > 0) port.BaudRate = para.BaudRate;
            if (para.DataBits > 0) port.DataBits = para.DataBits;
            if (para.StopBits != StopBits.None) port.StopBits = para.StopBits;
            port.Parity = para.Parity;
            if (para.WriteTimeout > 0) port.WriteTimeout = para.WriteTimeout;
            if (para.WriteBufferSize > 0) port.WriteBufferSize = para.WriteBufferSize;
            if (para.ReadBufferSize > 0) port.ReadBufferSize = para.ReadBufferSize;
            port.DtrEnable = para.DtrEnable;
            port.RtsEnable = para.RtsEnable;
            port.ReadTimeout = 100;
        }

        /// <summary>
        /// Reads the port until it is closed (one reading thread per port works on Windows and on
        /// Mono, which raises no DataReceived) and hands each complete frame to the parsers.
        /// </summary>
        static void ReadLoop(ComPort com, Stream io)
        {
            byte[] buf = new byte[1024];
            string pending = "";
            while (IsOpen(com))
            {
                int n;
                try
                {
                    n = io.Read(buf, 0, buf.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    return;
                }
                char[] got = new char[n];
                for (int i = 0; i < n; i++)
                    got[i] = (char)buf[i];
                pending += new string(got);
                pending = Dispatch(com, pending);
            }
        }

        /// <summary>
        /// Takes every complete frame out of the received text and returns the rest. Bytes before a
        /// frame header, a frame cut short by a new header, and an empty frame are dropped.
        /// </summary>
        static string Dispatch(ComPort com, string text)
        {
            while (true)
            {
                int start = text.IndexOf("<!", StringComparison.Ordinal);
                if (start < 0)
                    return text.EndsWith("<") ? "<" : "";
                text = text.Substring(start);
                if (text.Length < 8)
                    return text;
                int end = text.IndexOf("!>", 8, StringComparison.Ordinal);
                int next = text.IndexOf("<!", 2, StringComparison.Ordinal);
                if (next >= 0 && (end < 0 || next < end))
                {
                    text = text.Substring(next);
                    continue;
                }
                if (end < 0)
                    return text;
                string id = text.Substring(2, 6);
                char[] packet = text.Substring(8, end - 8).ToCharArray();
                text = text.Substring(end + 2);
                if (packet.Length == 0)
                    continue;
                List<RobotPacketPaser> parsers;
                lock (Sync)
                {
                    parsers = com.RobotParser.FindAll(r => r.robID != null && r.robID.StartsWith(id, StringComparison.Ordinal));
                }
                foreach (RobotPacketPaser rp in parsers)
                    rp.Paser(packet);
            }
        }
    }
}

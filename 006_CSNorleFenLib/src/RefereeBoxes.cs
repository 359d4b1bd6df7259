/*
 * Collects the robot's race state from three kinds of referee gate: a wireless serial box, a TCP
 * referee server and a wired serial box. Each keeps its own BlueState, and the referee uses the
 * highest of the three. The two serial boxes are fed by packet callbacks that CsDevManager calls.
 * The TCP box is read only when Update is called each tick. A gate's distance reading below its
 * threshold moves the state from Ready to Started and then to Finished, and never skips a step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using CS.Base.Doc;
using CS.Device;

namespace CS.NorleFen.Lib
{
    /// <summary>
    /// Race state reported by the referee gates: 0 ready, 1 the robot passed the start gate,
    /// 2 it passed the end gate.
    /// </summary>
    public static class GateState
    {
        /// <summary>
        /// The values rise as the race goes on, so taking Math.Max of several sources gives the
        /// furthest state any gate has seen.
        /// </summary>
        public const int Ready = 0;
        public const int Started = 1;
        public const int Finished = 2;
    }

    /// <summary>
    /// The wireless referee box on a serial port (frames "&lt;!REFBOX" + command + "!&gt;"):
    /// it reports 'b' + state digit; 'R' restarts it.
    /// </summary>
    public class CarRacingReferee
    {
        public const string BoxID = "REFBOX";
        ComPara _port;
        bool _bConnected = false;
        /// <summary>
        /// Holds whatever digit the box last sent, so a later "b0" frame can set it back to Ready.
        /// </summary>
        public int BlueState = GateState.Ready;

        public bool IsConnected { get { return _bConnected; } }

        public bool Connect(ComPara port)
        {
            _port = port;
            // ParseBox is registered as the handler for packets framed with BoxID; _bConnected
            // only records whether opening the port succeeded.
            _bConnected = CsDevManager.Open(_port, BoxID, new ParsePacket(ParseBox));
            return _bConnected;
        }

        void ParseBox(char[] packet)
        {
            if (packet.Length >= 2 && packet[0] == 'b')
            {
                // A digit character becomes its number, so '2' - '0' gives 2; anything outside
                // 0..2, such as '7', is ignored and the previous state stays.
                int s = packet[1] - '0';
                if (s >= GateState.Ready && s <= GateState.Finished)
                    BlueState = s;
            }
        }

        public void SendRestartCMD()
        {
            if (!_bConnected) return;
            CsDevManager.Send(_port, ("<!" + BoxID + "R!>").ToCharArray());
        }

        public int GetCOMID()
        {
            // Gives -1 when the box is not connected or the port has no name.
            if (!_bConnected || _port.PortName == null) return -1;
            string name = _port.PortName;
            // Walks back over the trailing digits, so "COM12" stops at i = 3 and parses "12" into
            // 12; a name with no digits, or "COM0", gives 1.
            int i = name.Length;
            while (i > 0 && char.IsDigit(name[i - 1])) i--;
            int n = 0;
            if (i < name.Length) int.TryParse(name.Substring(i), out n);
            return n > 0 ? n : 1;
        }

        public void Close()
        {
            if (!_bConnected) return;
            _bConnected = false;
            CsDevManager.Close(_port, BoxID);
        }
    }

    /// <summary>
    /// Where the TCP referee server is (CFG\TCPRefereeBox.xml in the document folder).
    /// </summary>
    [Serializable]
    public class TCPRefereeBoxSetting
    {
        public string Host = "127.0.0.1";
        public int Port = 6800;
    }

    /// <summary>
    /// Referee gates on a TCP referee server. Lines from the server: "GATE START|END id" (a gate
    /// is present), "REG START|END id" (a gate is registered for this game), "DIST START|END mm"
    /// (distance measured by a gate; below the threshold the robot passes it). Sent: "READY".
    /// </summary>
    public static class TCPRefereeBox
    {
        /// <summary>
        /// Distances are in millimetres, and a reading strictly below the threshold counts as
        /// passing that gate.
        /// </summary>
        static int StartTh = 150, EndTh = 150;
        static TcpClient _Client;
        static NetworkStream _Stream;
        static readonly StringBuilder _Rcv = new StringBuilder();
        /// <summary>
        /// Index 0 is the start gate and index 1 the end gate; each set holds distinct gate ids, so
        /// a repeated announcement counts once and only two different ids count as a duplicate.
        /// </summary>
        static readonly HashSet<string>[] Gates = { new HashSet<string>(), new HashSet<string>() };
        static readonly HashSet<string>[] Regs = { new HashSet<string>(), new HashSet<string>() };
        /// <summary>
        /// MinValue lets the first Update try to connect straight away.
        /// </summary>
        static DateTime LastTry = DateTime.MinValue;
        public static int BlueState = GateState.Ready;

        public static void SetStartDistanceTh(int th) { StartTh = th; }
        public static void SetEndDistanceTh(int th) { EndTh = th; }

        static TCPRefereeBoxSetting LoadSetting()
        {
            string fn = CSF.Get(CSFolder.DocumentPath) + "CFG\\TCPRefereeBox.xml";
            TCPRefereeBoxSetting s = null;
            if (File.Exists(fn))
                s = (TCPRefereeBoxSetting)BRASAREL.Archive.Load_XMLObj(fn, typeof(TCPRefereeBoxSetting));
            // A missing file, or a load that gives null, falls back to the default host and port.
            return s ?? new TCPRefereeBoxSetting();
        }

        static void Disconnect()
        {
            // Clearing the gate and registration sets makes every has/Is query report false until
            // the server announces them again; BlueState is kept.
            if (_Client != null) _Client.Close();
            _Client = null;
            _Stream = null;
            _Rcv.Clear();
            foreach (HashSet<string> h in Gates) h.Clear();
            foreach (HashSet<string> h in Regs) h.Clear();
        }

        /// <summary>
        /// Called every panel tick: connects (at most every 2 s) and reads what the server sent.
        /// </summary>
        public static void Update()
        {
            if (_Client == null)
            {
                // Connection attempts are at least 2 s apart, so an absent server costs at most
                // one 500 ms wait per 2 s.
                if ((DateTime.Now - LastTry).TotalSeconds < 2) return;
                LastTry = DateTime.Now;
                TCPRefereeBoxSetting s = LoadSetting();
                TcpClient c = new TcpClient();
                try
                {
                    // On timeout or exception the new client is closed and _Client stays null, so
                    // the next attempt waits for the 2 s throttle.
                    if (!c.ConnectAsync(s.Host, s.Port).Wait(500)) { c.Close(); return; }
                }
                catch (Exception) { c.Close(); return; }
                _Client = c;
                _Stream = c.GetStream();
            }
            try
            {
                byte[] buf = new byte[1024];
                // Only bytes already available are read, so a tick never blocks waiting for the
                // server.
                while (_Stream.DataAvailable)
                {
                    int n = _Stream.Read(buf, 0, buf.Length);
                    if (n <= 0) { Disconnect(); return; }
                    _Rcv.Append(Encoding.ASCII.GetString(buf, 0, n));
                }
                // A socket that polls as readable but has no bytes available means the server
                // closed the connection.
                if (_Client.Client.Poll(0, SelectMode.SelectRead) && _Client.Client.Available == 0) { Disconnect(); return; }
            }
            catch (Exception) { Disconnect(); return; }
            string all = _Rcv.ToString();
            int end;
            // Only complete lines are handled; with "GATE START A\nDIST" in the buffer the first
            // line is handled and "DIST" waits for the rest of its line.
            while ((end = all.IndexOf('\n')) >= 0)
            {
                HandleLine(all.Substring(0, end).Trim());
                all = all.Substring(end + 1);
            }
            _Rcv.Clear().Append(all);
        }

        static void HandleLine(string line)
        {
            string[] w = line.Split(' ');
            // Lines that do not have exactly three words, or whose second word is neither START
            // nor END, are ignored.
            if (w.Length != 3) return;
            int g = w[1] == "START" ? 0 : w[1] == "END" ? 1 : -1;
            if (g < 0) return;
            if (w[0] == "GATE") Gates[g].Add(w[2]);
            else if (w[0] == "REG") Regs[g].Add(w[2]);
            else if (w[0] == "DIST")
            {
                int mm;
                if (!int.TryParse(w[2], out mm)) return;
                // The start gate only acts in Ready and the end gate only in Started, so an
                // end-gate reading before the start gate does nothing.
                if (g == 0 && BlueState == GateState.Ready && mm < StartTh) BlueState = GateState.Started;
                if (g == 1 && BlueState == GateState.Started && mm < EndTh) BlueState = GateState.Finished;
            }
        }

        public static bool hasServer() { return _Client != null; }
        public static bool hasStartGate() { return Gates[0].Count > 0; }
        public static bool hasEndGate() { return Gates[1].Count > 0; }
        public static bool IsStartRegged() { return Regs[0].Count > 0; }
        public static bool IsEndRegged() { return Regs[1].Count > 0; }
        public static bool IsStartDuplicate() { return Gates[0].Count > 1; }
        public static bool IsEndDuplicate() { return Gates[1].Count > 1; }

        /// <summary>
        /// Arms the gates for a new race.
        /// </summary>
        public static void SetReady()
        {
            BlueState = GateState.Ready;
            // The state is reset even with no server; if the write fails, the connection is
            // dropped.
            if (_Stream == null) return;
            byte[] b = Encoding.ASCII.GetBytes("READY\n");
            try { _Stream.Write(b, 0, b.Length); }
            catch (Exception) { Disconnect(); }
        }
    }

    /// <summary>
    /// Wired referee gates on a serial port (frames "&lt;!RBWIRE" + command + "!&gt;"): 'g' + S|E
    /// registers a gate, 'd' + S|E + distance in mm reports a reading; 'Q' asks for the gates, 'R' resets.
    /// A gate not heard for 2 s counts as unregistered.
    /// </summary>
    public static class WireRefereeBox
    {
        public const string BoxID = "RBWIRE";
        static int StartTh = 150, EndTh = 150;
        static ComPara _port;
        static bool _bConnected = false;
        /// <summary>
        /// Time a frame naming S or E last arrived, of any kind; MinValue means never seen.
        /// </summary>
        static readonly DateTime[] GateSeen = { DateTime.MinValue, DateTime.MinValue };
        static DateTime LastQuery = DateTime.MinValue;
        public static int BlueState = GateState.Ready;

        public static void SetStartDistanceTh(int th) { StartTh = th; }
        public static void SetEndDistanceTh(int th) { EndTh = th; }

        public static bool Connect(ComPara port)
        {
            _port = port;
            _bConnected = CsDevManager.Open(_port, BoxID, new ParsePacket(ParseBox));
            return _bConnected;
        }

        static void ParseBox(char[] p)
        {
            if (p.Length < 2) return;
            int g = p[1] == 'S' ? 0 : p[1] == 'E' ? 1 : -1;
            if (g < 0) return;
            GateSeen[g] = DateTime.Now;
            int mm;
            // The distance is the text after the first two characters, so "dE120" reads 120 mm at
            // the end gate, and with EndTh 150 and state Started the state becomes Finished.
            if (p[0] == 'd' && int.TryParse(new string(p, 2, p.Length - 2), out mm))
            {
                if (g == 0 && BlueState == GateState.Ready && mm < StartTh) BlueState = GateState.Started;
                if (g == 1 && BlueState == GateState.Started && mm < EndTh) BlueState = GateState.Finished;
            }
        }

        static void Send(char cmd)
        {
            if (_bConnected)
                CsDevManager.Send(_port, ("<!" + BoxID + cmd + "!>").ToCharArray());
        }

        public static void UpdateConectionStatus()
        {
            // The gates are queried at most every 500 ms; their replies refresh GateSeen through
            // ParseBox.
            if ((DateTime.Now - LastQuery).TotalMilliseconds < 500) return;
            LastQuery = DateTime.Now;
            Send('Q');
        }

        /// <summary>
        /// Registration lasts 2 s after the last frame from that gate, so it drops out if queries
        /// go unanswered.
        /// </summary>
        public static bool IsStartGateRegged() { return (DateTime.Now - GateSeen[0]).TotalSeconds < 2; }
        public static bool IsEndGateRegged() { return (DateTime.Now - GateSeen[1]).TotalSeconds < 2; }

        public static void Reset()
        {
            // The local state is reset even when the port is closed and the reset command is not
            // sent.
            BlueState = GateState.Ready;
            Send('R');
        }
    }
}

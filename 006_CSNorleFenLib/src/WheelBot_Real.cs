using System;
using CS.Device;
using CS.Base.RobotDesign;

namespace CS.NorleFen.Lib
{
    /// <summary>
    /// The real NorleFen robot on a serial port. Frames out: "&lt;!" + 6-character ID + command +
    /// data + "!&gt;" (V speeds, L LED, P game state, S sensor request); frames in: 'p' (state,
    /// robot time) and 's' (sensor values in GetData order).
    /// </summary>
    public class WheelBot_Real
    {
        public string nickname;
        string _MyID = "000000";
        ComPara _portPara;
        bool _bConnected = false;
        bool _bCommunicating = false;
        PlayState play_state = PlayState.Stop;
        byte send_px_id = 48;
        int iReSendCount = 0;
        int NoPacketCount = 0;
        DateTime preTime = DateTime.Now;

        // USF, USL, IR_L1, IR_L2, IR_L3, IR_M0, IR_R1, IR_R2, IR_R3, CR, CG, CB, Compass, TiltX
        public const int SensorNum = 14;
        readonly int[] mSensors = new int[SensorNum];
        int mWheelL, mWheelR, mLED, mTime, mState;

        public WheelBot_Real(string nick, ComPara port, string id)
        {
            nickname = nick;
            _portPara = port;
            _MyID = id;
        }

        public string MyID { get { return _MyID; } }

        public override string ToString()
        {
            return nickname;
        }

        /// <summary>
        /// 0: not connected, 1: port open, 2: the robot answers.
        /// </summary>
        public int ConnectedState
        {
            get
            {
                if (!_bConnected) return 0;
                return _bCommunicating ? 2 : 1;
            }
        }

        public bool Connect(ComPara port, string ID)
        {
            if (ID == null || ID.Length < 6)
                return false;
            _portPara = port;
            _MyID = ID;
            _bConnected = CsDevManager.Open(_portPara, _MyID, new ParsePacket(MyParsePacket));
            return _bConnected;
        }

        public int Close()
        {
            if (!_bConnected)
                return -1;
            _bConnected = false;
            _bCommunicating = false;
            return CsDevManager.Close(_portPara, _MyID);
        }

        /// <summary>
        /// The port number (COM3 gives 3, as CsDevManager.DetectUnplug reports it), -1 when closed.
        /// </summary>
        public int GetCOMID()
        {
            if (!_bConnected || _portPara.PortName == null)
                return -1;
            string name = _portPara.PortName;
            int i = name.Length;
            while (i > 0 && char.IsDigit(name[i - 1]))
                i--;
            int n = 0;
            if (i < name.Length)
                int.TryParse(name.Substring(i), out n);
            return n > 0 ? n : 1;
        }

        char[] Frame(char cmd, params int[] data)
        {
            char[] ch = new char[11 + data.Length];
            ch[0] = '<';
            ch[1] = '!';
            for (int i = 0; i < 6; i++)
                ch[2 + i] = _MyID[i];
            ch[8] = cmd;
            for (int i = 0; i < data.Length; i++)
                ch[9 + i] = (char)data[i];
            ch[9 + data.Length] = '!';
            ch[10 + data.Length] = '>';
            return ch;
        }

        /// <summary>
        /// Speeds go as two characters from 53 by tens and units (as the Rescue robots take them).
        /// </summary>
        public void SetSpeed(int left, int right)
        {
            mWheelL = left;
            mWheelR = right;
            if (!_bConnected) return;
            CsDevManager.Send(_portPara, Frame('V', 53 + left / 10, 53 + left % 10, 53 + right / 10, 53 + right % 10));
        }

        public void SetLED(int state)
        {
            mLED = state;
            if (!_bConnected) return;
            CsDevManager.Send(_portPara, Frame('L', 49, 48 + state));
        }

        /// <summary>
        /// A new state is repeated by Update for about one second (packet id 48..122).
        /// </summary>
        void SetAIGameState(bool bNew)
        {
            if (bNew)
            {
                iReSendCount = 12;
                send_px_id++;
                if (send_px_id > 122) send_px_id = 48;
            }
            iReSendCount--;
            if (iReSendCount <= 0 || !_bConnected) return;
            CsDevManager.Send(_portPara, Frame('P', send_px_id, 48, 48, 48 + (int)play_state));
        }

        public void Start()
        {
            play_state = PlayState.Pause;
            SetAIGameState(true);
        }

        public void Stop()
        {
            play_state = PlayState.Stop;
            SetSpeed(0, 0);
            SetAIGameState(true);
        }

        public void Play()
        {
            play_state = PlayState.Playing;
            SetAIGameState(true);
        }

        /// <summary>
        /// Called every panel tick: every 100 ms the state is repeated and the sensors asked for;
        /// after 6 silent rounds the robot counts as not answering.
        /// </summary>
        public void Update()
        {
            if (!_bConnected) return;
            if ((DateTime.Now - preTime).TotalMilliseconds > 100)
            {
                NoPacketCount++;
                SetAIGameState(false);
                CsDevManager.Send(_portPara, Frame('S'));
                preTime = DateTime.Now;
            }
            if (NoPacketCount > 6) _bCommunicating = false;
        }

        /// <summary>
        /// Two characters from 48 carry one base-64 number (0..4095).
        /// </summary>
        static int GenNumber(char high, char low)
        {
            return (high - 48) * 64 + (low - 48);
        }

        public void MyParsePacket(char[] packet)
        {
            _bCommunicating = true;
            NoPacketCount = 0;
            if (packet.Length < 1) return;
            if (packet[0] == 'p' && packet.Length >= 6)
            {
                int ps = packet[2] - 48;
                if (ps >= 0 && ps <= 3) play_state = (PlayState)ps;
                mState = GenNumber(packet[3], packet[4]);
                if (packet.Length >= 7)
                    mTime = GenNumber(packet[5], packet[6]) * 100;
            }
            else if (packet[0] == 's' && packet.Length == 1 + 2 * SensorNum)
            {
                for (int i = 0; i < SensorNum; i++)
                    mSensors[i] = GenNumber(packet[1 + 2 * i], packet[2 + 2 * i]);
            }
        }

        public PlayState GetPlayState()
        {
            return play_state;
        }

        /// <summary>
        /// Same order as the virtual robot's GetData; wheels and LED are the commanded values.
        /// </summary>
        public void GetData(ref int USF, ref int USL, ref int IR_L1, ref int IR_L2, ref int IR_L3, ref int IR_M0,
            ref int IR_R1, ref int IR_R2, ref int IR_R3, ref int IR_CR, ref int IR_CG, ref int IR_CB,
            ref int Compass, ref int TiltX, ref int Wheel_L, ref int Wheel_R, ref int LED, ref int Time, ref int inState)
        {
            int i = 0;
            USF = mSensors[i++]; USL = mSensors[i++];
            IR_L1 = mSensors[i++]; IR_L2 = mSensors[i++]; IR_L3 = mSensors[i++]; IR_M0 = mSensors[i++];
            IR_R1 = mSensors[i++]; IR_R2 = mSensors[i++]; IR_R3 = mSensors[i++];
            IR_CR = mSensors[i++]; IR_CG = mSensors[i++]; IR_CB = mSensors[i++];
            Compass = mSensors[i++]; TiltX = mSensors[i++];
            Wheel_L = mWheelL; Wheel_R = mWheelR; LED = mLED;
            Time = mTime; inState = mState;
        }
    }
}

/*
 * Represents a physical wheeled robot reached over a serial link through CsDevManager. The
 * constructor walks an RE_Interface's components to fill 62-slot tables indexed by component enum
 * value, count actuators and sensors, and derive wheel channel numbers. Each outgoing frame is a
 * character array: '<!', the first six characters of MyID, a command letter, its payload, then
 * '!>'. The letters are V for wheel speeds, L for an LED, P for game state and S to request
 * sensors. Connect registers MyParsePacket, which reads p packets for mode, play state and
 * teleport, and s packets for sensor slots that GetData packs. The play-control methods send a new
 * P frame, and ReSendCmd repeats it and tracks whether packets still arrive.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CS.Base;
using CS.Base.Doc;
using CS.Device;
using CS.Math3D;
using CS.Base.RobotDesign;

namespace CS.Rescue.Lib
{
    /// <summary>
    /// 真实的机器人实体
    /// </summary>
    public class WheelBot_Real : BRASAREL_Entity
    {
        private string _nickname; // 名称
        /// <summary>
        /// 机器人昵称
        /// </summary>
        [ReadOnly(true)]
        public string nickname
        {
            get
            {
                return _nickname;
            }
            set
            {
                _nickname = value;                
            }
        }

        public override string ToString()
        {
            // Falls back to the base entity's text while no nickname is set.
            if (_nickname != null) return _nickname;
            return base.ToString();
        }

        /// <summary>
        /// -1 until NewAction stores an action ID.
        /// </summary>
        private int _MyActionID = -1;
        public int MyActionID
        {
            get
            {
                return _MyActionID;
            }
        }

        public void NewAction(int ActionID)
        {
            _MyActionID = ActionID;
        }
        private string _MyID; // 机器人机身号
        /// <summary>
        /// 机器人机身号
        /// </summary>
        [ReadOnly(true)]
        public string MyID
        {
            get
            {
                   return _MyID;
            }
            set
            {
                _MyID = value;
            }
        }
        private ComPara _portPara;
        /// <summary>
        /// 机器人定义的串口参数
        /// </summary>
        [ReadOnly(true)]
        public ComPara portPara
        {
            get
            {
                return _portPara;
            }
            set
            {
                _portPara = value;
            }
        }

        private int _GameID;
        /// <summary>
        /// 比赛局次号
        /// </summary>
        [ReadOnly(true)]
        public int GameID
        {
            set { _GameID = value; }
            get { return _GameID; }
        }

        private int _AI_Mode = 1; // 操作模式
        [ReadOnly(true)]
        public int AI_Mode
        {
            get { return _AI_Mode; }
            set { _AI_Mode = value; }
        }
        private bool _bLogoMotor;
        /// <summary>
        /// 机器人上有Logo灯
        /// </summary>
        [ReadOnly(false)]
        public bool bLogoMotor
        {
            get
            {
                return _bLogoMotor;
            }
            set
            {
                _bLogoMotor = value;
            }
        }
        
        private Guid _IntefaceID;
        /// <summary>
        /// ID
        /// </summary>
        public Guid IntefaceID
        {
            get { return _IntefaceID; }
            set { _IntefaceID = value;}
        }

        /// <summary>
        /// Component description passed to the constructor; stays null when the parameterless
        /// constructor is used.
        /// </summary>
        RE_Interface _re_interface;
        public RE_Interface Get_RE_Interface()
        {
            return _re_interface;
        }
        /// <summary>
        /// Slots are indexed by a component's enum value, so the constructor fills them directly;
        /// slots with no component stay 0.
        /// </summary>
        private int[] _CompMax = new int[62];
        /// <summary>
        /// 机器人定义的传感器最大值
        /// </summary>
        [Browsable(false)]
        public int[] CompMax
        {
            get
            {
                return _CompMax;
            }
            set
            {
                _CompMax=value;
            }
        }

        private int[] _CompMin = new int[62];
        /// <summary>
        /// 机器人定义的传感器最小值
        /// </summary>
        [Browsable(false)]
        public int[] CompMin
        {
            get
            {
              return   _CompMin;
            }
            set
            {
                _CompMin = value;
            }
        }

        private string[] _CompName=new string[62]; // 机器人定义的传感器名称
        /// <summary>
        /// 机器人定义的传感器名称
        /// </summary>
        [Browsable(false)]
        public string[] CompName
        {
            set
            {
                this._CompName = value;
            }
            get
            {
                return this._CompName;
            }
        }

        private string[] _CompPicturName = new string[62];
        [Browsable(false)]
        public string[] CompPicturName
        {
            set
            {
                this._CompPicturName = value;
            }
            get
            {
                return this._CompPicturName;
            }
        }

        /// <summary>
        /// Marks which slots the interface actually has; GetData and the s packet parser walk slots
        /// in ascending order and use these flags to map packed values to slots.
        /// </summary>
        private bool[] _bComponent = new bool[62]; // 是否有此特性

        [Browsable(false)]
        public bool[] bComponent
        {
            set
            {
                this._bComponent = value;
            }
            get
            {
                return this._bComponent;
            }
        }

        /// <summary>
        /// Count of components whose enum value lies strictly between MAX_INSIDE and MAX; it sizes
        /// GetData's output and the expected s packet.
        /// </summary>
        private int _SensorPara_Num;
        [Browsable(false)]
        public int SensorPara_Num
        {
            set
            {
                this._SensorPara_Num=value;
            }
            get
            {
                return this._SensorPara_Num;
            }
        }

        /// <summary>
        /// Count of components strictly between MAX_INDEPENDENT and MAX_INSIDE.
        /// </summary>
        private int _ActuatorPara_Num;
        [Browsable(false)]
        public int ActuatorPara_Num
        {
            set
            {
                this._ActuatorPara_Num = value;
            }
            get
            {
               return this._ActuatorPara_Num;
            }            
        }

        /// <summary>
        /// Channel index of the main wheel, derived from its pins in the constructor; WheelID_2 to
        /// WheelID_4 do the same for AuxWheel, ClipWheel and Wheel4.
        /// </summary>
        private int _WheelID_1;
        [Browsable(false)]
        public int WheelID_1
        {
            get
            {
               return this._WheelID_1;
            }
            set
            {
                this._WheelID_1=value;
            }
        }

        private int _WheelID_2;
        [Browsable(false)]
        public int WheelID_2
        {
            get
            {
                return this._WheelID_2;
            }
            set
            {
                this._WheelID_2 = value;
            }
        }

        private int _WheelID_3;
        [Browsable(false)]
        public int WheelID_3
        {
            get
            {
                return this._WheelID_3;
            }
            set
            {
                this._WheelID_3 = value;
            }
        }

        private int _WheelID_4;
        [Browsable(false)]
        public int WheelID_4
        {
            get
            {
                return this._WheelID_4;
            }
            set
            {
                this._WheelID_4 = value;
            }
        }
        /// <summary>
        /// Sequence characters of P traffic: recv_pk_id is the last one seen in a p packet,
        /// send_px_id the one stamped on outgoing P frames, cycling from 48 to 122.
        /// </summary>
        public byte recv_pk_id = 48;
        public byte send_px_id = 48;
        /// <summary>
        /// Frames left in the current P resend budget; SetAIGameState sets it to 12 for each new
        /// state.
        /// </summary>
        private int iReSendCount =0; // 发送比赛状态重复次数
        private bool _bConnected; // 是否已经连接成功
        private bool _bCommunicating; //是否是正在通信中

        #region 机器人的通信接口
        //===================机器人的通信接口==========================
        private int[] mSensorValues = new int[62];
        /// <summary>
        /// 获取机器人上的数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool GetData(out int[] data)
        {
            // Copies each present slot from Distance up to MAX into data in ascending order. It
            // returns false once a present slot would exceed _SensorPara_Num entries, leaving data
            // partly filled. Unlike the s parser it does not skip Unknown.
            int pos;
            pos = -1;
            data = new int[_SensorPara_Num];
            for(int i =(int)COMPONENT_ENUM.Distance;i<(int)COMPONENT_ENUM.MAX;i++)
            {
                if (bComponent[i])
                {
                    pos++;
                    if( pos >= _SensorPara_Num)
                    {
                        return false;
                    }
                    else
                    {
                        data[pos] = mSensorValues[i];
                    }
                }
            }
            return true;
        }

        public int AI_Teleport; // <0为未大于等于0有值
        public int AI_LED;
        public int AI_LSpeed;
        public int AI_RSpeed;
        public int AI_MyState;
        public int AI_TeammateInfo;
        /// <summary>
        /// Counters raised by MyParsePacket: the received count rises for new p sequence characters
        /// and state changes, the sent count for changes in the echoed feedback ID.
        /// </summary>
        public int AI_SendPactet_Num;
        public int AI_RecvPactet_Num;
        /// <summary>
        /// Set to true by MyParsePacket when a p packet carries a different AI_MyState.
        /// </summary>
        public bool bIsInfoChanged;
        public byte Feedback_RecvPacketID;
        /// <summary>
        /// Consecutive GetPlayState calls seen in the waiting state.
        /// </summary>
        public int WaitCount;

        public WheelBot_Real()
        {
        }

        /// <summary>
        /// 直接构造真实机器人的包
        /// </summary>
        /// <param name="NickName"></param>
        /// <param name="PortPara"></param>
        /// <param name="ID"></param>
        public WheelBot_Real(string NickName,
                             ComPara PortPara,
                             string ID,
                             RE_Interface re_interface)
        {
            // re_interface must be non-null, since its component list is walked below; a repeated
            // component is counted again and overwrites the earlier one's slot values.
            _re_interface = re_interface;
            int i;
            for (i = 0; i < 62; i++)
            {
                _bComponent[i] = false;
            }
            _SensorPara_Num = 0;
            _ActuatorPara_Num = 0;
            foreach (RE_Component cc in re_interface.Components)
            {
                // Components between MAX_INDEPENDENT and MAX_INSIDE count as actuators; a Pin1 of
                // 13 to 16 on any of them sets bLogoMotor.
                if ((int)cc.Component > (int)COMPONENT_ENUM.MAX_INDEPENDENT && (int)cc.Component < (int)COMPONENT_ENUM.MAX_INSIDE)
                {
                    _ActuatorPara_Num++;
                    if ((int)cc.Pin1 >= 13 && (int)cc.Pin1 <= 16) bLogoMotor = true;
                    if (cc.Component ==COMPONENT_ENUM.MainWheel)
                    {
                        // Pin1 13 to 16 maps to channel 0 to 3; Pin1 1 to 7 maps to Pin1 - 1,
                        // halved when Pin2 is 2 to 8, so Pin1 5 with Pin2 6 gives 4 / 2 = 2.
                        if((int)cc.Pin1 >= 13 && (int)cc.Pin1 <= 16)
                        {
                            _WheelID_1=(int)cc.Pin1 -13 ;
                        }
                        if((int)cc.Pin1 >= 1 && (int)cc.Pin1 <= 7)
                        {
                            _WheelID_1=(int)cc.Pin1 - 1 ;
                            if ((int)cc.Pin2 > 1 && (int)cc.Pin2 <=8)
                            {
                                _WheelID_1/=2;
                            }
                        }
                    }
                    if (cc.Component ==COMPONENT_ENUM.AuxWheel)
                    {
                        if((int)cc.Pin1 >= 13 && (int)cc.Pin1 <= 16)
                        {
                            _WheelID_2=(int)cc.Pin1 -13 ;
                        }
                        if((int)cc.Pin1 >= 1 && (int)cc.Pin1 <= 7)
                        {
                            _WheelID_2=(int)cc.Pin1 - 1 ;
                            if ((int)cc.Pin2 > 1 && (int)cc.Pin2 <=8)
                            {
                                _WheelID_2/=2;
                            }
                        }
                    }
                    if (cc.Component ==COMPONENT_ENUM.ClipWheel)
                    {
                        if((int)cc.Pin1 >= 13 && (int)cc.Pin1 <= 16)
                        {
                            _WheelID_3=(int)cc.Pin1 -13 ;
                        }
                        if((int)cc.Pin1 >= 1 && (int)cc.Pin1 <= 7)
                        {
                            _WheelID_3=(int)cc.Pin1 - 1 ;
                            if ((int)cc.Pin2 > 1 && (int)cc.Pin2 <=8)
                            {
                                _WheelID_3/=2;
                            }
                        }
                    }
                    if (cc.Component ==COMPONENT_ENUM.Wheel4)
                    {
                        if((int)cc.Pin1 >= 13 && (int)cc.Pin1 <= 16)
                        {
                            _WheelID_4=(int)cc.Pin1 -13 ;
                        }
                        if((int)cc.Pin1 >= 1 && (int)cc.Pin1 <= 7)
                        {
                            _WheelID_4=(int)cc.Pin1 - 1 ;
                            if ((int)cc.Pin2 > 1 && (int)cc.Pin2 <=8)
                            {
                                _WheelID_4/=2;
                            }
                        }
                    }
                }

                if ((int)cc.Component > (int)COMPONENT_ENUM.MAX_INSIDE && (int)cc.Component < (int)COMPONENT_ENUM.MAX)
                {
                    _SensorPara_Num++;
                }

                // Every component fills its slot whatever its range, so its enum value must be
                // below 62 or these writes throw.
                _bComponent[(int)cc.Component] = true;
                _CompMax[(int)cc.Component] = cc.Max;
                _CompMin[(int)cc.Component] = cc.Min;
                _CompName[(int)cc.Component] = cc.Name1;
                _CompPicturName[(int)cc.Component] = cc.PictureFile;
            }
            this._nickname = NickName;
            this._portPara = PortPara;
            this._MyID = ID;
        }

        private void SendCommand(char[] cmd)
        {
            CsDevManager.Send(_portPara, cmd);
        }

        void SetHead(ref char[] ch)
        {
            // Fills positions 0 to 7 of every outgoing frame; MyID needs at least six characters
            // or the indexing throws IndexOutOfRangeException.
            ch[0] = '<';
            ch[1] = '!';
            ch[2] = MyID[0];
            ch[3] = MyID[1];
            ch[4] = MyID[2];
            ch[5] = MyID[3];
            ch[6] = MyID[4];
            ch[7] = MyID[5];
        }

        public void SetSpeed(int left_speed, int right_speed)
        {
            char cmdV = 'V';
            char[] ch = new char[15];
            SetHead(ref ch);
            ch[8] = cmdV;
            // Each speed becomes a tens and a ones character offset by 53: 30 gives 56 and 53, -10
            // gives 52 and 53, and -15 gives 52 and 48, since C# division and remainder keep the
            // sign.
            ch[9] = (char)(53 + left_speed / 10);
            ch[10] = (char)(53 + left_speed % 10);
            ch[11] = (char)(53 + right_speed / 10);
            ch[12] = (char)(53 + right_speed % 10);
            ch[13] = '!';
            ch[14] = '>';
            CsDevManager.Send(_portPara, ch);
        }

        public void SetLED(int LED, int state)
        {
            char[] ch = new char[13];
            SetHead(ref ch);
            ch[8] = 'L';
            // LED number and state are each sent as one character offset by 48, so 2 and 1 become
            // '2' and '1'.
            ch[9] = (char)(48 + LED);
            ch[10] = (char)(48 + state);
            ch[11] = '!';
            ch[12] = '>';
            CsDevManager.Send(_portPara, ch);
        }

        public void SetAIGameState(bool bNew)
        {
            char[] ch = new char[17];
            SetHead(ref ch);
            // A new state restarts the budget at 12 and advances the sequence character, wrapping
            // from 122 back to 48; repeats of the same state keep the same sequence character.
            if (bNew == true)
            {
                iReSendCount = 12;
                send_px_id++;
                if (send_px_id > 122) send_px_id = 48;
            }
            // The decrement comes before the send, so a new state goes out 11 times: once here and
            // then on each later resend until the budget reaches 0.
            iReSendCount--;
            if (iReSendCount <= 0) return; 
            ch[8] = 'P';
            ch[9] = (char)send_px_id;
            // Mode, GameID and play_state are each sent as one character offset by 48.
            ch[10] = (char)(48 + AI_Mode);
            ch[11] = (char)(GameID + 48);
            ch[12] = (char)((int)play_state + 48);
            ch[13] = '!';
            ch[14] = '>';
            CsDevManager.Send(_portPara, ch);            
        }

        public void UpdateSensors()
        {           
            // Only requests sensor data; the reply is decoded by the s branch of MyParsePacket
            // when it arrives.
            char[] ch = new char[11];
            SetHead(ref ch);            
            ch[8] = 'S';
            ch[9] = '!';
            ch[10] = '>';
            CsDevManager.Send(_portPara, ch);
        }

        /// <summary>
        /// 是否已经连接成功
        /// </summary>
        public bool bConnected
        {
            get
            {
                return _bConnected;
            }
        }

        /// <summary>
        /// 是否是正在通信中
        /// </summary>
        public bool bCommunicating
        {
            get
            {
                return _bCommunicating;
            }

        }

        /// <summary>
        /// 连接机器人
        /// </summary>
        public bool Connect()
        {
            bool flag;
            // Registers MyParsePacket as the receive callback for this port and ID; _bConnected
            // mirrors the result.
            flag = CsDevManager.Open(this._portPara, this._MyID, new ParsePacket(MyParsePacket));
            if (flag == true)
            {
                _bConnected = true;
                return flag;
            }
            else
            {
                _bConnected = false;
                return flag;
            }
        }
        /// <summary>
        /// 以指定的端口和机器人标识号连接机器人
        /// </summary>
        public bool Connect(ComPara port, string ID)
        {
           // The new port and ID are kept even when opening fails.
           _portPara = port;            
           _MyID = ID;
           bool flag;
           flag = CsDevManager.Open(this._portPara, this._MyID, new ParsePacket(MyParsePacket));
           if (flag == true)
           {
               _bConnected=true;
               return flag;
           }
           else
           {
               _bConnected = false;
               return flag;
           }
        }

        /// <summary>
        /// 关闭通信端口
        /// </summary>
        /// <returns></returns>
        public int Close()
        {
            // Flags are cleared before the port is closed, whatever CsDevManager.Close returns.
            _bConnected = false;
            _bCommunicating = false;
            return CsDevManager.Close(this._portPara, this._MyID);
        }

        /// <summary>
        /// 获得机器人连接信息
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="Port"></param>
        public void GetPortInfo(out string ID, out ComPara Port)
        {
            ID = MyID;
            Port = portPara;
        }

        /// <summary>
        /// 获得机器人的ID
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return MyID;
        }
        /// <summary>
        /// 是否还在比赛中
        /// </summary>
        /// <returns></returns>
        public PlayState GetPlayState(ref int wait_count)
        {
            // WaitCount rises by one per call while the state is Wating and drops to 0 on any
            // other state, then is copied out.
            if (play_state == PlayState.Wating) WaitCount++;
            else WaitCount = 0;
            wait_count = WaitCount;
            return play_state;
        }
        public int  GetTeleport()
        {
            return AI_Teleport;
        }
        #endregion

        int BotTime;
        private int GenNumber(char high, char low)
        {
            // Decodes two characters as base-64 digits offset by 48: '1' and '2' give 1 * 64 + 2 =
            // 66, and SetNumber splits 66 back into the same pair.
            return ((high - 48) * 64 + (low - 48));
        }
        private void SetNumber(int val, ref char high, ref char low)
        {
            high = (char)((val / 64) + 48);
            low = (char)((val % 64)+48);
        }
        /// <summary>
        /// 解析通信包 委托函数
        /// </summary>
        /// <param name="packet"></param>
        public void MyParsePacket(char[] packet)
        {
            // Any incoming packet counts as traffic: resetting NoPacketCount here keeps ReSendCmd
            // from marking the link silent.
            this._bCommunicating = true;
            NoPacketCount = 0;
            switch (packet[0])
            {
                case 'p':
                    try
                    {
                        // A p packet needs indexes 0 to 8: [1] sequence, [2] mode, [4] play state,
                        // [5] and [6] a base-64 state, [7] teleport digit, [8] feedback ID,
                        // optionally [9] and [10] the robot time.
                        if (packet.Length < 9) return;
                        // Mode and play state are applied only when the sequence character differs
                        // from the last one, so repeated frames do not reapply them; out-of-range
                        // digits are ignored.
                        if (recv_pk_id != (byte)packet[1])
                        {
                            int Data;
                            Data = packet[2] - 48;
                            if (Data >=0 && Data <=2 ) _AI_Mode=Data;
                            Data = packet[4] - 48;
                            if (Data >=0 && Data <=3 ) play_state=(PlayState)Data;                            
                            recv_pk_id=(byte)packet[1];
                            AI_RecvPactet_Num++;
                        }
                        if (AI_MyState != GenNumber(packet[5], packet[6]))
                        {
                            AI_RecvPactet_Num++;
                            bIsInfoChanged = true;
                        }
                        AI_MyState = GenNumber(packet[5],packet[6]);
                        AI_Teleport = packet[7] - 48;
                        if (Feedback_RecvPacketID != (byte)packet[8]) AI_SendPactet_Num++;
                        // The robot time is stored scaled by 100 in the Unknown slot, which the s
                        // parser skips, so the value survives sensor updates.
                        if (packet.Length > 10)
                        {
                            BotTime = GenNumber(packet[9], packet[10]);
                            mSensorValues[(int)COMPONENT_ENUM.Unknown]=BotTime*100;
                        }
                        Feedback_RecvPacketID = (byte)packet[8];
                    }
                    catch
                    {
                        // Any exception while reading a p packet is reported with a message box
                        // and the rest of that packet is dropped.
                        MessageBox.Show("Command P");
                    }
                    break;
                case 's':
                    try
                    {
                        int i;
                        int nCount;
                        // The count character must equal _SensorPara_Num - 1 and the packet must
                        // be exactly 2 * _SensorPara_Num long: with 4 sensors, length 8, count 3,
                        // values in pairs (2,3), (4,5), (6,7).
                        nCount = packet[1] - 48;
                        if (nCount != (_SensorPara_Num - 1)) return;
                        if (packet.Length != (2 * _SensorPara_Num)) return;
                        int[] mValue = new int[_SensorPara_Num];
                        int Sum = 0;
                        int pos;
                        // Only nCount values are read, so the last entry of mValue stays 0.
                        for (i = 0; i < nCount; i++)
                        {
                            mValue[i] = GenNumber(packet[2 * (i + 1)], packet[2 * (i + 1) + 1]);
                            Sum += mValue[i];
                        }
                        
                        pos = -1;
                        // Values go to present slots in ascending order, skipping Unknown; an
                        // exception, such as more present slots than entries in mValue, is
                        // swallowed after the earlier slots were written.
                        for (i = (int)COMPONENT_ENUM.Distance; i < (int)COMPONENT_ENUM.MAX; i++)
                        {
                            if (i == (int)COMPONENT_ENUM.Unknown) continue;
                            if (bComponent[i])
                            {
                                pos++;
                                mSensorValues[i] = mValue[pos];
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;
            }
        }

        #region 比赛规则中添加的测试和控制函数
        /// <summary>
        /// Starts at the enum's default value; set by the control methods below and by p packets.
        /// </summary>
        private PlayState play_state;

        public void Stop()
        {
            this.AI_Teleport = 0;
            play_state = PlayState.Stop;
            SetAIGameState(true);           
        }
        public void Pause()
        {           
            play_state = PlayState.Pause;
            SetAIGameState(true);            
        }
        public void Start()
        {
            // Start differs from Pause only in also clearing AI_Teleport; Play is what sets
            // Playing.
            this.AI_Teleport = 0;
            play_state = PlayState.Pause;
            SetAIGameState(true);            
        }
        public void Play()
        {
            play_state = PlayState.Playing;
            SetAIGameState(true);           
        }

        /// <summary>
        /// Resend intervals since the last incoming packet.
        /// </summary>
        int NoPacketCount;
        DateTime preTime = DateTime.Now;
        /// <summary>
        /// 发送比赛状态
        /// </summary>
        public void ReSendCmd()
        {
            if (this.bConnected == false) return;
           
            // At most one resend per 100 ms however often this is called; each one uses up the
            // budget set by SetAIGameState.
            if ((DateTime.Now - this.preTime).TotalMilliseconds > 100)
            {
                NoPacketCount++;
                SetAIGameState(false);
                preTime = DateTime.Now;
            }            
            // More than 6 silent intervals, roughly 0.7 s without a packet, marks the link as not
            // communicating until MyParsePacket sees traffic again.
            if (NoPacketCount > 6) this._bCommunicating = false;
        }
        #endregion
    }
}

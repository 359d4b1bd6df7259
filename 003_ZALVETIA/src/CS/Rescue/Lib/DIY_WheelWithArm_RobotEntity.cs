using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Base.RobotDesign;
using CS.Math3D;
using MMF_AI_Server;

namespace CS.Rescue.Lib
{
    /// <summary>
    /// The Rescue virtual robot: the control-side proxy of a simulator robot (entity 6000 blue,
    /// 6010 red). Wheel speeds and LED go out as the actuator command, the simulator's robot state
    /// comes back as the sensor message, camera frames as JPEG; the team's AI is reached through
    /// the AI loader (AI console link).
    /// </summary>
    public class DIY_WheelWithArm_RobotEntity : BRASAREL_Entity
    {
        public struct BotPara
        {
            public bool bShowFrontCam;
            public RectangleF CamPara;
        }

        public struct Sensors
        {
            public int Ticks;
            public int[] IR;
            public int CSL_R, CSL_G, CSL_B;
            public int CSR_R, CSR_G, CSR_B;
            public int US_Front, US_Left, US_Right;
            public int FB_LSpeed, FB_RSpeed, FB_LED;
            public float U3D_SimuTime;
            public float U3D_RealTime;
            public Vector3 CS1_Pos, CS2_Pos;
        }

        /// <summary>
        /// Robot centre and both colour-sensor points at one sensor message.
        /// </summary>
        public struct RulePos
        {
            public Vector3 Pos;
            public Vector3 Left_CS_Pos;
            public Vector3 Right_CS_Pos;
        }

        /// <summary>
        /// Ring of the last 16 poses; posIdx counts the poses recorded (the latest is at
        /// poses[posIdx % 16]) and is -1 before the first.
        /// </summary>
        public class RulePoses
        {
            public int posIdx = -1;
            public RulePos[] poses = new RulePos[16];

            public void Add(RulePos p)
            {
                posIdx++;
                poses[posIdx % 16] = p;
            }
        }

        public string BAI_Name = "";
        public string AI_File { get; set; }
        public string MotionBMPDataFile = "";
        public string BMPDataFile = "";
        public int Team;
        public int AI_TeamID;
        public bool bLoadAIRes = false;
        public bool bShowFrontCam = false;
        public bool bSaveBMPData = false;
        public Bitmap FrontCamBMP;
        public ImageProcess ImageProc;
        public RulePoses curRulePoses = new RulePoses();

        Sensors mMySensors;
        public Sensors MySensors { get { return mMySensors; } }

        readonly RE_Interface _RE_Interface;
        readonly bool _bHasVision;
        AILoader _AILoader = null;
        BotPara _MyBotPara;
        string LastAI_TeamName = "";
        int _LSpeed, _RSpeed, _LED;
        int _MyGameID = 0;
        int _MyState = 0;
        int _AIPoseMode = 0;
        Vector3 _FieldOffset;
        bool _bUpdateOppoSMS = false;
        int _StopTimeType = 0;
        float _TimeBase = 0;
        int _SuperX, _SuperY, _SuperNum;
        int _ObjX, _ObjZ, _ObjPresent, _ObjTime;
        FileStream _MotionBMPStream;

        public DIY_WheelWithArm_RobotEntity(int id, Vector3 pos, RE_Interface rdi, bool bHasVision)
        {
            _RE_Interface = rdi;
            mMySensors.IR = new int[7];
            SetPose(pos, new Vector3(0, 0, 0));
            _bHasVision = bHasVision;
            // Every virtual robot has colour ranges to edit; only a robot with vision codes its
            // camera frames.
            ImageProc = new ImageProcess();
            ImageProc.LoadColorRanges();
        }

        public RE_Interface Get_RE_Interface()
        {
            return _RE_Interface;
        }

        #region AI
        public void StartAILoader(int robID, string MMF_Name)
        {
            _AILoader = new AILoader(robID, MMF_Name);
        }

        /// <summary>
        /// Asks the AI console to load the file and waits about a second for its answer;
        /// bLoadAIRes tells whether the AI runs.
        /// </summary>
        public async Task LoadAI(string AI_FileName)
        {
            AI_File = AI_FileName;
            bLoadAIRes = false;
            if (_AILoader == null || AI_File == null || !File.Exists(AI_File))
                return;
            try
            {
                _AILoader.LoadAI(AI_File, 1);
                int count = 30;
                while (count-- > 0)
                {
                    await Task.Delay(36);
                    if (_AILoader.isPackRecieved())
                        break;
                }
                bLoadAIRes = _AILoader.GetAILoadRes();
                if (!bLoadAIRes)
                {
                    _AILoader.UnLoadAI();
                    return;
                }
                _AILoader.SetGameID(-1);
                _AILoader.SetGameID(_MyGameID);
                SetTask();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        public void UnLoadAI()
        {
            if (_AILoader != null)
                _AILoader.UnLoadAI();
            bLoadAIRes = false;
            AI_File = null;
        }

        /// <summary>
        /// One AI step: the sensor values go to the AI, and its latest wheel speeds and LED are
        /// applied.
        /// </summary>
        public void ExeAI(int GameID)
        {
            if (_AILoader == null || !bLoadAIRes)
                return;
            SetGameID(GameID);
            _AILoader.SetSensorDataAndAILoop(GetSensorData());
            UpdateMyState();
            int[] cmd = new int[3];
            if (_AILoader.GetActuatorCommand(cmd))
            {
                _LSpeed = cmd[0];
                _RSpeed = cmd[1];
                _LED = cmd[2];
                SetCommand_U3D(false);
            }
        }

        /// <summary>
        /// The AI's own state, from its debug text ("...;MyState=n;...").
        /// </summary>
        void UpdateMyState()
        {
            string info = _AILoader.GetDebugInfo();
            if (info == null)
                return;
            foreach (string s in info.Split(';'))
            {
                string[] kv = s.Split('=');
                int v;
                if (kv.Length == 2 && kv[0].Contains("MyState") && int.TryParse(kv[1], out v))
                {
                    _MyState = v;
                    return;
                }
            }
        }

        /// <summary>
        /// Sensor values for the AI: 7 IR, left and right colour (RGB), 3 ultrasonic, compass,
        /// position (cm on the field, or 0 when not given), game time in seconds, super object
        /// (x, y, count), the last object notice (x, z, present, seconds) and, with messages between
        /// the robots on, the other robot's AI state.
        /// </summary>
        int[] GetSensorData()
        {
            int[] d = new int[28];
            int i = 0;
            for (int k = 0; k < 7; k++)
                d[i++] = mMySensors.IR[k];
            d[i++] = mMySensors.CSL_R; d[i++] = mMySensors.CSL_G; d[i++] = mMySensors.CSL_B;
            d[i++] = mMySensors.CSR_R; d[i++] = mMySensors.CSR_G; d[i++] = mMySensors.CSR_B;
            d[i++] = mMySensors.US_Front; d[i++] = mMySensors.US_Left; d[i++] = mMySensors.US_Right;
            d[i++] = ((int)Rotation.Y + 720) % 360;
            // Mode 1 gives the position always, mode 2 except inside a blind area of the current
            // field, mode 0 never.
            bool bPose = _AIPoseMode == 1 || (_AIPoseMode == 2 &&
                !(AllEntities.CurField != null && AllEntities.CurField.IsInBlindArea(Position.X - AllEntities.CurField.Position.X, Position.Z - AllEntities.CurField.Position.Z)));
            d[i++] = bPose ? (int)((_FieldOffset.X - Position.X) * 100) : 0;
            d[i++] = bPose ? (int)((Position.Z - _FieldOffset.Z) * 100) : 0;
            float t = (_StopTimeType == 1 ? mMySensors.U3D_SimuTime : mMySensors.U3D_RealTime) - _TimeBase;
            d[i++] = (int)t;
            d[i++] = _SuperX; d[i++] = _SuperY; d[i++] = _SuperNum;
            d[i++] = _ObjX; d[i++] = _ObjZ; d[i++] = _ObjPresent; d[i++] = _ObjTime;
            DIY_WheelWithArm_RobotEntity mate = this == AllEntities.Virtual_Blue ? AllEntities.Virtual_Red : AllEntities.Virtual_Blue;
            d[i++] = (_bUpdateOppoSMS && mate != null && mate != this) ? mate._MyState : 0;
            return d;
        }

        public string GetTeamName()
        {
            if (_AILoader != null && _AILoader.TeamName != null)
            {
                LastAI_TeamName = _AILoader.TeamName.Replace("'", "");
                return LastAI_TeamName;
            }
            return LastAI_TeamName;
        }

        public string GetDebugInfo()
        {
            return _AILoader == null ? "" : _AILoader.GetDebugInfo();
        }

        public void ReSetGameID()
        {
            SetGameID(0);
        }

        public void SetGameID(int GameID)
        {
            _MyGameID = GameID;
            if (_AILoader != null)
                _AILoader.SetGameID(GameID);
        }

        /// <summary>
        /// Hands the steps of the current challenge task to the AI, and the task string.
        /// </summary>
        public void SetTask()
        {
            if (_AILoader == null || !ICh_Task_Manager.HasTask())
                return;
            if (ICh_Task_Manager.curTask < 0 || ICh_Task_Manager.curTask >= ICh_Task_Manager.MyTaskList.Count)
                return;
            ICh_Task task = ICh_Task_Manager.MyTaskList[ICh_Task_Manager.curTask];
            foreach (ICh_OneStep os in task.TaskSteps)
                _AILoader.AddTaskItem(ICh_Task_Manager.curTask, os.StepID, os.ActionID);
            _AILoader.SetTaskString(task.TaskString_ICT);
        }

        public int GetTeleport()
        {
            return _AILoader == null ? 0 : _AILoader.GetTeleport();
        }

        public void SetSuperObj(int x, int y, int num)
        {
            _SuperX = x;
            _SuperY = y;
            _SuperNum = num;
            if (_AILoader != null)
                _AILoader.SetSuperObj(x, y, num);
        }

        /// <summary>
        /// A gem notice for the AI: field position in cm, present 1/0, seconds left.
        /// </summary>
        public void UpdateObjectInfo(int x, int z, int present, int time)
        {
            _ObjX = x;
            _ObjZ = z;
            _ObjPresent = present;
            _ObjTime = time;
        }

        /// <summary>
        /// Messages between the robots (super team): each AI gets the other robot's AI state.
        /// </summary>
        public void SetUpdateOppoSMS(bool bUpdate)
        {
            _bUpdateOppoSMS = bUpdate;
        }

        /// <summary>
        /// 1: the AI's game time runs on simulation time; otherwise on real time.
        /// </summary>
        public void SetStopTimeType(int type)
        {
            _StopTimeType = type;
        }

        public void SetAIPoseUpdate(int mode)
        {
            _AIPoseMode = mode;
        }

        public void SetFieldOffset(Vector3 off)
        {
            _FieldOffset = off;
        }

        public void ResetTime()
        {
            _TimeBase = _StopTimeType == 1 ? mMySensors.U3D_SimuTime : mMySensors.U3D_RealTime;
        }
        #endregion

        #region Motion
        void SetCommand_U3D(bool bBrake)
        {
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, _LSpeed);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, _RSpeed);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, (short)_LED);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, (short)_LED);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, (int)RscSYS.GetDeafault_AppID() + 1000);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, bBrake);
            MSG_Manager.AddMSG(EntityID, (int)MSGCommand.BRASAREL6000_ROBOT_SetActuator, _SendBuf, n);
        }

        public void SetSpeed(int left, int right, bool bBrake = false)
        {
            _LSpeed = left;
            _RSpeed = right;
            SetCommand_U3D(bBrake);
        }

        /// <summary>
        /// After a penalty or relocation the AI searches afresh: poses from before no longer
        /// count for the challenge steps.
        /// </summary>
        public void StartSearch()
        {
            curRulePoses = new RulePoses();
        }

        public void Stop()
        {
            SetSpeed(0, 0, true);
        }

        public void ResetRobot_ForTeleport()
        {
            Stop();
            curRulePoses = new RulePoses();
            ResetTime();
        }
        #endregion

        #region Camera
        public BotPara GetBotPara()
        {
            _MyBotPara.bShowFrontCam = bShowFrontCam;
            return _MyBotPara;
        }

        /// <summary>
        /// Sends the camera window flag and viewport to the simulator robot (the laser overlay off).
        /// </summary>
        public void SetBotPara(BotPara para)
        {
            _MyBotPara = para;
            bShowFrontCam = para.bShowFrontCam;
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, false);
            for (int i = 0; i < 4; i++)
                MSG_Manager.AddToBuffer(ref n, _SendBuf, 0f);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, para.bShowFrontCam);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, para.CamPara.X);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, para.CamPara.Y);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, para.CamPara.Width);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, para.CamPara.Height);
            MSG_Manager.AddMSG(EntityID, (int)MSGCommand.BRASAREL6000_ROBOT_SetLaserCam, _SendBuf, n);
        }

        public void StartSaveMotionBMPData()
        {
            StopSaveMotionBMPData();
            _MotionBMPStream = new FileStream(MotionBMPDataFile, FileMode.Create, FileAccess.Write);
        }

        public void StopSaveMotionBMPData()
        {
            if (_MotionBMPStream != null)
                _MotionBMPStream.Close();
            _MotionBMPStream = null;
        }

        public bool IsMotionBMPDataStopped()
        {
            return _MotionBMPStream == null;
        }

        /// <summary>
        /// A camera frame: kept as FrontCamBMP, colour-processed when the robot has vision,
        /// written with its length to the motion recording and, when asked, saved to BMPDataFile.
        /// </summary>
        void OnCameraFrame(byte[] jpg)
        {
            Bitmap bmp;
            using (MemoryStream ms = new MemoryStream(jpg))
            using (Image img = Image.FromStream(ms))
                bmp = new Bitmap(img);
            FrontCamBMP = bmp;
            if (_bHasVision && bmp.Width == 320 && bmp.Height == 240)
            {
                int[] pixels = new int[320 * 240];
                System.Drawing.Imaging.BitmapData data = bmp.LockBits(new Rectangle(0, 0, 320, 240),
                    System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                System.Runtime.InteropServices.Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                bmp.UnlockBits(data);
                ImageProc.Process(pixels);
            }
            if (_MotionBMPStream != null)
            {
                _MotionBMPStream.Write(BitConverter.GetBytes(jpg.Length), 0, 4);
                _MotionBMPStream.Write(jpg, 0, jpg.Length);
            }
            if (bSaveBMPData && BMPDataFile.Length > 0)
            {
                bmp.Save(BMPDataFile);
                bSaveBMPData = false;
            }
        }
        #endregion

        /// <summary>
        /// Robot state from the simulator (same layout as it writes): tick, 7 IR flags, left and
        /// right colour bytes, rotation shorts, ultrasonic shorts, wheel speeds, LED shorts,
        /// simulation and real time, both colour-sensor points; camera JPEG frames.
        /// </summary>
        protected override int ReceiveMSG(byte[] msg, ref int msgCmdID)
        {
            int msgLen = base.ReceiveMSG(msg, ref msgCmdID);
            if (msgLen <= 0)
                return msgLen;
            int offset = 12;
            if (msgCmdID == (int)MSGCommand.BRASAREL6000_ROBOT_MSG_SENSOR)
            {
                int ticks = MSG_Manager.ReadInt(msg, ref offset);
                if (ticks == mMySensors.Ticks)
                    return 0;
                mMySensors.Ticks = ticks;
                for (int i = 0; i < 7; i++)
                    mMySensors.IR[i] = msg[offset + i];
                mMySensors.CSL_R = msg[offset + 7];
                mMySensors.CSL_G = msg[offset + 8];
                mMySensors.CSL_B = msg[offset + 9];
                mMySensors.CSR_R = msg[offset + 10];
                mMySensors.CSR_G = msg[offset + 11];
                mMySensors.CSR_B = msg[offset + 12];
                offset += 13 + 6;
                mMySensors.US_Front = BitConverter.ToInt16(msg, offset);
                mMySensors.US_Left = BitConverter.ToInt16(msg, offset + 2);
                mMySensors.US_Right = BitConverter.ToInt16(msg, offset + 4);
                offset += 6;
                mMySensors.FB_LSpeed = BitConverter.ToInt32(msg, offset);
                mMySensors.FB_RSpeed = BitConverter.ToInt32(msg, offset + 4);
                mMySensors.FB_LED = BitConverter.ToInt16(msg, offset + 8);
                offset += 12;
                mMySensors.U3D_SimuTime = MSG_Manager.ReadFloat(msg, ref offset);
                mMySensors.U3D_RealTime = MSG_Manager.ReadFloat(msg, ref offset);
                if (msg.Length >= offset + 24)
                {
                    mMySensors.CS1_Pos = MSG_Manager.ReadVector3D(msg, ref offset);
                    mMySensors.CS2_Pos = MSG_Manager.ReadVector3D(msg, ref offset);
                }
                RulePos rp;
                rp.Pos = Position;
                rp.Left_CS_Pos = mMySensors.CS1_Pos;
                rp.Right_CS_Pos = mMySensors.CS2_Pos;
                curRulePoses.Add(rp);
                return 0;
            }
            if (msgCmdID == (int)MSGCommand.BRASAREL6000_SENSOR_CAM)
            {
                byte[] jpg = new byte[msgLen];
                Array.Copy(msg, offset, jpg, 0, msgLen);
                try
                {
                    OnCameraFrame(jpg);
                }
                catch (ArgumentException)
                {
                    // not a picture: the frame is dropped
                }
                return 0;
            }
            return msgLen;
        }
    }
}

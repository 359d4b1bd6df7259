/*
 * Models one wheeled robot in a simulation and connects the 3D engine's messages to an external AI
 * program. ReceiveMSG decodes sensor, camera and view messages into mMySensors and the shared
 * 62-slot mSensorValues array, then runs Update for each fresh sensor frame. In the virtual field,
 * Update sends the packed sensor array to the AI through _AILoader, reads the AI's state back from
 * its debug text, checks task steps and appends an archive record. The loader reports each AI
 * command through RefereeCheck, which stores the wheel and LED values and detects load/unload from
 * stops combined with LED signals. StartAILoader must run before the members that use _AILoader
 * without a null check. Start, Play, Pause and Stop switch the play state and field state that
 * decide which timers advance.
 */
using System;
using System.Threading.Tasks;

using System.IO;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Runtime.InteropServices;

using CS.Base.Doc;
using CS.Math3D;
using CS.Base;
using CS.Base.RobotDesign;
using MMF_AI_Server;

namespace CS.NorleFen.Lib
{
    [Browsable(false)]
    public partial class BRASAREL_WheelWithArm_RobotEntity : BRASAREL_Entity
    {
        /// <summary>
        /// Trip recording state. While bStartInfoRec is set, UpdateRecInfo adds per-frame ground
        /// distance and degrees turned into travelInfo, with X holding distance and Y holding
        /// degrees.
        /// </summary>
        private bool bStartInfoRec = false;
        private Vector3 startPos = Vector3.zero;
        private Vector3 startRot = Vector3.zero;
        private Vector3 lastPos = Vector3.zero;
        private Vector3 lastRot = Vector3.zero;
        private Vector3 prevPos = Vector3.zero;
        private Vector2 travelInfo = Vector2.zero;
        /// <summary>
        /// Turning recording on zeroes the totals and takes the current pose as both start and
        /// last. Turning it off freezes the values, which GetRecInfo can still read.
        /// </summary>
        public void SetRecInfo(bool val)
        {
            bStartInfoRec = val;
            if (bStartInfoRec)
            {
                travelInfo = Vector2.zero;
                startPos = Position;
                startRot = Rotation;
                lastPos = Position;
                lastRot = Rotation;

            }
        }

            /// <summary>
            /// Packs each pose as ground X, ground Z and heading (Rotation.Y) into a Vector3, for
            /// the start and for the latest recorded frame.
            /// </summary>
            public void GetRecInfo(ref Vector3 start, ref Vector3 end, ref Vector2 travel)
        {
            start = new Vector3(startPos.X,startPos.Z,startRot.Y);
            end = new Vector3(lastPos.X, lastPos.Z, lastRot.Y);
            travel = travelInfo;
        }

        /// <summary>
        /// Runs at the end of every Update, so each engine sensor frame contributes one step.
        /// </summary>
        private void UpdateRecInfo()
        {
            if (bStartInfoRec)
            {
                Vector3 dirv = Rotation - lastRot;
                lastRot = Rotation;

                Vector3 disv = Position - lastPos;
                lastPos = Position;

                // get 0-180 dir
                float deg =  (dirv.Y+720) % 360;
                // Worked case: a heading change of -10 gives (-10 + 720) % 360 = 350, which folds
                // to 360 - 350 = 10. Changes under 0.03 degrees count as 0, which keeps tiny
                // jitter out of the total.
                if (deg > 180)
                    deg = 360 - deg;
                if (deg < 0.03f)
                    deg = 0.0f;

                // Only X and Z are used, so height changes add no distance.
                float dist =(float) Math.Sqrt(disv.X * disv.X + disv.Z * disv.Z);
                travelInfo += new Vector2(dist, deg);

            }
        }



        /// <summary>
        /// When false, RefereeCheck decides whether the robot has stopped from the replay speeds
        /// set by SetReplayActuators. It also uses a lower command-count threshold for the load
        /// event.
        /// </summary>
        private bool bPhysic = true;
        public void SetPhysic(bool val)
        {
            bPhysic = val;
        }
        public bool getPhysic()
        {
            return bPhysic;
        }
        
       
        [Browsable(false)]
        public bool[] bComponent
        {
            get { return _bComponent; }
            set { _bComponent = value; }
        }
       

        public MBotProperty mBotProp
        {
            get { return _mBotProp; }
            set { _mBotProp = value; }
        }

        /// <summary>
        /// Held while a camera message is copied into JPG_Data in ReceiveMSG.
        /// </summary>
        readonly object jpg_lock = new object();

        #region properities properties : Bot parameters 

        private MBotProperty _mBotProp = new MBotProperty();

        public string DebugInfo = "";

        /// <summary>
        /// Passed as the first argument of OnDetect_Load_Unload.
        /// </summary>
        int _Team = (int)TEAM.MyTeam;

       
        /// <summary>
        /// Set by RefereeCheck as the robot stops with a signal LED or moves on. StartSearch sets
        /// it back to Search.
        /// </summary>
        protected SearchState _RobSearchState = SearchState.Search;
        int _TeammateState = 1;
        public int Team
        {
            get
            {
                return _Team;
            }
            set
            {
                _Team = value;
            }
        }
        public SearchState RobSearchState
        {
            get
            {
                return _RobSearchState;
            }
        }

        public void StartSearch()
        {
            _RobSearchState = BRASAREL_WheelWithArm_RobotEntity.SearchState.Search;
        }

        public int TeammateState
        {
            get
            {
                return _TeammateState;
            }
            set
            {
                _TeammateState = value;
            }
        } 
        /// <summary>
        /// OutField, VirtualField or RealField. This decides which timers Update advances and
        /// whether the AI receives sensor data.
        /// </summary>
        FieldState _field_state = FieldState.OutField;

        PlayState play_state = PlayState.Stop;
        public PlayState GetPlayState()
        {
            return play_state;
        }

        AILoader _AILoader = null;

        /// <summary>
        /// Creates the loader and subscribes RefereeCheck, so every command the AI issues comes
        /// back into this entity. SetSuperObj, GetTeamName, LoadAI, UnLoadAI and GetTeleport use
        /// _AILoader without a null check, so this must be called first.
        /// </summary>
        public void StartAILoader(int robID,string MMF_Name)
        {
            _AILoader = new AILoader(robID, MMF_Name);
            _AILoader.robRefereeChecker += RefereeCheck;
        }

        int _MyGameID = 0;

        public int MyGameID
        {
            get
            {
                return _MyGameID;
            }
        }

        public string AI_File { get; set; }
        string _Last_AI_File = null;

        public string Get_AI_FileName()
        {
            return _Last_AI_File;
        }

        /// <summary>
        /// Null until LoadAI writes the team and file header. ArchiveData then appends one line per
        /// virtual-field frame, and UnLoadAI passes the string to CompetitionLog.Save.
        /// </summary>
        string _Archive_Str = null;
        public string Get_AI_ArchiveString()
        {
            return _Archive_Str;
        }
        /// <summary>
        /// Data is forwarded only while Playing. A paused robot keeps collecting sensors but the AI
        /// loop is not driven.
        /// </summary>
        private void SetSensorData(int[] data)
        {
            if (data == null)
                return;
            if (play_state == PlayState.Playing)
                _AILoader.SetSensorDataAndAILoop(data);
        }

        public void SetSuperObj(int x, int y, int num)
        {
            _AILoader.SetSuperObj(x, y, num);
        }


        /// <summary>
        /// Any loader exception is shown in a message box, and false is returned.
        /// </summary>
        private bool GetActuatorCommand(int[,] command, ref int curIdx)
        {
            bool bVal = false;
            try
            {
                bVal = _AILoader.GetActuatorCommand(command, ref curIdx);
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            return bVal;
        }

        private bool GetActuatorCommand(int[] command)
        {
            return _AILoader.GetActuatorCommand(command);
        }

        private int GetGameID()
        {
            return _AILoader.GetGameID();
        }

        public string LastAI_TeamName = "";
        public bool bAILoaded = false;
        public int USL_Threshold = 5;
        public int USR_Threshold = 5;
        public int FrameNumber;
        private string _nickname;

        /// <summary>
        /// Apostrophes are removed from the loader's team name and the result is cached. When the
        /// loader reports no name, the last cached name is returned, which starts as an empty
        /// string.
        /// </summary>
        public string GetTeamName()
        {
            if (_AILoader.TeamName != null) 
            {
                _AILoader.TeamName = _AILoader.TeamName.Replace("'", "");
                LastAI_TeamName = _AILoader.TeamName;
                return _AILoader.TeamName;
            }
            else
                return LastAI_TeamName;
        }

        private int GetTeleport()
        {
            return _AILoader.GetTeleport();
        }

        /// <summary>
        /// Sends the current task of ICh_Task_Manager to the loader. It returns without sending
        /// when there is no task, when the index is outside 0 to 5, or when the index is past the
        /// end of the list. Ver10 tasks are sent one step at a time; Ver20 tasks are sent as one
        /// string; other task types send nothing.
        /// </summary>
        public void SetTask()
        {
            if (ICh_Task_Manager.HasTask() == false)
                return;

            if ((ICh_Task_Manager.curTask < 0) || (ICh_Task_Manager.curTask > 5))
            {
                Console.WriteLine("Cur task ID : " + ICh_Task_Manager.curTask.ToString());
                return;
            }

            if (ICh_Task_Manager.curTask >= ICh_Task_Manager.MyTaskList.Count)
            {
                Console.WriteLine("Cur task ID : " + ICh_Task_Manager.curTask.ToString() + " Total Tasks : " + ICh_Task_Manager.MyTaskList.Count.ToString());
                return;
            }

            ICh_Task Task = ICh_Task_Manager.MyTaskList[ICh_Task_Manager.curTask];

            if (Task.TaskType == (int)ICh_Task.TaskVerStr.Ver10)
            {
                foreach (ICh_OneStep os in Task.TaskSteps)
                {
                    _AILoader.AddTaskItem(ICh_Task_Manager.curTask, os.StepID, os.ActionID);
                }
            }
            else if (Task.TaskType == (int)ICh_Task.TaskVerStr.Ver20)
                _AILoader.SetTaskString(Task.TaskString_ICT);
        }

        /// <summary>
        /// Writes the archive header before touching the file, so a missing file still leaves a
        /// header and bAILoaded stays false. It then polls up to 30 times at 36 ms each, about 1.08
        /// s, for the loader's reply before reading the load result.
        /// </summary>
        public async Task LoadAI(string AI_FileName)
        {
            AI_File = AI_FileName;
            _Last_AI_File = AI_File;

            ICh_Task_Manager.StartTask();

            if (_AILoader.TeamName != null)
                _Archive_Str = "Team ID: " + _AILoader.TeamName + "\r\n";
            else
                _Archive_Str = "Team ID: NULL\r\n";

            if (AI_File != null)
                _Archive_Str += "AIFile: " + AI_File + "\r\n";
            else
                _Archive_Str += "AIFile: NULL\r\n";


            try
            {
                bAILoaded = false;
                if (File.Exists(AI_File) == false)
                    return;

                _AILoader.LoadAI(AI_File, 1);
                int count = 30;
                while (count > 0)
                {
                    count--;
                    await Task.Delay(36);
                    if ( _AILoader.isPackRecieved() == true)
                    {
                        break;
                    }
                }
                bAILoaded = _AILoader.GetAILoadRes();
                // On a failed load the loader is unloaded, and the game ID and task are not sent.
                if (bAILoaded == false)
                {
                    _AILoader.UnLoadAI();
                    return;
                }

                // The game ID is set to -1 first and then to the current task index, so the loader
                // receives both values in that order before the task is sent.
                _AILoader.SetGameID(-1);
                _AILoader.SetGameID(ICh_Task_Manager.curTask);

                SetTask();
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Saves the archive string at unload time, so one archive covers one load-to-unload span.
        /// </summary>
        public void UnLoadAI()
        {
            _AILoader.UnLoadAI();
            bAILoaded = false;
            AI_File = null;

            CompetitionLog.Save(EntityID, ref _Archive_Str);
        }

        [ReadOnly(true)]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }

        /// <summary>
        /// Packs every enabled slot from USF to Time into data, starting at index 1. Index 0 always
        /// holds the State slot. It returns false once the running count reaches mSensorPara_Num,
        /// leaving the array partly filled. Before copying, some slots are zeroed by category:
        /// IR_M0 without RCU, the colour slots and compass for C2015 and C2016, and the compass for
        /// C2017.
        /// </summary>
        private bool GetSensorData(ref int[] data)
        {
            int size = 0;
            for (int i = (int)BRASAREL_SENSORIDX.USF; i <= (int)BRASAREL_SENSORIDX.Time; i++)
                if (bComponent[i] == true)
                {
                    size++;

                    if (size >= mSensorPara_Num)
                        return false;
                    data[size] = mSensorValues[i];

                    if (i == (int)BRASAREL_SENSORIDX.IR_M0)
                        if (CBase.LanHelp.bC6_RCU == false)
                            data[size] = 0;

                    if (GP_SYS.GP_Category == GP_SYS.GP_Cat.C2015
                    || GP_SYS.GP_Category == GP_SYS.GP_Cat.C2016)
                      {
                        if (i >= (int)BRASAREL_SENSORIDX.CS_IdxR && i <= (int)BRASAREL_SENSORIDX.CS_IdxB)
                            data[size] = 0;
                        if (i == (int)BRASAREL_SENSORIDX.CompassX)
                            data[size] = 0;
                    }
                        else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.C2017)
                    {
                        if (i == (int)BRASAREL_SENSORIDX.CompassX)
                            data[size] = 0;
                    }
                }
                data[0] = mSensorValues[(int)BRASAREL_SENSORIDX.State];
            return true;
        }

        /// <summary>
        /// IR values are read from consecutive slots starting at IR_L3. Without RCU the M0 slot is
        /// skipped but ind still advances, so R1 to R3 read their own slots. Wheel and LED values
        /// come from the engine's feedback in mMySensors rather than from mSensorValues. Time is
        /// the same timer Update writes, truncated to int.
        /// </summary>
        public void GetData(ref int USF,
          ref int USL,
          ref int IR_L1,
          ref int IR_L2,
          ref int IR_L3,
          ref int IR_M0,
          ref int IR_R1,
          ref int IR_R2,
          ref int IR_R3,
          ref int IR_CR,
          ref int IR_CG,
          ref int IR_CB,
          ref int Compass,
          ref int TiltX,
          ref int Wheel_L,
          ref int Wheel_R,
          ref int LED,
          ref int Time,
          ref int inState)
        {
            USF = mSensorValues[(int)BRASAREL_SENSORIDX.USF];
            USL = mSensorValues[(int)BRASAREL_SENSORIDX.USL];

            int ind = (int)BRASAREL_SENSORIDX.IR_L3;
            IR_L3 = mSensorValues[ind++];
            IR_L2 = mSensorValues[ind++];
            IR_L1 = mSensorValues[ind++];
            if (CBase.LanHelp.bC6_RCU == true)
                IR_M0 = mSensorValues[ind++];
            else
            {
                IR_M0 = 0;
                ind++;
            }
            IR_R1 = mSensorValues[ind++];
            IR_R2 = mSensorValues[ind++];
            IR_R3 = mSensorValues[ind++];
            ind = (int)BRASAREL_SENSORIDX.CS_IdxR;
            IR_CR = mSensorValues[ind++];
            IR_CG = mSensorValues[ind++];
            IR_CB = mSensorValues[ind++];
            Compass = mSensorValues[(int)BRASAREL_SENSORIDX.CompassX];
            TiltX = mSensorValues[(int)BRASAREL_SENSORIDX.TiltX];
            Wheel_L = mMySensors.FB_LSpeed;
            Wheel_R = mMySensors.FB_RSpeed;
            LED = mMySensors.FB_LED1;
            if (_field_state == FieldState.VirtualField)
                Time = (int)Virtual_Time;
            else
                Time = (int)Simu_Time;
            inState = mSensorValues[(int)BRASAREL_SENSORIDX.State];
        }

        /// <summary>
        /// ExeAI_SetSensorData uses this overload with an array of length mSensorPara_Num + 1.
        /// Enabled slots fill indexes 1 upward, and it returns false when the count reaches that
        /// length. The Time slot is replaced by the time argument. Update passes Virtual_Time *
        /// 100, so 12.345 becomes 1234. No category masking is applied here.
        /// </summary>
        private bool GetSensorData(ref int[] data, int time)
        {
            int size = 0;
            for (int i = (int)BRASAREL_SENSORIDX.USF; i <= (int)BRASAREL_SENSORIDX.Time; i++)
                if (bComponent[i] == true)
                {
                    size++;

                    if (size >= mSensorPara_Num + 1)
                        return false;
                    if (i == (int)BRASAREL_SENSORIDX.Time)
                        data[size] = time;
                    else
                    {
                        data[size] = mSensorValues[i];
                    }
                }
            data[0] = mSensorValues[(int)BRASAREL_SENSORIDX.State];
            return true;
        }

        //====  task 

        Vector3 Pos_AtStop = new Vector3(0, 0, 0);

        /// <summary>
        /// When false, RefereeCheck raises a load event at the AI-fed position on every call,
        /// without waiting for a stop.
        /// </summary>
        bool _bStopAtStation = true;
        public void SetStopAtStation(bool bStop)
        {
            _bStopAtStation = bStop;
            
        }

        float LastStopTime = 0;
        float lastX = 0;
        float lastY = 0;
        
        /// <summary>
        /// Records the time of the last movement. A squared step of at least 0.000001, meaning a
        /// move of at least 0.001 units, resets LastStopTime to Virtual_Time. If the robot has been
        /// still since Virtual_Time 10 and it is now 13, GetStopTime returns 3.
        /// </summary>
        private void UpdateStopDuration(float PosX, float PosY)
        {
            float dseq = ( PosX - lastX ) * (PosX - lastX) + (PosY - lastY) * (PosY - lastY);
                   lastX = PosX;
                   lastY = PosY;

            if (dseq < 0.000001)
                return;
            LastStopTime = (float)Virtual_Time;
        }

        public float GetStopTime()
        {
            return (float)(Virtual_Time - LastStopTime);
        }

        
        /// <summary>
        /// MovedTimeUnits counts consecutive moving RefereeCheck calls. MaxCommandCount is the
        /// largest CommandCount seen while stopped. iLEDFlass and iLEDOn latch the LED triggers, so
        /// one stop starts at most one load and one unload.
        /// </summary>
        int MovedTimeUnits = 0;
        int MaxCommandCount = 0;

        int iLEDFlass = 0;
        int iLEDOn = 0;

        /// <summary>
        /// Arguments are team, an LED_ID value and the stop position.
        /// </summary>
        public delegate void Load_Unload_Event(int robID, int LED_ID, Vector3 cs_pos);
        public Load_Unload_Event OnDetect_Load_Unload;

        double RealGameTime = 0.0;

        public bool bSaveBMPData = false;
        public string BMPDataFile = "";
        public bool bShowFrontCam = false;
        public bool bTeamLED = false;

        /// <summary>
        /// Shared sensor slots, indexed both by BRASAREL_SENSORIDX and by raw numbers. They are
        /// written by ReceiveMSG, UpdateCompassAndTiltSensor, Update and RefereeCheck, and read by
        /// the AI packing code and ArchiveData.
        /// </summary>
        protected int[] mSensorValues = new int[62];

        /// <summary>
        /// Called through the loader for each AI command. It stores wheels and LED in the slots and
        /// in _MyActuators, feeds the position to the task checker and the stop timer, and then
        /// runs the load/unload detection. The LED value is also written to slot 19, which
        /// ArchiveData records as LED2.
        /// </summary>
        public void RefereeCheck(int wl, int wr, int led, int CommandCount, float PosX, float PosY, float rot, float CSL_Px, float CSL_Py, float DRANEBEX_Px, float DRANEBEX_Py)
        {
            mSensorValues[(int)BRASAREL_SENSORIDX.WheelL] = wl;
            mSensorValues[(int)BRASAREL_SENSORIDX.WheelR] = wr;
            mSensorValues[(int)BRASAREL_SENSORIDX.LED] = mSensorValues[19] = led;

            _MyActuators.LSpeed = (short)wl;
            _MyActuators.RSpeed = (short)wr;
            _MyActuators.LED1 = (short)led;

            AIFed_Pos = new CS.Math3D.Vector3(PosX, 0, PosY);

            // =========    check task
                ICh_Task_Manager.CheckAllSteps(AIFed_Pos.X,
                    AIFed_Pos.Z,
                    (int)rot,
                    wl, wr,
                    led
                    );

                UpdateStopDuration(PosX, PosY);


            // =======  check load/unload 

            bool bStoped = (wl == 0 && wr == 0);
            // With physics off, the replay speeds decide whether the robot counts as stopped.
            if (bPhysic == false)
                bStoped = (_RP_SpeedL == 0 && _RP_SpeedR == 0);

            // While stopped, the largest command count is tracked. LED1_RED_ON marks a load start
            // and LED2_RED_ON marks an unload start, each at the current position, and each is
            // latched so it triggers only once per stop.
            if (bStoped == true)
            {
                if (CommandCount > MaxCommandCount)
                    MaxCommandCount = CommandCount;
                if (led == (int)LEDCommand.LED1_RED_ON
                    && iLEDFlass == 0)
                {
                    Pos_AtStop = AIFed_Pos;
                    _RobSearchState = BRASAREL_WheelWithArm_RobotEntity.SearchState.AI_FindObjectStart;
                    iLEDFlass = 2;
                }
                if (led == (int)LEDCommand.LED2_RED_ON
                    && iLEDOn == 0)
                {
                    Pos_AtStop = AIFed_Pos;
                    _RobSearchState = BRASAREL_WheelWithArm_RobotEntity.SearchState.AI_UnloadObjectStart;
                    iLEDOn = (int)LEDCommand.LED2_RED_ON;
                }

                MovedTimeUnits = 0;
            }
            else
            {
                // The first moving call after a stop settles the stop. If the count exceeded
                // MAX_COMMAND_COUNT with a load latched, the state becomes AI_FindObject and the
                // load event fires at the stop position. With physics off, any count above 6 fires
                // the load event without the LED check. Example: stopped with red LED1 while
                // CommandCount reached 80, then moving, so the event fires.
                MovedTimeUnits++;
                if (MovedTimeUnits == 1)
                {
                    // This console trace is printed only when a BRASAREL_DEBUG.MTU file exists in
                    // the folder returned for CSFolder.H.
                    if (File.Exists(CSF.Get(CSFolder.H)+"BRASAREL_DEBUG.MTU") == true)
                        Console.WriteLine("SU1 : " + iLEDFlass.ToString() + "  SU2 : " + iLEDOn.ToString()
                            + "bPhysic : " + bPhysic.ToString());
                    if (MaxCommandCount > MAX_COMMAND_COUNT
                        && iLEDFlass == 2)
                    {
                        _RobSearchState = BRASAREL_WheelWithArm_RobotEntity.SearchState.AI_FindObject;
                        if (OnDetect_Load_Unload != null)
                            OnDetect_Load_Unload.Invoke(Team, (int)LED_ID.Load, Pos_AtStop);
                    }
                    if (bPhysic == false && MaxCommandCount > 6)
                    {
                        OnDetect_Load_Unload?.Invoke(Team, (int)LED_ID.Load, Pos_AtStop);
                    }
                    // Latches and the count are cleared, so the next stop starts fresh.
                    MaxCommandCount = 0;
                    iLEDFlass = iLEDOn = 0;

                }

                // After more than 60 consecutive moving calls, the state falls back to Search.
                if (MovedTimeUnits > 60)
                    _RobSearchState = BRASAREL_WheelWithArm_RobotEntity.SearchState.Search;
            }

            if (_bStopAtStation == false)
                OnDetect_Load_Unload?.Invoke(Team, (int)LED_ID.Load, AIFed_Pos);
            
        }

        private bool SetActuatorCommand()
        {
            return true;
        }

        #endregion //==========================

        /// <summary>
        /// Skips CreateChidren, so all component flags stay false and both parameter counts stay 0.
        /// </summary>
        public BRASAREL_WheelWithArm_RobotEntity()
        {
            CreateFixEntity(6000);
        }

        /// <summary>
        /// Default views: the camera is 0.3 by 0.3 at (0.2, 0.2), and the laser is 0.3 wide by 0.01
        /// high at the same corner.
        /// </summary>
        public BRASAREL_WheelWithArm_RobotEntity(Vector3 position, MBotProperty MBP)
        {
            _MyBotPara.CamPara.Height = 0.3f;
            _MyBotPara.CamPara.Width = 0.3f;
            _MyBotPara.CamPara.X = 0.2f;
            _MyBotPara.CamPara.Y = 0.2f;
            _MyBotPara.LaserPara.Height = 0.01f;
            _MyBotPara.LaserPara.Width = 0.3f;
            _MyBotPara.LaserPara.X = 0.2f;
            _MyBotPara.LaserPara.Y = 0.2f;
            CreateFixEntity(6000);
            Position = position;
            _mBotProp = MBP;
            CreateChidren();
        }

        /// <summary>
        /// Enables a fixed set of sensor slots; slot 36 is enabled only when RCU is on. It also
        /// sets 4 actuator and 16 sensor parameters, which size the AI sensor array.
        /// </summary>
        private void CreateChidren()
        {
            for (int i = 0; i < 62; i++)
                _bComponent[i] = false;
            _bComponent[6] = true;
            _bComponent[7] = true;
            _bComponent[18] = true;
            _bComponent[25] = true;
            _bComponent[33] = true;
            _bComponent[34] = true;
            _bComponent[35] = true;
            if (CBase.LanHelp.bC6_RCU == true)
                _bComponent[36] = true;
            _bComponent[37] = true;
            _bComponent[38] = true;
            _bComponent[39] = true;
            _bComponent[42] = true;
            _bComponent[43] = true;
            _bComponent[44] = true;
            _bComponent[56] = true;
            _bComponent[57] = true;
            _bComponent[58] = true;
            _bComponent[61] = true;
            mActuatorPara_Num = 4;
            mSensorPara_Num = 16;
        }

        /// <summary>
        /// Stop-state machine driven by RefereeCheck, where the AI_* values follow LED-signalled
        /// stops, and reset by StartSearch.
        /// </summary>
        public enum SearchState
        {
            Search = 0,
            AI_FindObjectStart = 1,
            GUI_FindObjectStart = 2,
            AI_FindObject = 3,
            AI_UnloadObjectStart = 4,
            GUI_UnloadObjectStart = 5,
            AI_UnloadObject = 6,
        }
        
        /// <summary>
        /// Order: left and right speed as int, LED1 and LED2 as short, the default app ID plus
        /// 1000, then the brake flag. All of it is written from offset 0 of _SendBuf and queued as
        /// one SetActuator message.
        /// </summary>
        private void SetCommand_U3D(bool bBrake = false)
        {
            int offset = 0;
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, (int)_MyActuators.LSpeed);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, (int)_MyActuators.RSpeed);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyActuators.LED1);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, _MyActuators.LED2);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, (int)GP_SYS.GetDeafault_AppID() + 1000);
            MSG_Manager.AddToBuffer(ref offset, _SendBuf, bBrake);
            MSG_Manager.AddMSG(EntityID, (ushort)(int)MSGCommand.BRASAREL6000_ROBOT_SetActuator, _SendBuf, offset);
        }

        /// <summary>
        /// Updates only the speeds; the current LEDs are resent unchanged in the same message.
        /// </summary>
        public void SetSpeed(int left, int right,bool bBrake = false)
        {
            _MyActuators.LSpeed = (short)left;
            _MyActuators.RSpeed = (short)right;
            SetCommand_U3D(bBrake);
        }
        
       

        const int MAX_COMMAND_COUNT = 78;// 12 * 6 + 6;

        /// <summary>
        /// Both LEDs are set to state, and the current speeds are resent with them.
        /// </summary>
        public virtual void SetLED(int LED, int state)
        {
            _MyActuators.LED1 = (short)state;
            _MyActuators.LED2 = (short)state;
            SetCommand_U3D();
        }

       

        private Vector3 AIFed_Pos;

        private byte[] GuiAILoopBuf = new byte[64];

        int _RP_SpeedL = 0;
        int _RP_SpeedR = 0;
        int _RP_LED = 0;

        /// <summary>
        /// The replay speeds are only stored, for RefereeCheck's physics-off test. The message sent
        /// here carries the new LED value with the speeds already in _MyActuators.
        /// </summary>
        public void SetReplayActuators(
            int SpeedL,
            int SpeedR,
            int LED
            )
        {
            _RP_SpeedL = SpeedL;
            _RP_SpeedR = SpeedR;
            _RP_LED = LED;
            _MyActuators.LED1 = (short)LED;
            _MyActuators.LED2 = (short)LED;
            SetCommand_U3D();
        }

        /// <summary>
        /// The base class returns the message length, or a negative value on failure. Compass and
        /// tilt are refreshed from Rotation before that check, so they update even on a failed
        /// message. The payload starts after a 12-byte header. Unhandled commands return the base
        /// length.
        /// </summary>
        protected override int ReceiveMSG(byte[] msg, ref int msgCmdID)
        {
            int msgLen = base.ReceiveMSG(msg, ref msgCmdID);
            UpdateCompassAndTiltSensor();
            if (msgLen < 0)
                return -1;

            int offset = 12;

            if (msgCmdID == (int)MSGCommand.BRASAREL6000_ROBOT_MSG_SENSOR) //Robot sensor message
            {
                // A sensor frame with the same tick as the previous one is ignored and returns 0
                // without running Update.
                int ticks = BitConverter.ToInt32(msg, offset);
                if (ticks == mMySensors.Ticks)// repeat
                    return 0;
                mMySensors.Ticks = ticks;
                offset += 4;


                // The seven IR readings are bytes 0 to 6 after the tick. The colour readings are
                // bytes 10 to 12 and are stored into the CS2 fields. The offset then moves past
                // all 13 bytes.
                int sensorIdx = (int)BRASAREL_SENSORIDX.IR_L3;
                mSensorValues[sensorIdx++] = mMySensors.IR_L3 = msg[offset];
                mSensorValues[sensorIdx++] = mMySensors.IR_L2 = msg[offset + 1];
                mSensorValues[sensorIdx++] = mMySensors.IR_L1 = msg[offset + 2];
                mSensorValues[sensorIdx++] = mMySensors.IR_M0 = msg[offset + 3];
                mSensorValues[sensorIdx++] = mMySensors.IR_R1 = msg[offset + 4];
                mSensorValues[sensorIdx++] = mMySensors.IR_R2 = msg[offset + 5];
                mSensorValues[sensorIdx++] = mMySensors.IR_R3 = msg[offset + 6];

                sensorIdx = (int)BRASAREL_SENSORIDX.CS_IdxR;
                short valS;
                mSensorValues[sensorIdx++] = valS = mMySensors.CS2_R = msg[offset + 10];
                mSensorValues[sensorIdx++] = valS = mMySensors.CS2_G = msg[offset + 11];
                mSensorValues[sensorIdx++] = valS = mMySensors.CS2_B = msg[offset + 12];

                offset += 13;


                short valSLT;
                valSLT = BitConverter.ToInt16(msg, offset);//F
                valSLT = BitConverter.ToInt16(msg, offset + 2);//L
                valSLT = BitConverter.ToInt16(msg, offset + 4);//R

                offset += 6;

                // Each ultrasonic reading is a 16-bit value, stored in slots USF, USL and the slot
                // after them.
                sensorIdx = (int)BRASAREL_SENSORIDX.USF;
                mSensorValues[sensorIdx++] = valS = mMySensors.US_Front = BitConverter.ToInt16(msg, offset);
                mSensorValues[sensorIdx++] = valS = mMySensors.US_Left = BitConverter.ToInt16(msg, offset + 2);
                mSensorValues[sensorIdx++] = valS = mMySensors.US_Right = BitConverter.ToInt16(msg, offset + 4);

                offset += 6;

                // Wheel feedback is read as 32-bit and truncated to short; the LED values are
                // 16-bit. The block is 12 bytes.
                mMySensors.FB_LSpeed = (short)BitConverter.ToInt32(msg, offset);
                mMySensors.FB_RSpeed = (short)BitConverter.ToInt32(msg, offset + 4);
                mMySensors.FB_LED1 = BitConverter.ToInt16(msg, offset + 8);
                mMySensors.FB_LED2 = BitConverter.ToInt16(msg, offset + 10);
                offset += 12;

                // Two float clocks, then two Vector3 positions read through MSG_Manager, which
                // advances offset itself.
                mMySensors.U3D_SimuTime = BitConverter.ToSingle(msg, offset);
                mMySensors.U3D_RealTime = BitConverter.ToSingle(msg, offset + 4);
                offset += 8;
                mMySensors.CS1_Pos = MSG_Manager.ReadVector3D(msg, ref offset);
                mMySensors.CS2_Pos = MSG_Manager.ReadVector3D(msg, ref offset);

                // The laser block is present only when bytes remain. It is an int count followed
                // by one byte per reading. A count other than 180 is logged, but copying still
                // goes ahead, limited by the 180-entry buffer and by the remaining bytes. Example:
                // a count of 200 with 150 bytes left copies 150.
                if (msg.Length > offset)
                {
                    if (mMySensors.LaserData == null)
                        mMySensors.LaserData = new int[180];
                    int laserLen = MSG_Manager.ReadInt(msg, ref offset);
                    if (laserLen != 180)
                    {
                        BRASAREL.Archive.Log("Robot Laser Sensor Error!");
                    }
                    int laserCount = Math.Min(laserLen, mMySensors.LaserData.Length);
                    laserCount = Math.Min(laserCount, msg.Length - offset);
                    if (laserCount < 0)
                        laserCount = 0;
                    for (int i = 0; i < laserCount; i++)
                        mMySensors.LaserData[i] = msg[offset + i];
                    offset += laserLen;
                }

                // Update runs only for fresh sensor frames, so timers and the AI loop follow the
                // engine's tick rate.
                Update();
                return 0;
            }
            else if (msgCmdID == (int)MSGCommand.BRASAREL6000_SENSOR_CAM) //cam data
            {
                lock (jpg_lock)
                {
                    if (mMySensors.JPG_Data == null)
                        mMySensors.JPG_Data = new byte[100000];
                    // The copy length is the smallest of the message length, the 100000-byte
                    // buffer and the bytes remaining after the header, and it is never below 0.
                    int jpgLen = Math.Min(msgLen, mMySensors.JPG_Data.Length);
                    jpgLen = Math.Min(jpgLen, msg.Length - offset);
                    if (jpgLen < 0)
                        jpgLen = 0;
                    mMySensors.JPG_Data_Len = jpgLen;

                    for (int i = 0; i < jpgLen; i++)
                        mMySensors.JPG_Data[i] = msg[offset + i];
                    offset += msgLen;
                }


                return 0;
            }
            else if (msgCmdID == (int)MSGCommand.BRASAREL6000_LASER_CAM)
            {
                // Reads the ten view fields in the order SetBotPara_U3D writes them and overwrites
                // _MyBotPara without sending anything back.
                _MyBotPara.bShowLaser = MSG_Manager.ReadBool(msg, ref offset);
                _MyBotPara.LaserPara.X = MSG_Manager.ReadFloat(msg, ref offset);
                _MyBotPara.LaserPara.Y = MSG_Manager.ReadFloat(msg, ref offset);
                _MyBotPara.LaserPara.Width = MSG_Manager.ReadFloat(msg, ref offset);
                _MyBotPara.LaserPara.Height = MSG_Manager.ReadFloat(msg, ref offset);
                _MyBotPara.bShowFrontCam = MSG_Manager.ReadBool(msg, ref offset);
                _MyBotPara.CamPara.X = MSG_Manager.ReadFloat(msg, ref offset);
                _MyBotPara.CamPara.Y = MSG_Manager.ReadFloat(msg, ref offset);
                _MyBotPara.CamPara.Width = MSG_Manager.ReadFloat(msg, ref offset);
                _MyBotPara.CamPara.Height = MSG_Manager.ReadFloat(msg, ref offset);
                return 0;
            }
            else
                return msgLen;
        }

        /// <summary>
        /// Angles are shifted by 720 so the remainder stays non-negative for angles above -720.
        /// Rotation.Y of -30.7 gives (int)689.3 = 689, and 689 % 360 = 329. Tilt is folded into
        /// -180 to 180 and negated, so Rotation.X of 350 gives -10 and then 10.
        /// </summary>
        private void UpdateCompassAndTiltSensor()
        {
            int sensorIdx;
            int tmp;

            sensorIdx = (int)BRASAREL_SENSORIDX.CompassX;
            short valS = mMySensors.RotationY = (short)((int)(Rotation.Y + 720) % 360);
            mSensorValues[sensorIdx] = valS;

            tmp = (int)(Rotation.X + 720) % 360;
            if (tmp > 180)
                tmp -= 360;
            tmp = -tmp;
            sensorIdx = (int)BRASAREL_SENSORIDX.TiltX;
            valS = mMySensors.RotationX = (short)tmp;
            mSensorValues[sensorIdx] = valS;

            sensorIdx = (int)BRASAREL_SENSORIDX.TiltZ;
            valS = mMySensors.RotationZ = (short)((int)(Rotation.Z + 720) % 360);
            mSensorValues[sensorIdx] = valS;
        }

        /// <summary>
        /// Returns early when out of field, stopped, or without a loader. Otherwise it refreshes
        /// the game ID and hands the sensor array to the AI.
        /// </summary>
        public virtual void ExeAI_SetSensorData(int time, int delay, int GameID)
        {
            try
            {
                if (_field_state == FieldState.OutField)
                    return;
                if (play_state == PlayState.Stop)
                    return;
                if (_AILoader == null)
                    return;
                _AILoader.SetGameID(MyGameID);

                // One extra element, because index 0 carries the State slot ahead of the sensor
                // values.
                int[] data = new int[mSensorPara_Num + 1];
                bool bNewData = GetSensorData(ref data, time);
                if (bNewData)
                    SetSensorData(data);
            }
            catch (System.Exception exp)
            {
                CSF.Log(exp.Message);
                MessageBox.Show(exp.Message);
            }
        }  // end of ExeAI_SetSensorData

        /// <summary>
        /// The plate type depends on category: C2015 and C2016 both send C2016, C2017 sends C2017,
        /// and any other category sends C2018. An in-field flag and the gap between the engine
        /// clock and Virtual_Time follow. The buffer is sent on every Update.
        /// </summary>
        private void UpdateGuiAILoopData_InAIConsole()
        {
            if (_AILoader == null)
                return;
            bool bInField = (play_state == PlayState.Playing && _field_state == FieldState.VirtualField)
              ? true : false;
            int len = 0;
            if (GP_SYS.GP_Category == GP_SYS.GP_Cat.C2016
               || GP_SYS.GP_Category == GP_SYS.GP_Cat.C2015)
                MMF_Helper.AddToBuffer(ref len, GuiAILoopBuf, (int)PlateType.C2016);
            else if (GP_SYS.GP_Category == GP_SYS.GP_Cat.C2017)
                MMF_Helper.AddToBuffer(ref len, GuiAILoopBuf, (int)PlateType.C2017);
            else
                MMF_Helper.AddToBuffer(ref len, GuiAILoopBuf, (int)PlateType.C2018);

            MMF_Helper.AddToBuffer(ref len, GuiAILoopBuf, bInField);
            MMF_Helper.AddToBuffer(ref len, GuiAILoopBuf,
                (float)(MySensors.U3D_SimuTime - Virtual_Time));
            _AILoader.UpdateGuiAILoop(GuiAILoopBuf, len);
        }
        
       /// <summary>
       /// Reads the AI's debug text and takes the first ';'-separated pair whose key contains
       /// "MyState" as the new State slot value. For example, "a=1;MyState=3" sets State to 3. Null
       /// text leaves State unchanged. A non-numeric value throws, and the exception is logged and
       /// shown.
       /// </summary>
       public virtual void ExeAI_SetActuatorCommand()
        {
            try
            {
                string debugInfo = _AILoader.GetDebugInfo();
                DebugInfo = debugInfo;

                if (DebugInfo == null)
                    return;
                string[] sep1 = { ";" };
                String[] strs = DebugInfo.Split(';');
                if (strs == null || strs.Length < 1)
                    return;
                foreach (string s in strs)
                {
                    string[] ss = s.Split('=');
                    if (ss.Length != 2)
                        continue;
                    if (ss[0].Contains("MyState") == false)
                        continue;
                    mSensorValues[(int)BRASAREL_SENSORIDX.State] = Convert.ToInt32(ss[1]);
                    break;
                }
            }
            catch (System.Exception exp)
            {
                CSF.Log(exp.Message);
                MessageBox.Show(exp.Message);
            }
        } // end of ExeAI_SetActuatorCommand 

        #region BMP to BRASARELWin

        /// <summary>
        /// Locks the whole bitmap as 32-bit ARGB and copies imageDest.Length ints from the first
        /// scan line's address. Any exception is swallowed, leaving imageDest unchanged or partly
        /// filled.
        /// </summary>
        public void CopyBitmapToIntArray(
          System.Drawing.Bitmap bmp,
          int[] imageDest
          )
        {
            try
            {
                System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(
                    new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadOnly,
                    System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                System.Runtime.InteropServices.Marshal.Copy(bmpData.Scan0, imageDest, 0, imageDest.Length);
                bmp.UnlockBits(bmpData);
            }
            catch
            { }
        }

        /// <summary>
        /// After leaving the virtual field, Update sends a braking zero-speed command for 6 more
        /// sensor frames.
        /// </summary>
        const int STOP_COUNT = 6;
        int iStop = 0;
        int updCount = 0;
        /// <summary>
        /// dt is the engine's simulation-clock step since the previous frame. The Time slot is
        /// written before the timers advance. In the real field, Simu_Time advances by the engine's
        /// real-time step. Any exception is swallowed, so one bad frame does not stop later frames.
        /// </summary>
        public void Update()
        {
            try
            {
                UpdateGuiAILoopData_InAIConsole();

                float dt = MySensors.U3D_SimuTime - MySensors.Last_SimuTime;

                  if (_field_state == FieldState.VirtualField)
                    mSensorValues[(int)BRASAREL_SENSORIDX.Time] = (int)Virtual_Time;
                else
                    mSensorValues[(int)BRASAREL_SENSORIDX.Time] = (int)Simu_Time;
                
                if(_field_state == FieldState.RealField )
                {
                    Simu_Time += mMySensors.U3D_RealTime - mMySensors.Last_RealTime;
                }

                if (_field_state == FieldState.VirtualField)
                {
                    // The AI receives this frame's sensors stamped with Virtual_Time before dt is
                    // added, in hundredths.
                    ExeAI_SetSensorData((int)(Virtual_Time * 100), 0, _MyGameID);
                    Virtual_Time += dt;
                    Simu_Time += dt;
                    
                    ExeAI_SetActuatorCommand();  //  from AI
                   ICh_Task_Manager.CheckAllSteps(Position.X,
                        Position.Z,
                        mSensorValues[(int)BRASAREL_SENSORIDX.CompassX],
                        mSensorValues[(int)BRASAREL_SENSORIDX.WheelL],
                        mSensorValues[(int)BRASAREL_SENSORIDX.WheelR],
                    mSensorValues[(int)BRASAREL_SENSORIDX.LED]
                        );

                    // Each virtual-field frame refills the brake countdown, so braking starts only
                    // once the field state changes.
                    iStop = STOP_COUNT;
                    ArchiveData();

                    if (_AILoader != null)
                    {
                        // Resends the game ID once every 1000 virtual-field frames, on the frame
                        // where the counter's remainder is 666.
                        if (updCount % 1000 == 666)
                            _AILoader.SetGameID(MyGameID);
                    }
                    updCount++;
                }
                else if (iStop > 0)
                {
                    iStop--;
                    SetSpeed(0, 0, true);
                }

                // Must come after dt is used. Otherwise the next frame would measure a step of
                // zero or the wrong span.
                mMySensors.Last_SimuTime = mMySensors.U3D_SimuTime;
                mMySensors.Last_RealTime = mMySensors.U3D_RealTime;
                UpdateRecInfo();
            }
            catch
            { }
        }


        #endregion //========BMP to intbuffer ,  BRASAREL_6000 EntityItem ,  AI engine ==========



        #region AI Loaded time and timers functions


        /// <summary>
        /// Virtual_Time advances only in the virtual field. Simu_Time advances in the virtual and
        /// the real field. CompetitionTime is a snapshot taken by Update_CompetitionTime, which
        /// Stop copies back into Simu_Time.
        /// </summary>
        double Virtual_Time = 0;
        double Simu_Time = 0;
        double CompetitionTime = 0;

        public double GetVirtualTime()
        {
            return Virtual_Time;
        }

        public FieldState GetFieldState()
        {
            return _field_state;
        }

        /// <summary>
        /// Brakes, clears the game ID and LED latches, sets State to INIT, and rolls Simu_Time back
        /// to the last competition snapshot. Virtual_Time is left as it was.
        /// </summary>
        public virtual void Stop()
        {
            SetSpeed(0, 0, true);
            play_state = PlayState.Stop;
            SetGameID(-1);
            _field_state = FieldState.OutField;

            Simu_Time = CompetitionTime;
            mSensorValues[(int)BRASAREL_SENSORIDX.State] = (int)State.INIT;
            iLEDFlass = iLEDOn = 0;
        }

        /// <summary>
        /// Unlike Stop, the timers and game ID are kept. Get_SimuTime keeps returning Simu_Time
        /// while paused.
        /// </summary>
        public virtual void Pause()
        {
            SetSpeed(0, 0, true);
            play_state = PlayState.Pause;
            _field_state = FieldState.OutField;


        }

        /// <summary>
        /// Empties the folder but keeps the folder itself. A file or subfolder that fails to delete
        /// is skipped; other errors are shown in a message box.
        /// </summary>
        static void DeleteDirectory(string target_dir)
        {
            try
            {
                if (Directory.Exists(target_dir) == false)
                    return;
                DirectoryInfo root = new DirectoryInfo(target_dir);
                foreach (FileInfo file in root.GetFiles())
                {
                    try
                    {
                        file.Delete();
                    }
                    catch { }
                }

                foreach (DirectoryInfo dir in root.GetDirectories())
                {
                    try
                    {
                        dir.Delete(true);
                    }
                    catch { }
                }
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// The Last_* clocks are synced to the current engine clocks, so the first dt after a reset
        /// covers only the next frame.
        /// </summary>
        public void ResetTime()
        {
            Simu_Time = 0;
            Virtual_Time = 0;
            CompetitionTime = 0;
            RealGameTime = 0;
            mMySensors.Last_RealTime = mMySensors.U3D_RealTime;
            mMySensors.Last_SimuTime = mMySensors.U3D_SimuTime;
        }
        /// <summary>
        /// Leaves the robot stopped and out of field with zeroed timers. Play must follow for the
        /// AI to run.
        /// </summary>
        public virtual void Start()
        {
            play_state = PlayState.Stop;
            _field_state = FieldState.OutField;
            ResetTime();
            SetSpeed(0, 0, true);
            mSensorValues[(int)BRASAREL_SENSORIDX.State] = (int)State.INIT;
        }

        public void Update_RealGameTime()
        {
            RealGameTime = Simu_Time;
        }

        public double Get_RealGameTime()
        {
            return RealGameTime;
        }

       
        // Update Field Time 
        public void Update_CompetitionTime()
        {
            CompetitionTime = Simu_Time;
        }

        /// <summary>
        /// Sets both the snapshot and Simu_Time to the replay time, and leaves the field so Update
        /// does not advance them.
        /// </summary>
        public void CSRS_Replay_Update_CompetitionTime(double time)
        {
            CompetitionTime = time;
            Simu_Time = time;
            _field_state = FieldState.OutField;
        }

        // getter competitiontime

        public double Get_CompetitionTime()
        {
            return CompetitionTime;
        }

        public Int32 Get_CompetitionTime_MS()
        {
            return (Int32)(CompetitionTime * 1000);
        }

        public Int32 Get_SimuTime_MS()
        {
            return (Int32)(Simu_Time * 1000);
        }
        // getter simulation time ( return competition time when outfield)
        public double Get_SimuTime()
        {
            // Outside Playing and Pause, the competition snapshot is returned instead of the
            // running timer.
            if (play_state != PlayState.Playing
            && play_state != PlayState.Pause)
                return CompetitionTime;
            return Simu_Time;
        }

        /// <summary>
        /// State is set before the await, so frames that arrive while the AI loads already see
        /// Playing. Because it is async void, callers cannot await completion, and the game ID is
        /// stored only after loading finishes.
        /// </summary>
        public virtual async void Play(FieldState state, int GameID)
        {
            _field_state = state;
            play_state = PlayState.Playing;
            if (bAILoaded == false)
                await LoadAI(AI_File);
            SetGameID(GameID);
        }

        /// <summary>
        /// Only stores the ID. ExeAI_SetSensorData passes it to the loader on each frame.
        /// </summary>
        public virtual void SetGameID(int GameID)
        {
            _MyGameID = GameID;

        }

        #endregion //===================AI  Thread  &  Management Replay==========================

        /// <summary>
        /// Same operation as CopyBitmapToIntArray: the bitmap's 32-bit pixels are copied into an
        /// int array, and failures are swallowed.
        /// </summary>
        public void CopyBitmapToBytes(
          System.Drawing.Bitmap bmp,
          int[] imageDest
          )
        {
            try
            {
                System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(
                    new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadOnly,
                    System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Marshal.Copy(bmpData.Scan0, imageDest, 0, imageDest.Length);
                bmp.UnlockBits(bmpData);
            }
            catch
            { }
        }






    }//end of class
}//end of name

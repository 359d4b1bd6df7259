using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using CBase;
using CS.Base.Doc;
using CS.Math3D;
using CS.NorleFen.Lib;
using CS.NorleFen.Lib.CFG2018;

namespace CS.NorleFen
{
    /// <summary>
    /// Start, play, pause and stop of a NorleFen game and its team results.
    /// </summary>
    public static class GameControl
    {
        static DraneBexConfig _Cfg;
        // Field the robot plays in, kept for resuming after a pause.
        static FieldState _PlayField = FieldState.VirtualField;

        public static void Init(ref DraneBexConfig cfg)
        {
            _Cfg = cfg;
            if (_Cfg.Results == null)
                _Cfg.Results = new List<NorleFenTeamResult>();
            GameInfo.game_state = GameState.Idle;
            GameInfo.BlueBot.bRaceCompleted = false;
            if (AllEntities.Virtual_Blue != null)
                AllEntities.Virtual_Blue.SetStopAtStation(_Cfg.bStopAtStation);
        }

        /// <summary>
        /// A robot stop with the load LED (or any referee check when stop-at-station is off) is
        /// judged by the referee at the reported position.
        /// </summary>
        public static void InitDelegates()
        {
            if (AllEntities.Virtual_Blue == null)
                return;
            AllEntities.Virtual_Blue.OnDetect_Load_Unload -= GameControl_Referee.OnDetect_Load_Unload;
            AllEntities.Virtual_Blue.OnDetect_Load_Unload += GameControl_Referee.OnDetect_Load_Unload;
        }

        static void StartRun(FieldState field)
        {
            _PlayField = field;
            GameInfo.game_state = GameState.Play;
            GameInfo.BlueBot.bRaceCompleted = false;
            foreach (SYS_MileStone ms in AllEntities.SYS_MileStones)
                ms.bPassed = false;
            ICh_Task_Manager.StartTask();
            AllEntities.Virtual_Blue.Start();
            AllEntities.Virtual_Blue.SetRecInfo(true);
            AllEntities.Virtual_Blue.Play(field, ICh_Task_Manager.curTask);
        }

        public static void GameStart_Virtual()
        {
            StartRun(FieldState.VirtualField);
        }

        /// <summary>
        /// Mixed game: the real robot runs first; the referee moves the game to the virtual field
        /// when the real robot passes the end gate.
        /// </summary>
        public static void GameStart_Real()
        {
            StartRun(FieldState.RealField);
            if (AllEntities.Real_Blue != null)
                AllEntities.Real_Blue.Play();
        }

        internal static void SetPlayField(FieldState field)
        {
            _PlayField = field;
        }

        public static void GamePlay()
        {
            GameInfo.game_state = GameState.Play;
            AllEntities.Virtual_Blue.Play(_PlayField, ICh_Task_Manager.curTask);
            if (_PlayField == FieldState.RealField && AllEntities.Real_Blue != null)
                AllEntities.Real_Blue.Play();
        }

        public static void GamePause()
        {
            if (GameInfo.game_state != GameState.Play)
                return;
            GameInfo.game_state = GameState.Pause;
            if (AllEntities.Virtual_Blue.GetFieldState() != FieldState.OutField)
                _PlayField = AllEntities.Virtual_Blue.GetFieldState();
            AllEntities.Virtual_Blue.Pause();
            if (AllEntities.Real_Blue != null)
                AllEntities.Real_Blue.Start();
        }

        /// <summary>
        /// Ends the run as a race end does (the panel's tick then shows the result and the ICooL
        /// submission once), unless that end was handled already (Ready); with bSaveResult a
        /// completed race enters the team results.
        /// </summary>
        public static void GameStop(bool bSaveResult)
        {
            if (bSaveResult && GameInfo.BlueBot.bRaceCompleted)
                AddTeamResult(GetTeamResults(GameInfo.BlueBot, AllEntities.Virtual_Blue));
            if (GameInfo.game_state != GameState.Ready)
                GameInfo.game_state = GameState.GameEnd;
            AllEntities.Virtual_Blue.Stop();
            AllEntities.Virtual_Blue.SetRecInfo(false);
            if (AllEntities.Real_Blue != null)
                AllEntities.Real_Blue.Stop();
        }

        /// <summary>
        /// Puts the robot back on the start point of the selected view with cleared times; outside
        /// play the next Play starts a new run.
        /// </summary>
        public static void ResetRobotAll()
        {
            if (GameInfo.game_state != GameState.Play)
                GameInfo.game_state = GameState.Idle;
            if (_Cfg != null)
            {
                CVector6 sp = _Cfg.Field.GetStartPoint();
                ReLocate(new Vector3(sp.X, sp.Y, sp.Z), new Vector3(sp.rX, sp.rY, sp.rZ), AllEntities.Virtual_Blue);
            }
            AllEntities.Virtual_Blue.Start();
            GameInfo.BlueBot.bRaceCompleted = false;
            foreach (SYS_MileStone ms in AllEntities.SYS_MileStones)
                ms.bPassed = false;
        }

        public static void ReLocate(Vector3 pos, Vector3 rot, BRASAREL_WheelWithArm_RobotEntity robot)
        {
            robot.SetSpeed(0, 0, true);
            robot.SetPose(pos, rot);
        }

        /// <summary>
        /// Number of stations passed in order (the last waypoint passed).
        /// </summary>
        public static int GetSectionInt()
        {
            int n = 0;
            foreach (SYS_MileStone ms in AllEntities.SYS_MileStones)
            {
                if (!ms.bPassed)
                    break;
                n++;
            }
            return n;
        }

        public static string GetSectionStr(GameRobot bot)
        {
            if (bot.bRaceCompleted)
                return LanHelp.Get("End", "终点");
            int n = GetSectionInt();
            if (n == 0)
                return LanHelp.Get("Start", "起点");
            return n.ToString();
        }

        public static NorleFenTeamResult GetTeamResults(GameRobot bot, BRASAREL_WheelWithArm_RobotEntity robot)
        {
            NorleFenTeamResult r = new NorleFenTeamResult();
            r.TeamName = bot.TeamName;
            r.Time = robot.Get_CompetitionTime_MS();
            return r;
        }

        /// <summary>
        /// Keeps each team's best time, fastest first.
        /// </summary>
        static void AddTeamResult(NorleFenTeamResult r)
        {
            if (_Cfg == null)
                return;
            NorleFenTeamResult old = _Cfg.Results.Find(x => x.TeamName == r.TeamName);
            if (old != null)
            {
                if (old.Time <= r.Time)
                    return;
                _Cfg.Results.Remove(old);
            }
            _Cfg.Results.Add(r);
            _Cfg.Results.Sort((a, b) => a.Time.CompareTo(b.Time));
        }

        public static void EmptyTeamResults()
        {
            if (_Cfg != null)
                _Cfg.Results.Clear();
        }

        /// <summary>
        /// Loads the team's AI (asked for when no file is given) into the robot.
        /// </summary>
        public static async Task LoadAI_Task(string file, GameRobot bot, BRASAREL_WheelWithArm_RobotEntity robot)
        {
            if (string.IsNullOrEmpty(file))
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = LanHelp.Get("AI files", "机器人程序") + " (*.dll;*.py;*.txt)|*.dll;*.py;*.txt";
                ofd.InitialDirectory = CSF.Get(CSFolder.CSRS_User);
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;
                file = ofd.FileName;
            }
            bot.AIFile = file;
            await robot.LoadAI(file);
            bot.TeamName = robot.GetTeamName();
        }
    }
}

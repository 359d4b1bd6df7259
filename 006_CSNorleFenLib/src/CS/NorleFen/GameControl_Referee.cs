using System;
using CS.Math3D;
using CS.NorleFen.Lib;

namespace CS.NorleFen
{
    /// <summary>
    /// Referee rules of a NorleFen game. Race: the stations are passed in order, each when the
    /// robot stops at it with the load LED (or drives through it when stop-at-station is off);
    /// the race is complete after the last one. Mixed game: the real robot's part ends at the end
    /// gate. Assessment: each sub-task must be finished within 45 s without standing still for
    /// more than 10 s.
    /// </summary>
    public static class GameControl_Referee
    {
        public delegate void OnMoveToNextTask();
        public static event OnMoveToNextTask MoveToNextTask_AtTeldenoForm;

        public const float STATION_RADIUS = 0.2f;
        public const double SUBTASK_TIME = 45;
        public const float MAX_STOP_TIME = 10;

        static bool bSubtask_Overtime = false;
        static double SubtaskStart = 0;
        static string AssessmentStr = "";

        public static void Init()
        {
            bSubtask_Overtime = false;
            SubtaskStart = 0;
            AssessmentStr = "";
        }

        public static bool GetSubtask_Overtime()
        {
            return bSubtask_Overtime;
        }

        /// <summary>
        /// The results of the assessment's tasks so far (also handed back for the submission file).
        /// </summary>
        public static string GetAssessmentStr(ref string results)
        {
            results = AssessmentStr;
            return AssessmentStr;
        }

        /// <summary>
        /// A stop (or pass) at pos: the next station in order is passed when pos lies within its radius.
        /// </summary>
        public static void OnDetect_Load_Unload(int robID, int ledID, Vector3 pos)
        {
            if (GameInfo.game_state != GameState.Play || GameInfo.BlueBot.bRaceCompleted)
                return;
            foreach (SYS_MileStone ms in AllEntities.SYS_MileStones)
            {
                if (ms.bPassed)
                    continue;
                Vector3 p = ms.obj.Position;
                float dx = p.X - pos.X, dz = p.Z - pos.Z;
                if (dx * dx + dz * dz <= STATION_RADIUS * STATION_RADIUS)
                    ms.bPassed = true;
                return;
            }
        }

        static void EndGame()
        {
            BRASAREL_WheelWithArm_RobotEntity bot = AllEntities.Virtual_Blue;
            bot.Update_CompetitionTime();
            GameInfo.game_state = GameState.GameEnd;
            GameControl.GameStop(true);
        }

        static int GetGateState()
        {
            int s = Math.Max(TCPRefereeBox.BlueState, WireRefereeBox.BlueState);
            if (AllEntities.Referee != null && AllEntities.Referee.IsConnected)
                s = Math.Max(s, AllEntities.Referee.BlueState);
            return s;
        }

        /// <summary>
        /// Race rules, every panel tick while playing.
        /// </summary>
        public static void GameAIUpdate()
        {
            if (GameInfo.game_state != GameState.Play)
                return;
            BRASAREL_WheelWithArm_RobotEntity bot = AllEntities.Virtual_Blue;
            if (bot.GetFieldState() == FieldState.OutField)
                return;
            bot.Update_CompetitionTime();
            if (bot.GetFieldState() == FieldState.RealField)
            {
                if (GetGateState() < GateState.Finished)
                    return;
                bot.Update_RealGameTime();
                if (AllEntities.Real_Blue != null)
                    AllEntities.Real_Blue.Stop();
                bot.Play(FieldState.VirtualField, ICh_Task_Manager.curTask);
                GameControl.SetPlayField(FieldState.VirtualField);
                return;
            }
            if (AllEntities.SYS_MileStones.Count == 0 || GameControl.GetSectionInt() < AllEntities.SYS_MileStones.Count)
                return;
            GameInfo.BlueBot.bRaceCompleted = true;
            EndGame();
        }

        /// <summary>
        /// Assessment rules, every panel tick while playing: a finished task moves on to the next
        /// (or ends the game in single-task mode or after the last); an overtime ends the game.
        /// </summary>
        public static void GameAIUpdate_ForTaskMode()
        {
            if (GameInfo.game_state != GameState.Play)
                return;
            BRASAREL_WheelWithArm_RobotEntity bot = AllEntities.Virtual_Blue;
            if (bot.GetFieldState() == FieldState.OutField)
                return;
            bot.Update_CompetitionTime();
            double t = bot.Get_CompetitionTime();
            if (t < SubtaskStart)
                SubtaskStart = 0;
            int task = ICh_Task_Manager.curTask;
            if (ICh_Task_Manager.IsTaskFinished())
            {
                AssessmentStr += "Task " + (task + 1) + ": " + ICh_Task_Manager.GetPassedStepNum() + " steps, "
                    + (t - SubtaskStart).ToString("0.00") + " s\r\n";
                SubtaskStart = t;
                if (!ICh_Task_Manager.bSingleTaskMode && task + 1 < ICh_Task_Manager.MyTaskList.Count)
                {
                    ICh_Task_Manager.curTask = task + 1;
                    if (MoveToNextTask_AtTeldenoForm != null)
                        MoveToNextTask_AtTeldenoForm();
                    return;
                }
                GameInfo.BlueBot.bRaceCompleted = true;
                EndGame();
                return;
            }
            if (t - SubtaskStart > SUBTASK_TIME || bot.GetStopTime() > MAX_STOP_TIME)
            {
                bSubtask_Overtime = true;
                AssessmentStr += "Task " + (task + 1) + ": " + ICh_Task_Manager.GetPassedStepNum() + " steps, overtime\r\n";
                EndGame();
            }
        }
    }
}

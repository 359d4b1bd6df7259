using System.Collections.Generic;

namespace CS.NorleFen.Lib
{
    /// <summary>
    /// Every entity of the NorleFen field: the robots, the cameras, the action-preview objects,
    /// the referee, the milestones and task markers.
    /// </summary>
    public static class AllEntities
    {
        public static BRASAREL_WheelWithArm_RobotEntity Virtual_Blue;
        public static WheelBot_Real Real_Blue;
        public static object SelectedRobot;
        public static BRASAREL_AP_Bot Virtual_Test = new BRASAREL_AP_Bot();
        public static BRASAREL_AP_Cam AP_Cam = new BRASAREL_AP_Cam();
        public static BRASAREL_AP_Pic AP_Pic = new BRASAREL_AP_Pic();
        public static BRASAREL_MainCamera MainCamera = new BRASAREL_MainCamera();
        public static CarRacingReferee Referee;
        public static List<SYS_MileStone> SYS_MileStones = new List<SYS_MileStone>();
        /// <summary>
        /// Six tasks of 64 steps each. Slots never assigned stay null.
        /// </summary>
        public static BRASAREL_MileStoneEntity[,] Task_Objs = new BRASAREL_MileStoneEntity[6, 64];
        public static List<BRASAREL_Entity> TME_Objs = new List<BRASAREL_Entity>();

        public static BRASAREL_MileStoneEntity Get_TaskEntity(int task, int step)
        {
            // An out-of-range task (valid 0 to 5) or step (valid 0 to 63) returns null instead of
            // throwing, so callers must check for null.
            if (task < 0 || task > Task_Objs.GetUpperBound(0) || step < 0 || step > Task_Objs.GetUpperBound(1))
                return null;
            return Task_Objs[task, step];
        }

        public static RobotID GetSelectedRobID()
        {
            // Only a reference match with Real_Blue selects the real robot. Null or any other
            // object, including Virtual_Blue, gives VirtualBlue.
            if (SelectedRobot != null && SelectedRobot == Real_Blue)
                return RobotID.RealBlue;
            return RobotID.VirtualBlue;
        }
    }

    /// <summary>
    /// A station the robot must pass; passing marks its marker found.
    /// </summary>
    public class SYS_MileStone
    {
        public BRASAREL_MileStoneEntity obj;
        bool _bPassed;

        public bool bPassed
        {
            get { return _bPassed; }
            set
            {
                // The flag is also copied to the attached marker's bFound. With no marker
                // attached, only the flag changes.
                _bPassed = value;
                if (obj != null)
                    obj.bFound = value;
            }
        }

        public void Reset()
        {
            bPassed = false;
        }
    }
}

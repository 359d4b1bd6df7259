using System.Collections.Generic;
using System.Drawing;

namespace CS.Rescue.Lib
{
    /// <summary>
    /// Everything the Rescue program has placed in the simulator: robots, fields, field pictures,
    /// environment objects, challenge-task objects, the camera updater and the moving agents.
    /// Fields, not properties: the real robots are passed by ref.
    /// </summary>
    public static class AllEntities
    {
        public static DIY_WheelWithArm_RobotEntity Virtual_Blue;
        public static DIY_WheelWithArm_RobotEntity Virtual_Red;
        public static WheelBot_Real Real_Blue;
        public static WheelBot_Real Real_Red;
        public static BRASAREL_Entity SelectedRobot;
        public static FieldDesigner CurField;
        public static FieldDesigner Field1;
        public static FieldDesigner Field2;
        public static Bitmap FieldMap1;
        public static Bitmap FieldMap2;
        public static List<BRASAREL_Entity> EnObjs = new List<BRASAREL_Entity>();
        /// <summary>Task objects by [task, step]: six tasks as TaskFullMark, steps up to 32.</summary>
        public static BRASAREL_Entity[,] Task_Objs = new BRASAREL_Entity[6, 32];
        public static ViewUpdateEntity ViewUpdater;
        public static List<IAgent> IAgents;

        /// <summary>
        /// The entity standing for a step of a challenge task, or null.
        /// </summary>
        public static BRASAREL_Entity Get_TaskEntity(int task, int step)
        {
            if (task < 0 || task > Task_Objs.GetUpperBound(0) || step < 0 || step > Task_Objs.GetUpperBound(1))
                return null;
            return Task_Objs[task, step];
        }

        /// <summary>
        /// Puts every task object back in place (shown) for a new run of the tasks.
        /// </summary>
        public static void ResetAllTaskObjs()
        {
            foreach (BRASAREL_Entity e in Task_Objs)
                e?.Show();
        }
    }
}

/*
 * Manages an ordered list of ICh_Task objects loaded from XML, with curTask selecting the one
 * currently being checked. LoadTask replaces the list and calls Starttask on each entry. Savetask
 * writes a list back to XML. Each query for the current task first rejects a null list or an
 * out-of-range curTask and returns false, 0 or nothing instead. GetTaskScore turns a task's passed
 * steps into a share of its full mark.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CS.Rescue.Lib
{
    public class ICh_Task_Manager
    {
        public static List<ICh_Task> MyTaskList = new List<ICh_Task>();
        /// <summary>
        /// Index into MyTaskList. It is only read in this class, and every use checks its range
        /// first.
        /// </summary>
        public static int curTask = 0;
        public static bool bSIngleTaskMode = false;
        public static bool bAllowPause = false;
        /// <summary>
        /// Full marks per task, indexed by task position; GetTaskScore reads this with the task
        /// index and scores tasks beyond the sixth as zero.
        /// </summary>
        private static int[] TaskFullMark = new int[ 6 ] {20, 30, 50, 50, 50, 100 };
        /// <summary>
        /// A missing file returns early and keeps the existing list. If the load yields null,
        /// MyTaskList becomes null, and the other methods treat that as having no task. Any
        /// exception only shows a message box.
        /// </summary>
        public static void LoadTask(string fn)
        {
            try
            {
                if(!System.IO.File.Exists(fn))
                {
                    return;
                }
                MyTaskList = (List<ICh_Task>)BRASAREL.Archive.Load_XMLObj(fn, typeof(List<ICh_Task>));
                if (MyTaskList != null)
                {
                    foreach (ICh_Task T in MyTaskList)
                    {
                        T.Starttask();
                    }
                }
                
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Failed to load Task!");
            }            
        }
        public static bool HasTask()
        {
            if (MyTaskList == null)
            {
                return false;
            }
            if (MyTaskList.Count == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Names shorter than 3 characters and null lists are skipped silently. The runtime type of
        /// the list is passed to the serializer.
        /// </summary>
        public static void Savetask(string fn,List<ICh_Task> task)
        {
            if(fn==null || fn.Length<3)
            {
                return;
            }
            if(task==null)
            {
                return;
            }
            BRASAREL.Archive.Save_XMLObj(task, task.GetType(), fn);
        }
        
        /// <summary>
        /// Calls Starttask on every loaded task, not just the current one.
        /// </summary>
        public static void StartTask()
        {
            if(MyTaskList!=null)
            {
                foreach( ICh_Task T in MyTaskList)
                {
                    T.Starttask();
                }
            }
        }
        /// <summary>
        /// Forwards the robot's readings to the current task only. Other tasks are not checked.
        /// </summary>
        public static void CheckAllSteps(float CX, float CY, float CSLX, float CSLY, float CSRX, float CSRY, int cRot, int SPL, int SPR, int LED)
        {
            if (MyTaskList == null)
            {
                return;
            }
            if (curTask < 0 || curTask >= MyTaskList.Count)
            {
                return;
            }
            MyTaskList[curTask].CheckAllSteps(CX, CY, CSLX, CSLY, CSRX, CSRY, cRot, SPL, SPR, LED);
        }
        public static bool IsTaskFinished()
        {
            if(MyTaskList==null)
            {
                return false;
            }
            if (curTask < 0 || curTask >= MyTaskList.Count)
            {
                return false;
            }
            return MyTaskList[curTask].IsTaskFinished();
        }
        public static int GetPassedStepNum()
        {
            if (MyTaskList == null)
            {
                return 0;
            }
            if (curTask < 0 || curTask >= MyTaskList.Count)
            {
                return 0;
            }
            return MyTaskList[curTask].GetPassedStepNum();
        }
        /// <summary>
        /// The ref arguments are written only when true is returned, and keep their values
        /// otherwise.
        /// </summary>
        public static bool GetPose(ref CS.Math3D.Vector3 pos, ref CS.Math3D.Vector3 rot)
        {
            if (MyTaskList == null)
            {
                return false;
            }
            if (curTask < 0 || curTask >= MyTaskList.Count)
            {
                return false;
            }
            pos = MyTaskList[curTask].Pos;
            rot = MyTaskList[curTask].Rot;
            return true;
        }

        /// <summary>
        /// Multiplication happens before integer division to avoid losing precision. For example,
        /// task 1 (full mark 30) with 3 of 4 steps passed scores 3*30/4 = 90/4 = 22. A task without
        /// steps scores 0, which avoids dividing by zero.
        /// </summary>
        public static int GetTaskScore(int taskID)
        {
            if (MyTaskList == null)
            {
                return 0;
            }
            if (taskID < 0 || taskID >= MyTaskList.Count || taskID >= TaskFullMark.Length)
            {
                return 0;
            }
            if(MyTaskList[taskID].TaskSteps==null ||MyTaskList[taskID].TaskSteps.Count==0)
            {
                return 0;
            }
            return  MyTaskList[taskID].GetPassedStepNum() * TaskFullMark[taskID]/ MyTaskList[taskID].TaskSteps.Count;
        }
    }
}

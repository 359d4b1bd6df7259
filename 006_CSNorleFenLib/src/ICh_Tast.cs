/*
 * Defines a task as an ordered list of steps plus a pose and separator strings, stored as XML
 * through BRASAREL.Archive. ICh_Task_Manager keeps a static task list and a curTask index, and
 * sends its calls to that one task. Loading or starting re-initialises every step and rebuilds
 * TaskString_ICT. On each tick, CheckAllSteps first recounts the passed steps and then lets every
 * step check itself against that count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Math3D;


namespace CS.NorleFen.Lib {   
    [System.Serializable]
    public class ICh_Task {
        /// <summary>
        /// TaskType values: Ver10 hands the steps to the AI one by one, Ver20 as one task string.
        /// </summary>
        public enum TaskVerStr { Ver10 = 0, Ver20 = 1 }
        public string TaskName;
        public Vector3 Pos;
        public Vector3 Rot;
        public int TaskType = 0;
        public int TaskOrder = 0;

        public List<ICh_OneStep> TaskSteps = new List<ICh_OneStep>();

        public string sepStr_OneStep = ",";
        public string sepStr_Task = ";";
        public string sepBracket_OneStep = "(";
        public string sepBracket_Task = "{";
        public bool bHasItemName = false;
        public int ActionStringType = 1; // 0: there are RAW sensor data, 1: there is Action_ID
        /// <summary>
        /// Built by InitAllActionIDs from the steps after their action codes are decoded.
        /// </summary>
        public string TaskString_ICT = null;
        public override string ToString() {
            if (TaskName == null || TaskName.Length == 0) return "Task";
            return TaskName;
        }
        /// <summary>
        /// Refreshed by GetPassedStepNum and read by the steps as the PassOrder threshold.
        /// </summary>
        private int CurPassedSteps = 0;
        public ICh_Task() {
            Pos = new Vector3(0, 0, 0);
            Rot = new Vector3(0, 0, 0);
        }

        /// <summary>
        /// Two steps with the default separators give "{(1,2,253);(2,3,100)}". The closing bracket
        /// is added only after the last step, so an empty list leaves just "{".
        /// </summary>
        private void InitAllActionIDs() {
            if (TaskSteps == null) return;
            if (TaskSteps.Count < 0) return;
            TaskString_ICT = sepBracket_Task;
            string br = ")";
            if (sepBracket_Task.Contains("[")) br = "]";
            if (sepBracket_Task.Contains("{")) br = "}";
            for (int i = 0; i < TaskSteps.Count; i++) {
                TaskSteps[i].InitOneStep();
                TaskString_ICT += TaskSteps[i].GetTaskString(sepBracket_OneStep, sepStr_OneStep, bHasItemName);
                if (i == TaskSteps.Count - 1) TaskString_ICT += br;
                else TaskString_ICT += sepStr_Task;
            }
        }
        public void Starttask() {
            CurPassedSteps = 0;
            if (TaskSteps == null) return;
            if (TaskSteps.Count < 0) return;
            InitAllActionIDs();
        }
        /// <summary>
        /// An empty list counts as finished, while a null list does not.
        /// </summary>
        public bool IsTaskFinished() {
            if (TaskSteps == null) return false;
            if (TaskSteps.Count < 0) return false;
            foreach (ICh_OneStep cst in TaskSteps) {
                if (!cst.IsPassed()) return false;
            }
            return true;
        }
        public int GetPassedStepNum() {
            if (TaskSteps == null) return 0;
            if (TaskSteps.Count < 0) return 0;
            int passedNum = 0;
            foreach (ICh_OneStep cst in TaskSteps) {
                if (cst.IsPassed()) passedNum++;
            }

            CurPassedSteps = passedNum;
            return passedNum;
        }
        public void CheckAllSteps(float CX, float CY, int cRot, int SPL, int SPR, int LED) {
            // The count is taken before the loop, so a step that passes this tick unlocks higher
            // PassOrder steps only on the next call.
            GetPassedStepNum();
            foreach (ICh_OneStep cost in TaskSteps) {
                cost.CheckPassed(CX, CY, cRot, SPL, SPR, LED, ref CurPassedSteps);
            }
        }
    }
    /// <summary>
    /// All state is static and shared, and curTask also picks which milestone entities the steps
    /// update.
    /// </summary>
    public class ICh_Task_Manager {
        public static List<ICh_Task> MyTaskList = new List<ICh_Task>();
        public static int curTask = 0;
        public static bool bSingleTaskMode = false;
        public static bool bAllowPause = false;

        /// <param name="fn">xml file name</param>
        public static void LoadTask(string fn) {
            try {
                // A missing file leaves the current list in place.
                if (!File.Exists(fn)) return;
                
                // Any exception here, including one from Starttask, is caught and reported in a
                // message box.
                MyTaskList = (List<ICh_Task>)BRASAREL.Archive.Load_XMLObj(fn, typeof(List<ICh_Task>));
                if (MyTaskList != null) {
                    foreach (ICh_Task cIct in MyTaskList) {
                        cIct.Starttask();
                    }
                }
            }
            catch { MessageBox.Show("Failed to load Task!"); }
        }

        public static bool HasTask() {
            if (MyTaskList == null) return false;
            if (MyTaskList.Count == 0) return false;
            return true;
        }

        public static void Savetask(string fn, List<ICh_Task> task) {
            // A file name shorter than three characters is ignored.
            if (fn == null || fn.Length < 3) return;
            if (task == null) return;
            BRASAREL.Archive.Save_XMLObj(task, task.GetType(), fn);

        }
        /// <summary>
        /// Every task is restarted, not only the current one.
        /// </summary>
        public static void StartTask() {
            if (MyTaskList == null) return;
            foreach (ICh_Task cIct in MyTaskList) cIct.Starttask();
        }

        public static void CheckAllSteps(float CX, float CY, int cRot, int SPL, int SPR, int LED) {
            if (MyTaskList == null) return;
            // An out-of-range curTask makes this method and the ones below do nothing, returning
            // false or 0.
            if (curTask < 0 || curTask >= MyTaskList.Count) return;
            MyTaskList[curTask].CheckAllSteps(CX, CY, cRot, SPL, SPR, LED);
        }
        public static bool IsTaskFinished() {
            if (MyTaskList == null) return false;
            if (curTask < 0 || curTask >= MyTaskList.Count) return false;
            return MyTaskList[curTask].IsTaskFinished();
        }

        public static int GetPassedStepNum() {
            if (MyTaskList == null) return 0;
            if (curTask < 0 || curTask >= MyTaskList.Count) return 0;
            return MyTaskList[curTask].GetPassedStepNum();
            
        }
        /// <summary>
        /// When no current task exists, pos and rot are left as they were.
        /// </summary>
        public static bool GetPose(ref Vector3 pos, ref Vector3 rot) {
            if (MyTaskList == null) return false;
            if (curTask < 0 || curTask >= MyTaskList.Count) return false;
            pos = MyTaskList[curTask].Pos;
            rot = MyTaskList[curTask].Rot;
            return true;
        }
    }


    
}

/*
 * Groups the ordered steps of one challenge task and drives them together. Starttask must run
 * first: it clears the passed count, calls InitOneStep on every step and builds TaskString_ICT,
 * the text form of the whole action sequence. CheckAllSteps is then called each tick with the
 * robot's centre, side points, rotation, wheel speeds and LED. It recounts the passed steps and
 * hands that count to each step so that PassOrder can gate it. IsTaskFinished reports completion
 * and returns false for an empty list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;

using CS.Base;
using CS.Base.Doc;
using CS.Math3D;

namespace CS.Rescue.Lib
{
    /// <summary>
    /// 挑战赛实体
    /// </summary>
    [Serializable]
    public class ICh_Task
    {
        public string TaskName;
        public int TaskType;
        public int TaskOrder;
        public Vector3 Pos;
        public Vector3 Rot;
        public override string ToString()
        {
            if (TaskName == null || TaskName.Length == 0) return "Task";
            return TaskName; 
        }
        public string sepStr_OneStep = ",";
        public string sepStr_Task = ";";
        public string sepBracket_OneStep = "(";
        public string sepBracket_Task = "{";
        public int ActionStringType = 1;
        private int CurPassedSteps; // 当前经过的节点数目 (七段状态)
        public bool bHasItemName;
        public string TaskString_ICT; // 所有动作序列才是机器人需要执行的
        /// <summary>
        /// List order fixes the order in the task string; PassOrder, not list position, decides
        /// when each step becomes checkable.
        /// </summary>
        public List<ICh_OneStep> TaskSteps = new List<ICh_OneStep>();//所有站点动作序列
        public ICh_Task()
        {            
            this.Pos = new Vector3(0, 0, 0);
            this.Rot = new Vector3(0, 0, 0);
        }
        private void InitAllActionIDs()
        {
            int i;
            if (TaskSteps == null || TaskSteps.Count <= 0) return;
            // With the default separators and two steps the result looks like
            // {(1,2,231);(2,3,100)}: task bracket, step strings joined by ;, then the matching
            // closer.
            TaskString_ICT = this.sepBracket_Task;
            string end = ")";
            if (sepBracket_Task.Contains("[")) end = "]";
            if (sepBracket_Task.Contains("{")) end = "}";
            for (i = 0; i < TaskSteps.Count; i++)
            {
                // InitOneStep runs before formatting because it may rewrite ActionID with
                // randomised digits.
                TaskSteps[i].InitOneStep();
                TaskString_ICT += TaskSteps[i].GetTaskString(sepBracket_OneStep,sepStr_OneStep,bHasItemName);
                if (i == TaskSteps.Count - 1)
                {
                    TaskString_ICT += end;
                }
                else
                {
                    TaskString_ICT += sepStr_Task;
                }
            }
        }
        /// <summary>
        /// 任务开始 必须调用
        /// </summary>
        public void Starttask()
        {
            CurPassedSteps = 0;
            if (TaskSteps == null || TaskSteps.Count <= 0) return;
            this.InitAllActionIDs();
        }
        /// <summary>
        /// 检测当前任务是否完全完成
        /// </summary>
        /// <returns></returns>
        public bool IsTaskFinished()
        {
            if (TaskSteps == null || TaskSteps.Count <= 0) return false;
            foreach(ICh_OneStep os in TaskSteps)
            {
                if (!os.IsPassed()) return false;
            }
            return true;
        }
        /// <summary>
        /// 返回当前经过的节点数目 七段状态使用
        /// </summary>
        /// <returns></returns>
        public int GetPassedStepNum()
        {
            if (TaskSteps == null || TaskSteps.Count <= 0) return 0;
            int ret = 0;
            foreach(ICh_OneStep os in TaskSteps)
            {
                if (os.IsPassed()) ret++;
            }
            // Caches the count for CheckAllSteps, which passes it by reference to every step.
            CurPassedSteps = ret;
            return ret;
        }
    /// <summary>
    /// 检测所有步骤是否完成
    /// </summary>
    /// <param name="CX">机器人中心X坐标</param>
    /// <param name="CY">机器人中心Y坐标</param>
    /// <param name="CSLX">左侧点位置X坐标</param>
    /// <param name="CSLY">左侧点位置Y坐标</param>
    /// <param name="CSRX">右侧点位置X坐标</param>
    /// <param name="CSRY">右侧点位置Y坐标</param>
    /// <param name="cRot">机器人转角</param>
    /// <param name="SPL">左轮速度</param>
    /// <param name="SPR">右轮速度</param>
    /// <param name="LED">LED状态</param>
        public void CheckAllSteps(float CX, float CY, float CSLX, float CSLY,
                            float CSRX, float CSRY, int cRot, int SPL, int SPR, int LED)
        {
            // The count is taken once before the loop and CheckPassed leaves it unchanged, so a
            // step that passes during this call unlocks later steps only on the next call.
            GetPassedStepNum();
            foreach (ICh_OneStep os in TaskSteps)
            {
                os.CheckPassed(CX, CY, CSLX, CSLY, CSRX, CSRY, cRot, SPL, SPR, LED, ref CurPassedSteps);
            }
        }
    }
}

/*
 * Models one step of a challenge task. A step has a target region on the floor plane and a
 * required action: a wheel speed pair, an LED state and a hold time. InitOneStep decodes the
 * three-digit ActionID into those values and redraws digits at random when ActionType asks for it.
 * It must run before CheckPassed, because the decoded fields otherwise stay 0. CheckPassed runs
 * once per tick with the robot's state and counts ticks while the action is held. When the count
 * covers the duration, SetPassed marks the step done and may hide its scene object.
 */
using System;
using CS.Math3D;
using CS.Base;

namespace CS.Rescue.Lib
{
    [Serializable]
    public class ICh_OneStep
    {
        public int StepID;
        public int StationID;
        public int Rob_Rot; // 进入阶段的小车的角度
        public int ActionID;
        public int ActionType; // 0 固定 1 随机LED 2 随机速度 3 都随机

        /// <summary>
        /// 0 selects a rectangle of HalfWidth by HalfHeight around the centre; any other value
        /// selects a circle of Radius.
        /// </summary>
        public int RegionType;
        public float RgnCtX;
        public float RgnCtY;
        public float RgnCtZ;
        public float HalfWidth;
        public float HalfHeight;
        public float Radius;
        /// <summary>
        /// 0 leaves the scene object alone in SetPassed; 1 to 4 hide it once the step passes and
        /// show it again when reset.
        /// </summary>
        public int iObjType;
        public bool bCheckRot;
        /// <summary>
        /// Number of steps that must already be passed before this one is checked; CheckPassed
        /// compares it with the task's passed-step count.
        /// </summary>
        public int PassOrder;
        private bool bStepPassed; // 此步骤是否已完成
        private int S_Duration; // 持续时间
        private int S_LeftSpeed; //0停 1慢 2常 3快
        private int S_RightSpeed;//0停 1慢 2常 3快
        private int S_LED;//0灭,1不变(关闭电机),2为闪烁 3为不确定

        public override string ToString()
        {
            return "Step -- " + this.StepID.ToString();
        }
        public bool IsPassed()
        {
            return this.bStepPassed;
        }

        public void SetPassed(bool val)
        {
            bStepPassed = val;

            if (iObjType == 0) return; // 如果是 0 就肯定不隐藏和显示
            // The object is looked up by the current task and this StepID; a missing object, or a
            // type above 4, leaves only the flag changed.
            BRASAREL_Entity RedEntity = AllEntities.Get_TaskEntity(ICh_Task_Manager.curTask, StepID);
            if (RedEntity == null) return;
            if (iObjType >= 1 && iObjType <= 4) // 是占路的物体
            {
                if (bStepPassed)
                {
                    RedEntity.Hide();
                }
                else
                {
                    RedEntity.Show();
                }
            }
        }

        /// <summary>
        /// Consecutive ticks the required action has been held in the region; any failed condition
        /// in CheckPassed puts it back to 0.
        /// </summary>
        int  ActionTick; // 动作计数   
        /// <summary>
        /// iObjType is still 0 here, so the SetPassed call only clears the flag and returns before
        /// any scene lookup.
        /// </summary>
        public ICh_OneStep()
        {
            StepID = 0;
            StationID = 0;
            ActionType = 0;
            ActionID = 0;
            RegionType = 0;
            RgnCtX = 0.0f;
            RgnCtY = 0.0f;
            RgnCtZ = 0.0f;
            HalfWidth = 0.0f;
            HalfHeight = 0.0f;
            Radius = 0.0f;
            SetPassed(false);
        }
        public ICh_OneStep(int id, int SID, int AType, int AID,
                                        int rgnType, float cx, float cy, 
                                        float hw, float hh, float r)
        {
            this.StepID = id;
            this.StationID = SID;
            this.ActionType = AType;
            this.ActionID = AID;
            this.RegionType = rgnType;
            this.RgnCtX = cx;
            this.RgnCtY = cy;
            // Both RgnCtY and RgnCtZ take cy, and isInRegion measures against RgnCtZ.
            this.RgnCtZ = cy;
            this.HalfWidth = hw;
            this.HalfHeight = hh;
            this.Radius = r;
            SetPassed(false);
        }

        /// <summary>
        /// Tests a point on the X/Z plane with strict bounds: for a circle at (0,0) with Radius 5,
        /// the point (3,4) gives 9+16=25, which is not below 25, so it lies outside.
        /// </summary>
        bool isInRegion(Vector3 pos)
        {
            float d1, d2;
            d1 = Math.Abs(pos.X - this.RgnCtX);
            d2 = Math.Abs(pos.Z - this.RgnCtZ);
            if (this.RegionType == 0)
            {
                if (d1 < this.HalfWidth && d2 < this.HalfHeight)
                {
                    return true;
                }
            }
            else
            {
                if ((d1 * d1 + d2 * d2) < this.Radius * this.Radius)
                {
                    return true;
                }
            }
            return false;
        }

        // 检测
        public bool CheckInTheRegion(float CX,float CZ)
        {
            // Reads the recorded pose history of AllEntities.Virtual_Blue rather than its
            // arguments, and succeeds when the centre or either side point of one of the newest 12
            // poses is in the region.
            int x, y;
            DIY_WheelWithArm_RobotEntity BlueBot = AllEntities.Virtual_Blue;
            for (y = BlueBot.curRulePoses.posIdx; y > BlueBot.curRulePoses.posIdx - 12; y--)// 检测最近的12个位置
            {
                if (y < 0) break;
                // poses is used as a 16-slot ring: with posIdx 20 the loop visits y=20 down to 9,
                // i.e. slots 4 to 0 then 15 to 9; with posIdx 5 it stops after slot 0.
                x = y % 16;
                DIY_WheelWithArm_RobotEntity.RulePos RobotRegion = BlueBot.curRulePoses.poses[x];
                if (isInRegion(RobotRegion.Left_CS_Pos)) return true;
                if (isInRegion(RobotRegion.Right_CS_Pos)) return true;
                if (isInRegion(RobotRegion.Pos)) return true;
            }
            return false;
        }

        int lastSPL = -1000; // 做完该动作前的速度都不能有变化
        int lastSPR = -1000; // 做完该动作前的速度都不能有变化

        public bool IsRequiredAction(int cSPL,int cSPR,int cLED)
        {
            // Speeds up to 100 are exact targets set by InitOneStep; the 1000 marker accepts any
            // speed, but a change from the previous call restarts the hold count.
            if (this.S_LeftSpeed <= 100) // 对应于 速度
            {
                if (S_LeftSpeed != cSPL) return false;
                if (S_RightSpeed != cSPR) return false;
            }
            else
            { // 速度任意 但不能变化
                if (cSPL != this.lastSPL)  this.ActionTick = 0;
                if (cSPR != this.lastSPR)  this.ActionTick = 0;
                lastSPL = cSPL;
                lastSPR = cSPR;
            }
            if (S_LED == 3 || cLED == S_LED) return true;
            return false;
        }
        // 该函数实现了所有机器人动作序列的检查        
        public void CheckPassed(float CX, float CY, 
                                float CSLX, float CSLY, float CSRX,
                                float CSRY, int cRot,int cSPL, int cSPR, 
                                int cLED, ref int cPassedSteps)
        {
            // Every early exit below resets the hold count, so an interrupted action must be held
            // again for the full duration.
            if (this.bStepPassed == true) { ActionTick = 0; return; }
            // Steps unlock in order: a step with PassOrder 2 waits until at least two steps are
            // passed.
            if(this.PassOrder > cPassedSteps) { ActionTick = 0; return; }
            if (!IsRequiredAction(cSPL, cSPR, cLED)) { ActionTick = 0; return; }            
            if (this.bCheckRot && this.ActionTick == 0) // 只有进入时才检测角度
            {
                // Folds the difference into 0..180: robot 355 against step 5 gives 350, folded to
                // 10, which is still within the allowed 10 degrees.
                int dif_Rot = Math.Abs(cRot - this.Rob_Rot);
                if (dif_Rot > 360) dif_Rot = dif_Rot - 360;
                if (dif_Rot > 180) dif_Rot = 360 - dif_Rot;
                if (dif_Rot > 10) return; // 角度偏差超过10度
            }
            if (ActionTick  > 0) ActionTick++;
            else
            {
                if (CheckInTheRegion(CX,CY)||CheckInTheRegion(CSLX,CSLY)||CheckInTheRegion(CSRX,CSRY)) ActionTick++;
                else { return; }
            }
            // Integer division turns ticks into duration units: with S_Duration 2 the step passes
            // when ActionTick reaches 36, since 38/19 = 2; with S_Duration 0 the first counted
            // tick passes it.
            if ((ActionTick + 2) / 19 >= this.S_Duration)
            {
                this.SetPassed(true);
                ActionTick = 0;
            }
        }

        public void InitOneStep()
        {
            // ActionID is read as three decimal digits: hundreds give the hold duration, tens a
            // speed code, ones the LED state, so 231 means duration 2, both wheels at 30, LED 1.
            int x, y, z;
            x = this.ActionID / 100;
            y = (this.ActionID - x * 100) / 10;
            z = this.ActionID % 10;
            this.S_Duration = x;
            this.S_LED = z;
            if (y > 5) { this.S_LeftSpeed = 1000; this.S_RightSpeed = 1000; }
            this.SetPassed(false);
            this.ActionTick = 0;
            this.lastSPL=-1000;
            this.lastSPR=-1000;
            // ActionType 1 redraws the LED digit in 0..3, 2 the speed code in 0..6, 3 both;
            // ActionID is then rebuilt so the task string shows the drawn values.
            Random rd = new Random(DateTime.Now.Millisecond); 
            if (ActionType == 1) z = rd.Next(4);
            else if (ActionType == 2) y = rd.Next(7);
            else if (ActionType == 3) { z = rd.Next(4); y = rd.Next(7); }
            this.ActionID = x * 100 + y * 10 + z;
            // Codes 1 to 3 give equal wheel speeds, 4 and 5 speeds of opposite sign, and 6 or
            // above the 1000 any-speed marker.
            if (y == 0) { S_LeftSpeed = 0; S_RightSpeed = 0; }
            else if (y == 1) { S_LeftSpeed = 10; S_RightSpeed = 10; }
            else if (y == 2) { S_LeftSpeed = 20; S_RightSpeed = 20; }
            else if (y == 3) { S_LeftSpeed = 30; S_RightSpeed = 30; }
            else if (y == 4) { S_LeftSpeed = 10; S_RightSpeed = -10; }
            else if (y == 5) { S_LeftSpeed = -10; S_RightSpeed = 10; }
            else { S_LeftSpeed = 1000; S_RightSpeed = 1000; }
            S_LED = z;
        }
        public string GetTaskString(String bracket,String sep,bool bHasName)
        {
            // Formats StepID, StationID and ActionID between the bracket and its matching closer:
            // ( and , give (3,5,231), or (ID:3,SID:5,AID:231) with names.
            string cRet = "";
            cRet += bracket;
            if (bHasName) cRet += "ID:" + this.StepID.ToString() + sep;
            else cRet += this.StepID.ToString() + sep;
            if(bHasName) cRet += "SID:" + this.StationID.ToString() + sep;
            else cRet += this.StationID.ToString() + sep; 
            string sepBra = ")";
            if (bracket.Contains("[")) sepBra = "]";
            if(bracket.Contains("{")) sepBra = "}";
            if(bHasName) cRet += "AID:" + this.ActionID.ToString() + sepBra;
            else cRet += this.ActionID.ToString() + sepBra;
            return cRet;
        }
    }
}

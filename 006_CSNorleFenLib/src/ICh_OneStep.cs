/*
 * Holds one task step: a target region on the X/Z plane, an optional heading and an action code
 * that packs duration, speed level and LED. InitOneStep decodes ActionID, possibly randomising
 * parts of it, and must run before CheckPassed is called each tick. CheckPassed counts ticks while
 * the robot stays in the region with the required speeds and LED. Once enough ticks have passed,
 * SetPassed marks the step and updates the current task's milestone entity that has the same
 * StepID.
 */
using System;
using CS.Math3D;
using CS.Base.Doc;

namespace CS.NorleFen.Lib {
[System.Serializable]
    public class ICh_OneStep {
        /// <summary>
        /// 0 leaves entities untouched, 1 drives the milestone's bFound, 2 hides or shows it.
        /// </summary>
        public int iObjType = 0;//0, 1, 2
        public int StepID;
        public int StationID;
        public bool bCheckRot = false;
        public int Rob_Rot;
        public int RegionType = 0;
        public int ActionID;
        public int ActionType;
        /// <summary>
        /// The step is not checked until the task's passed-step count reaches this value.
        /// </summary>
        public int PassOrder = 0;
        
        public float RgnCtX;
        public float RgnCtY;
        public float RgnCtZ;

        public float HalfWidth;
        public float HalfHeight;
        public float Radius;

        private bool bStepPassed;
        public override string ToString() {
            return "Step -- " + StepID.ToString();
        }
        public bool IsPassed() {
            return bStepPassed;
        }
        /// <summary>
        /// The flag is always stored; the entity is found by curTask and StepID, and if there is
        /// none only the flag changes.
        /// </summary>
        public void SetPassed(bool val) {
            bStepPassed = val;
            if (iObjType == 0) return;
            BRASAREL_MileStoneEntity me = AllEntities.Get_TaskEntity(ICh_Task_Manager.curTask, StepID);
            if (me == null) return;
            if (iObjType ==1) {
                me.bFound = bStepPassed;
            }
            if (iObjType == 2) {
                if (bStepPassed) me.Hide();
                else me.Show();
            }
        }
        public ICh_OneStep() {
            StepID = 0;
            StationID = 0;
            ActionType = 0;
            ActionID = 0;
            RegionType = 0;
            RgnCtX = 0;
            RgnCtY = 0;
            RgnCtZ = 0;
            HalfWidth = 0;
            HalfHeight = 0;
            Radius = 0;
            SetPassed(false);
        }
        public ICh_OneStep (int id, int SID, int AType, int AID, int rgnType, float cx, float cy, float hw, float hh, float r) {
            StepID = id;
            StationID = SID;
            ActionType = AType;
            ActionID = AID;
            RegionType = rgnType;
            RgnCtX = cx;
            RgnCtY = cy;
            // cy fills both RgnCtY and RgnCtZ, so the Z centre used by CheckInTheRegion comes from
            // cy.
            RgnCtZ = cy;
            HalfWidth = hw;
            HalfHeight = hh;
            Radius = r;
            SetPassed(false);
        }
        
        /// <summary>
        /// Boundaries count as inside; with centre 0 and HalfWidth 5, CX 5 gives dx 5, which is not
        /// greater than 5, so the point passes. For a circle, squared values are compared, so no
        /// square root is needed.
        /// </summary>
        public bool CheckInTheRegion(float CX, float CZ) {
            float dx = CX - RgnCtX;
            float dz = CZ - RgnCtZ;

            if (RegionType == 0) {// Rectangle
                dx = dx >= 0 ? dx : -dx;
                dz = dz >= 0 ? dz : -dz;
                if (dx > HalfWidth) return false;
                if (dz > HalfHeight) return false;
                return true;
            }
            else { // circle
                if ((dx*dx+ dz*dz) > Radius * Radius) return false;
                return true;
            }
        }
        private int S_Duration;
        private int S_LeftSpeed;
        private int S_RightSpeed;
        private int S_LED;
        /// <summary>
        /// -1000 makes the first reading differ from the stored one.
        /// </summary>
        private int lastSPL = -1000;
        private int lastSPR = -1000;
        private int ActionTick = 0;
 
        /// <summary>
        /// A decoded speed of 100 or less must match exactly. The value 1000 accepts any speed, but
        /// each change resets ActionTick, so the hold count only grows while both speeds stay
        /// constant. An S_LED of 3 accepts any LED.
        /// </summary>
        public bool IsRequiredAction(int cSPL, int cSPR, int cLED) {

            if (S_LeftSpeed <= 100) {//fixed speed
                if (S_LeftSpeed != cSPL) return false;
                if (S_RightSpeed != cSPR) return false;
            }
            else { // range speed
                if (cSPL != lastSPL) ActionTick = 0;
                if (cSPR != lastSPR) ActionTick = 0;
                lastSPL = cSPL;
                lastSPR = cSPR;
            }
            if (S_LED == 3) return true;
            if (cLED == S_LED) return true;
            return false;
        }

        public void CheckPassed(float CX, float CY, int cRot, int cSPL, int cSPR, int cLED, ref int cPassedSteps) {
           
            // Each failure resets ActionTick, so a hold that is broken starts again from zero.
            if (bStepPassed || PassOrder > cPassedSteps || !IsRequiredAction(cSPL, cSPR, cLED)) {// go to next step checking
                ActionTick = 0;
                return;
            }

            // The heading is checked only at the start of a hold. The difference is folded into
            // 0–180: cRot 355 and Rob_Rot 5 give 350, which becomes 10 and still passes because it
            // is not greater than 10.
            if (bCheckRot && ActionTick == 0) {// first tick to check rot
                int dif = System.Math.Abs(cRot - Rob_Rot);
                if (dif > 360) dif -= 360;
                if (dif > 180) dif = 360 - dif;
                if (dif > 10)
                    return;
            }
            // After entry the region is not tested again; only an action mismatch ends the hold.
            if (ActionTick > 0) {
                ActionTick++;
            }
            else {// first tick to check regions
                // CY is passed as the Z coordinate.
                if (CheckInTheRegion(CX, CY)) {
                    ActionTick = 1;
                }
                else {
                    ActionTick = 0;
                    return;
                }
            }
            
            // Integer division: ActionTick 37 gives 39/39 = 1, so a duration of 1 needs 37 ticks,
            // while a duration of 0 passes on the first tick inside the region.
            int tick = (ActionTick +2)/ 39;
            if (tick >= S_Duration) {
                SetPassed(true);
                ActionTick = 0;
                return;
            }
        }
        /// <summary>
        /// ActionID 253 decodes to duration 2, speed level 5 and LED 3. ActionType 1 draws a random
        /// LED from 0–3, type 2 a speed level from 0–6, and type 3 both. ActionID is then
        /// rewritten, so GetTaskString shows the values chosen.
        /// </summary>
        public void InitOneStep() {
            int dur = ActionID / 100;
            int speedlevel = (ActionID - dur * 100) / 10;
            int led = ActionID % 10;
            S_Duration = dur;
            S_LED = led;

            if (speedlevel > 5) {
                S_LeftSpeed = 1000;
                S_RightSpeed = 1000;
            }

            SetPassed(false); ActionTick = 0;
            lastSPL = -1000;
            lastSPR = -1000;

            Random rnd = new Random(DateTime.Now.Millisecond);
            if (ActionType == 1) led = rnd.Next(4);
            else if (ActionType == 2) speedlevel = rnd.Next(7);
            else if (ActionType == 3) { led = rnd.Next(4); speedlevel = rnd.Next(7); }

            ActionID = dur * 100 + speedlevel * 10 + led;
            // Levels 1–3 drive both wheels equally, 4 and 5 turn in place in opposite directions,
            // and 6 or above selects the any-speed mode.
            if (speedlevel == 0) { S_LeftSpeed = 0; S_RightSpeed = 0; }
            else if (speedlevel == 1) {S_LeftSpeed = 10; S_RightSpeed = 10; }
            else if (speedlevel == 2) {S_LeftSpeed = 20; S_RightSpeed = 20; }
            else if (speedlevel == 3) {S_LeftSpeed = 30; S_RightSpeed = 30; }
            else if (speedlevel == 4) {S_LeftSpeed = 10; S_RightSpeed = -10; }
            else if (speedlevel == 5) {S_LeftSpeed = -10; S_RightSpeed = 10; }
            else {S_LeftSpeed = 1000; S_RightSpeed = 1000;}

            S_LED = led;
        }
        /// <summary>
        /// StepID 1, StationID 2 and ActionID 253 with "(" and "," give "(1,2,253)", or
        /// "(ID:1,SID:2,AID:253)" with names. The closing bracket is chosen to match the opening
        /// one.
        /// </summary>
        public string GetTaskString(string bracket, string sep, bool bHasName) {
            string ss = "";
            ss += bracket;
            if (bHasName) ss = ss + "ID:" + StepID.ToString() + sep;
            else ss = ss + StepID.ToString() + sep;

            if (bHasName) ss = ss + "SID:" + StationID.ToString() + sep;
            else ss = ss + StationID.ToString() + sep;

            string br = ")";
            if (bracket.Contains("[")) br = "]";
            if (bracket.Contains("{")) br = "}";
            if (bHasName) ss = ss + "AID:" + ActionID.ToString() + br;
            else ss = ss + ActionID.ToString() + br;

            return ss;
        }
    }
}

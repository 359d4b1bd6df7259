/*
 * Builds one semicolon-separated text record of the robot's pose, selected sensor slots, time and
 * LED state, and appends it to _Archive_Str. LoadAI writes that string's header and UnLoadAI saves
 * it. Pose values are scaled by 1000 and truncated to int, so Position.X of 1.2345 is written as
 * PX:1234.
 */
using System;

using CS.Math3D;
using CS.Base.Doc;


namespace CS.NorleFen.Lib
{
    public partial class BRASAREL_WheelWithArm_RobotEntity
    {
        /// <summary>
        /// Update calls this once per frame while in the virtual field. The record ends in CR LF,
        /// so each frame becomes one line of the archive.
        /// </summary>
        private void ArchiveData()
        {
            string s2 = "";
            s2 += "DT:" + System.DateTime.Now.ToString() + ";";
            s2 += "PX:" + ( (int) (Position.X * 1000)).ToString() + ";";
            s2 += "PY:" + ((int)(Position.Y * 1000)).ToString() + ";";
            s2 += "PZ:" + ((int)(Position.Z * 1000)).ToString() + ";";
            s2 += "RX:" + ((int)(Rotation.X * 1000)).ToString() + ";";
            s2 += "RY:" + ((int)(Rotation.Y * 1000)).ToString() + ";";
            s2 += "RZ:" + ((int)(Rotation.Z * 1000)).ToString() + ";";
            // Each group is keyed by its offset from its first slot. Slots 33 to 41 become L0 to
            // L8, slots 42 to 44 become C0 to C2, and slots 25 to 27 become U0 to U2.
            for(int i=33;i<42;i++)
                s2 += "L" + (i-33).ToString() + ":" + mSensorValues[i].ToString() + ";";
            for (int i = 42; i < 45; i++)
                s2 += "C"+(i - 42).ToString() + ":" + mSensorValues[i].ToString() + ";";
            for (int i = 25; i < 28; i++)
                s2 += "U"+(i - 25).ToString() + ":" + mSensorValues[i].ToString() + ";";
            s2 += "CP:" + mSensorValues[58].ToString() + ";";

            // The time field uses the same timer choice as GetData, scaled to thousandths. A
            // Simu_Time of 3.5 gives T:3500.
            if (_field_state == FieldState.VirtualField)
                s2 += "T:" + ((int)(Virtual_Time * 1000)).ToString() + ";";
            else
                s2 += "T:" + ((int)(Simu_Time * 1000)).ToString() + ";";
            s2 += "TX:" + mSensorValues[56].ToString() + ";";
            s2 += "TY:" + mSensorValues[57].ToString() + ";";
            s2 += "ST:" + mSensorValues[22].ToString() + ";";
            s2 += "W1:" + mSensorValues[6].ToString() + ";";
            s2 += "W2:" + mSensorValues[7].ToString() + ";";
            s2 += "LED1:" + mSensorValues[18].ToString() + ";";
            s2 += "LED2:" + mSensorValues[19].ToString() + ";\r\n";
            _Archive_Str += s2;

        }

    }//end of class
}//end of name space

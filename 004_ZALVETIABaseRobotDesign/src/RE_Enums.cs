using System;

namespace CS.Base.RobotDesign
{
    /// <summary>
    /// Robot part types. The numbers carry meaning: 0..5 are passive parts (InOut.None), 6..23
    /// actuators (Out), 24 and up sensors (In); ArmCenter..Wheel3 are joints and BackLeft..Wheel
    /// wheels (RE_Component.Init); MAX_INDEPENDENT &lt; actuators &lt; MAX_INSIDE &lt; sensors &lt;
    /// MAX, and Distance..MAX is the sensor scan range (WheelBot_Real); every value stays below 62
    /// (the per-part arrays).
    /// </summary>
    public enum COMPONENT_ENUM
    {
        NONE = 0,
        Chassis = 1,
        LED_Team = 2,
        CasterWheel = 3,
        MAX_INDEPENDENT = 5,
        ArmCenter = 6,
        Wheel3 = 7,
        BackLeft = 8,
        Wheel = 9,
        MainWheel = 10,
        AuxWheel = 11,
        ClipWheel = 12,
        Wheel4 = 13,
        MAX_INSIDE = 23,
        Distance = 24,
        // COMPASS_BLUE..HSV are the sensor bars of the Rescue panel, in bar order: three steady
        // bars, the left and right colour sensors (R, G, B each), two HSV bars, RSS and V_RSS.
        COMPASS_BLUE = 25,
        COMPASS_RED = 26,
        COMPASS_BLACK = 27,
        CS_L_R = 28,
        CS_L_G = 29,
        CS_L_B = 30,
        CS_R_R = 31,
        CS_R_G = 32,
        CS_R_B = 33,
        HSV_Away = 34,
        HSV_Front = 35,
        RSS = 38,
        V_RSS = 39,
        AOT_ENGINEENGERY = 40,
        Unknown = 44,
        HSV = 45,
        MAX = 60,
    }

    /// <summary>
    /// Controller pins: 1..8 and 13..16 are tested by number (WheelBot_Real).
    /// </summary>
    public enum PIN_ENUM
    {
        NONE = 0,
        PIN1, PIN2, PIN3, PIN4, PIN5, PIN6, PIN7, PIN8,
        PIN9, PIN10, PIN11, PIN12, PIN13, PIN14, PIN15, PIN16,
    }

    public enum InOut
    {
        None,
        In,
        Out,
    }

    public enum ComponentCategory
    {
        Sensor,
        Wheel,
        Linker,
    }

    public enum RobotType
    {
        None,
    }

    [Serializable]
    public class WheelDesign
    {
        public WheelDesign Clone()
        {
            return (WheelDesign)MemberwiseClone();
        }
    }

    [Serializable]
    public class LinkerDesign
    {
        public LinkerDesign Clone()
        {
            return (LinkerDesign)MemberwiseClone();
        }
    }

    [Serializable]
    public class SensorDesign
    {
        public SensorDesign Clone()
        {
            return (SensorDesign)MemberwiseClone();
        }
    }
}

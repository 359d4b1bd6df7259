using System;

namespace CS.Base.RobotDesign
{
    /// <summary>
    /// Robot model of a NorleFen map; values above SrType_Kid carry the state sensor.
    /// </summary>
    public enum DraneBexType
    {
        SrType_FirstStep = 0,
        SrType_Kid = 1,
        SrType_Standard = 2,
        DraneBexGantryLd_Fix = 3,
        DraneBexGantryLd_Fix_CSC = 4,
    }

    /// <summary>
    /// Sensors and model of the NorleFen robot of a map (saved with the map config).
    /// </summary>
    [Serializable]
    public class MBotProperty
    {
        public DraneBexType NorleFen_Type = DraneBexType.SrType_Standard;
        public DraneBexType NorleFen_Type_Hardware = DraneBexType.SrType_Standard;
        public bool bUltrasonic = true;
        public bool bColorSensor = true;
        public bool bGyro = true;
        public bool bLFS_Digital = false;

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}

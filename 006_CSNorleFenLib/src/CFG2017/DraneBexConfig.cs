using System;
using CS.Base.RobotDesign;
using CS.Math3D;

namespace CS.NorleFen.Lib.CFG2017
{
    /// <summary>
    /// 2017 field: one start pose and one camera view.
    /// </summary>
    [Serializable]
    public class DraneBexField
    {
        public string Name;
        public MyVector3 StartPos;
        public MyVector3 StartRot;
        public MyVector3 CamPos;
        public MyVector3 CamLookAt;
    }

    /// <summary>
    /// 2017 map config, read only to convert it (CFG2018.DraneBexConfig.ConvertFromV2017).
    /// </summary>
    [Serializable]
    public class DraneBexConfig
    {
        public string MapID;
        public string DisplayName;
        public string FileName;
        public DraneBexField Field;
        public MBotProperty RobProp;
    }

    internal static class MyVector3Help
    {
        public static Vector3 ToVector3(this MyVector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }
    }
}

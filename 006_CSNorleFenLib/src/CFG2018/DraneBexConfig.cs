using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CS.Base.Doc;
using CS.Base.RobotDesign;
using CS.Math3D;

namespace CS.NorleFen.Lib.CFG2018
{
    /// <summary>
    /// Six values of a pose or of a mesh scale and rotation.
    /// </summary>
    [Serializable]
    public class CVector6
    {
        public float X, Y, Z, rX, rY, rZ;

        public CVector6()
        {
        }

        public CVector6(float x, float y, float z, float rx, float ry, float rz)
        {
            X = x; Y = y; Z = z; rX = rx; rY = ry; rZ = rz;
        }
    }

    /// <summary>
    /// One field object: model file, pose and mesh scale/rotation (the shape GenObjXML writes).
    /// </summary>
    [Serializable]
    public class DraneBexObj
    {
        public CVector6 Pos = new CVector6();
        public CVector6 Mesh_Scale_Rot = new CVector6(1, 1, 1, 0, 0, 0);
        public string ObjFile;

        public object Clone()
        {
            DraneBexObj o = (DraneBexObj)MemberwiseClone();
            o.Pos = Pos.MemberwiseCloneOf();
            o.Mesh_Scale_Rot = Mesh_Scale_Rot.MemberwiseCloneOf();
            return o;
        }
    }

    static class CloneHelp
    {
        public static CVector6 MemberwiseCloneOf(this CVector6 v)
        {
            return v == null ? null : new CVector6(v.X, v.Y, v.Z, v.rX, v.rY, v.rZ);
        }
    }

    public enum StPointType
    {
        StPoint_1 = 0,
        StPoint_2 = 1,
        StPoint_4 = 2,
        StPoint_8 = 3,
    }

    /// <summary>
    /// A start, end or reset point. StPoint_1 keeps Rot; StPoint_2/4/8 offer 4/8/16 headings
    /// from North anticlockwise, and SlectedDiretion picks one.
    /// </summary>
    [Serializable]
    public class StPoint
    {
        public string Name;
        public Vector3 Pos;
        public Vector3 Rot;
        public int SlectedDiretion = 0;
        public StPointType SP_Type = StPointType.StPoint_1;

        public int GetDirectionNum()
        {
            if (SP_Type == StPointType.StPoint_2) return 4;
            if (SP_Type == StPointType.StPoint_4) return 8;
            if (SP_Type == StPointType.StPoint_8) return 16;
            return 1;
        }

        /// <summary>
        /// Rotation with the chosen heading: North is yaw 0, each step turns anticlockwise.
        /// </summary>
        public Vector3 GetRot()
        {
            int n = GetDirectionNum();
            if (n == 1)
                return Rot;
            float yaw = (360f - SlectedDiretion * 360f / n) % 360f;
            return new Vector3(Rot.X, yaw, Rot.Z);
        }

        public StPoint Clone()
        {
            return (StPoint)MemberwiseClone();
        }

        public override string ToString()
        {
            return Name ?? "";
        }
    }

    [Serializable]
    public class CamView
    {
        public Vector3 Pos;
        public Vector3 LookAt;
    }

    /// <summary>
    /// One selectable view of a field: camera, start and end points, reset points.
    /// </summary>
    [Serializable]
    public class CBotAndView
    {
        public string Name;
        public CamView CamPos = new CamView();
        public StPoint StP = new StPoint();
        public StPoint EndP = new StPoint();
        public List<StPoint> ResetPts = new List<StPoint>();

        public override string ToString()
        {
            return Name ?? "";
        }
    }

    [Serializable]
    public class DraneBexField
    {
        public string Name;
        public int SelBVIdx = 0;
        public List<CBotAndView> BotAndViews = new List<CBotAndView>();

        /// <summary>
        /// Makes every view usable: missing points and lists are added, a heading outside the
        /// point's type falls back to the first one, and the selected view is kept in range.
        /// </summary>
        public void CheckStartPoints()
        {
            if (BotAndViews == null)
                BotAndViews = new List<CBotAndView>();
            if (BotAndViews.Count == 0)
                BotAndViews.Add(new CBotAndView());
            foreach (CBotAndView bv in BotAndViews)
            {
                if (bv.CamPos == null) bv.CamPos = new CamView();
                if (bv.StP == null) bv.StP = new StPoint();
                if (bv.EndP == null) bv.EndP = new StPoint();
                if (bv.ResetPts == null) bv.ResetPts = new List<StPoint>();
                foreach (StPoint p in new[] { bv.StP, bv.EndP })
                    if (p.SlectedDiretion < 0 || p.SlectedDiretion >= p.GetDirectionNum())
                        p.SlectedDiretion = 0;
            }
            if (SelBVIdx < 0 || SelBVIdx >= BotAndViews.Count)
                SelBVIdx = 0;
        }

        CBotAndView SelView()
        {
            CheckStartPoints();
            return BotAndViews[SelBVIdx];
        }

        public CVector6 GetStartPoint()
        {
            StPoint p = SelView().StP;
            Vector3 r = p.GetRot();
            return new CVector6(p.Pos.X, p.Pos.Y, p.Pos.Z, r.X, r.Y, r.Z);
        }

        public void SetStartPoint(Vector3 pos, Vector3 rot)
        {
            StPoint p = SelView().StP;
            p.Pos = pos;
            p.Rot = rot;
        }

        public void SetEndPoint(Vector3 pos, Vector3 rot)
        {
            StPoint p = SelView().EndP;
            p.Pos = pos;
            p.Rot = rot;
        }

        /// <summary>
        /// Objects of the loaded map: System\Obj.xml (unpacked map), else the editor's
        /// Field\Field\Obj.xml (GenObjXML); null when neither loads.
        /// </summary>
        public List<DraneBexObj> GetAll_DraneBexObjs()
        {
            foreach (string fn in new[] { CSF.Get(CSFolder.System) + "Obj.xml", CSF.Get(CSFolder.Field) + "Field\\Obj.xml" })
            {
                if (!File.Exists(fn))
                    continue;
                List<DraneBexObj> objs = (List<DraneBexObj>)BRASAREL.Archive.Load_XMLObj(fn, typeof(List<DraneBexObj>));
                if (objs != null)
                    return objs;
            }
            return null;
        }

        public object Clone()
        {
            return DraneBexConfig.XmlClone(this);
        }
    }

    [Serializable]
    public class MBotDesp
    {
        public MBotProperty mBotProp = new MBotProperty();
        public string BlueRob_ObjFile = "Robot";

        public object Clone()
        {
            MBotDesp d = (MBotDesp)MemberwiseClone();
            d.mBotProp = (MBotProperty)mBotProp.Clone();
            return d;
        }
    }

    /// <summary>
    /// One team's best run on a map: time in ms.
    /// </summary>
    [Serializable]
    public class NorleFenTeamResult
    {
        public string TeamName;
        public int Time;
    }

    /// <summary>
    /// A NorleFen map: field, robot, deadline and results (XML, also kept in keyed map libraries).
    /// </summary>
    [Serializable]
    public class DraneBexConfig
    {
        public string MapID;
        public string DisplayName;
        public string FileName;
        public bool bDeafault = false;
        public bool bStopAtStation = true;
        public int DL_Year = 2030;
        public int DL_Month = 12;
        public int DL_Day = 31;
        public Vector4 PitColor_Normal = new Vector4(0.2f, 0.2f, 0.2f, 0.2f);
        public Vector4 PitColor_Stopped = new Vector4(1f, 0f, 0f, 1f);
        public DraneBexField Field = new DraneBexField();
        public MBotDesp RobDesp = new MBotDesp();
        public List<NorleFenTeamResult> Results = new List<NorleFenTeamResult>();

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(DisplayName))
                return DisplayName;
            return FileName ?? MapID ?? "";
        }

        public object Clone()
        {
            return XmlClone(this);
        }

        internal static object XmlClone(object o)
        {
            XmlSerializer xs = new XmlSerializer(o.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                xs.Serialize(ms, o);
                ms.Position = 0;
                return xs.Deserialize(ms);
            }
        }

        /// <summary>
        /// A field with one view whose start and end points sit at the origin.
        /// </summary>
        public void InitDefaultConfig()
        {
            Field = new DraneBexField();
            Field.Name = "Default";
            Field.CheckStartPoints();
            Field.BotAndViews[0].Name = "Default";
            Field.BotAndViews[0].StP.Name = "Start";
            Field.BotAndViews[0].EndP.Name = "End";
            Field.BotAndViews[0].CamPos.Pos = new Vector3(0, 3, -1);
            RobDesp = new MBotDesp();
            Results = new List<NorleFenTeamResult>();
        }

        public static DraneBexConfig LoadDraneBexConfig(string fn)
        {
            if (!File.Exists(fn))
                return null;
            return (DraneBexConfig)BRASAREL.Archive.Load_XMLObj(fn, typeof(DraneBexConfig));
        }

        /// <summary>
        /// A 2017 config held only the field: its start point becomes the first view.
        /// </summary>
        public static DraneBexConfig ConvertFromV2017(CFG2017.DraneBexConfig old)
        {
            DraneBexConfig cfg = new DraneBexConfig();
            cfg.InitDefaultConfig();
            if (old == null || old.Field == null)
                return cfg;
            cfg.MapID = old.MapID;
            cfg.DisplayName = old.DisplayName;
            cfg.FileName = old.FileName;
            cfg.Field.Name = old.Field.Name;
            CBotAndView bv = cfg.Field.BotAndViews[0];
            bv.StP.Pos = CFG2017.MyVector3Help.ToVector3(old.Field.StartPos);
            bv.StP.Rot = CFG2017.MyVector3Help.ToVector3(old.Field.StartRot);
            bv.CamPos.Pos = CFG2017.MyVector3Help.ToVector3(old.Field.CamPos);
            bv.CamPos.LookAt = CFG2017.MyVector3Help.ToVector3(old.Field.CamLookAt);
            if (old.RobProp != null)
                cfg.RobDesp.mBotProp = old.RobProp;
            return cfg;
        }
    }
}

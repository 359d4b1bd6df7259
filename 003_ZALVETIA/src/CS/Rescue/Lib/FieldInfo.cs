using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using CS.Math3D;
using CS.Rescue.Map;

namespace CS.Rescue.Lib
{
    /// <summary>
    /// Material of a field box; the names are written as OBJ usemtl names and must match SField.mtl.
    /// </summary>
    public enum FieldMat
    {
        Wall,
        WhiteFrame,
        TrapIn,
        TrapOut,
        Base,
        SwampLand,
        SpecialZone,
        Road,
        Obstacle,
        ObjectBox,
        Red,
        Blue,
        LightRed,
        LightBlue,
    }

    /// <summary>
    /// Area flags of the field grid; FieldDesigner writes and tests these bits as literals.
    /// EntryArea takes the last free bit; the two gentle-slope areas lie outside the byte grid, so
    /// no grid cell ever carries them.
    /// </summary>
    [Flags]
    public enum GameAreaType
    {
        ObjectBox = 0x01,
        Obstacle = 0x02,
        Trap = 0x04,
        SpecialZone = 0x08,
        SwampLand = 0x10,
        BlindArea = 0x20,
        ObjectBoxR = 0x40,
        EntryArea = 0x80,
        UGentle = 0x100,
        GGentle = 0x200,
    }

    /// <summary>
    /// One box of the field: centre (cx, cz), size width (X) by height (Z), thickness and colour.
    /// rect is the box on the ground, X/Y at the minimum corner.
    /// </summary>
    [Serializable]
    public class BoxInfo
    {
        public float cx, cz;
        public float width, height, thickness;
        public float red, green, blue;
        public FieldObjectType type = FieldObjectType.None;
        public FieldMat fm = FieldMat.Base;

        public BoxInfo()
        {
        }

        public BoxInfo(float cx, float cz, float width, float height, float thickness, float r, float g, float b)
        {
            this.cx = cx;
            this.cz = cz;
            this.width = width;
            this.height = height;
            this.thickness = thickness;
            this.red = r;
            this.green = g;
            this.blue = b;
        }

        [XmlIgnore]
        public RectangleF rect
        {
            get { return new RectangleF(cx - width / 2, cz - height / 2, width, height); }
        }
    }

    [Serializable]
    public class GemInfo
    {
        public float x, z;
        public GemType type = GemType.None;
        public int score;
    }

    /// <summary>
    /// What a loaded field holds: size (X across, Y along world Z), boxes for the mesh, gems, reset
    /// points, start points and teleport gates (index 0 = start point, 1..3 = gates).
    /// </summary>
    [Serializable]
    public class FieldInfo
    {
        public Vector2 Dimension = new Vector2(VirtualEnv.FieldWidth_V, VirtualEnv.FieldHeight_V);
        public FieldType type = FieldType.BigField;
        public List<BoxInfo> all_Boxs = new List<BoxInfo>();
        public List<GemInfo> all_gem = new List<GemInfo>();
        public List<Vector4> ResetPt = new List<Vector4>();
        public Vector4 StartPoint_BlueA;
        public Vector4 StartPoint_RedA;
        public Vector4[] TeleportBlue = new Vector4[4];
        public Vector4[] TeleportRed = new Vector4[4];
        public string BackGroundPic = "";
    }
}

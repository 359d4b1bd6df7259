/*
 * Serializable configuration types that describe a set of 3D environment objects, each with a
 * model file, a six-value pose, a transparency flag and a Guid. EnvCFG holds the list, and its
 * Clone builds a deep copy by calling Clone on each EnvObjPara, which in turn copies the pose
 * value by value. Category and Description attributes group and label the properties in a
 * PropertyGrid, while the public parameterless constructors and read-write properties are what
 * XmlSerializer needs to round-trip them.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using CMD = CS.Base.Doc;


namespace CS.Rescue
{
    /// <summary>
    /// Three position values and three rotation values kept as floats; no units or ranges are
    /// enforced.
    /// </summary>
    [Serializable]
    public class MyVector6
    {
#region 变量
        private float _X;
        private float _Y;
        private float _Z;
        private float _rX;
        private float _rY;
        private float _rZ;
#endregion
#region 构造函数
        public MyVector6(float x,float y,float z,float rx,float ry,float rz)
        {
            this._X = x;
            this._Y = y;
            this._Z = z;
            this._rX = rx;
            this._rY = ry;
            this._rZ = rz;
        }
        /// <summary>
        /// The parameterless constructor is required for XML deserialization, which then fills the
        /// values through the property setters.
        /// </summary>
        public MyVector6()
        {
            this._X = 0;
            this._Y = 0;
            this._Z = 0;
            this._rX = 0;
            this._rY = 0;
            this._rZ = 0;
        }
#endregion
#region 属性
        [CategoryAttribute("Basic"), DescriptionAttribute("The X value of position")]
        public float X
        {
            get { return _X; }
            set { _X = value; }
        }
        [CategoryAttribute("Basic"), DescriptionAttribute("The Y value of position")]
        public float Y
        {
            get { return _Y; }
            set { _Y = value; }
        }
        [CategoryAttribute("Basic"), DescriptionAttribute("The Z value of position")]
        public float Z
        {
            get { return _Z; }
            set { _Z = value; }
        }
        [CategoryAttribute("Basic"), DescriptionAttribute("The rotation X value of position")]
        public float rX 
        { 
            get { return _rX; } 
            set { _rX = value; } 
        }
        [CategoryAttribute("Basic"), DescriptionAttribute("The rotation Y value of position")]
        public float rY 
        { 
            get { return _rY; } 
            set { _rY = value; } 
        }
        [CategoryAttribute("Basic"), DescriptionAttribute("The rotation Z value of position")]
        public float rZ 
        { 
            get { return _rZ; } 
            set { _rZ = value; } 
        }
        
#endregion

        public override string ToString()
        {
            // Gives, for example, "(X:1,Y:2,Z:3,rX:0,rY:90,rZ:0)"; float formatting follows the
            // current culture, so the decimal separator may differ between machines.
            return "(X:" + X.ToString() + ",Y:" + Y.ToString() + ",Z:" + Z.ToString() + ",rX:" + rX.ToString() + ",rY:" + rY.ToString() + ",rZ:" + rZ.ToString() + ")";
        }

    }
}
namespace CS.Rescue
{
    [Serializable]
    public class EnvObjPara : ICloneable
    {
        private string _ObjFile;
        
        private bool _bTransparent = false;


        [CategoryAttribute("Basic"), DescriptionAttribute("The 3d obj file of the track")]
        public string ObjFile
        {
            get { return _ObjFile; }
            // Stores whatever CMD.CSF.GetShortFile returns for the Data folder, so reading the
            // property back can give a different string from the one assigned.
            set { _ObjFile = CMD.CSF.GetShortFile(value, CMD.CSFolder.Data); }
        }

        private MyVector6 _Pose = new MyVector6();
        [CategoryAttribute("Basic"), DescriptionAttribute("Starting Position of Blue Robot")]
        public MyVector6 Pose
        {
            get { return _Pose; }
            // Clone reads every field of the pose, so Pose must be non-null whenever Clone is
            // called.
            set { _Pose = value; }
        }

        [CategoryAttribute("Basic"), DescriptionAttribute("Transparent")]
        public bool bTransparent
        {
            get { return _bTransparent; }
            set { _bTransparent = value; }
        }

        [CategoryAttribute("Basic"), DescriptionAttribute("Object ID")]
        public Guid MyID
        {
            get { return _MyID; }
            set { _MyID = value; }
        }
        /// <summary>
        /// A fresh Guid is made for each new instance; deserialization and Clone then overwrite it
        /// through the setter.
        /// </summary>
        private Guid _MyID = Guid.NewGuid();

        public object Clone()
        {
            // The pose is rebuilt field by field so the copy shares no MyVector6 with the source.
            // MyID is copied, so the clone keeps the original's identity rather than its newly
            // generated Guid. ObjFile goes through the setter again and is passed to GetShortFile
            // a second time.
            EnvObjPara o = new EnvObjPara() { ObjFile = this._ObjFile, Pose = new MyVector6(this._Pose.X, this._Pose.Y,this._Pose.Z,this._Pose.rX,this._Pose.rY,this._Pose.rZ), MyID = this._MyID, bTransparent = this._bTransparent };
            return o;
        }
        public override string ToString()
        {
            // Returns null when no file has been set.
            return _ObjFile;
        }
    }

    [Serializable]
    public class EnvCFG
    {
        #region 属性
        /// <summary>
        /// These names fix the XML element names, so renaming them breaks loading of previously
        /// saved files.
        /// </summary>
        [XmlArray("EnvObjParas"), XmlArrayItem("EnvObjPara", typeof(EnvObjPara))]
        public List<EnvObjPara> Objects
        {
            get { return _Objects; }
            set { _Objects = value; }
        }
        #endregion
        /// <summary>
        /// Deep copy: each object is cloned, so editing the copy leaves this configuration
        /// unchanged. It returns object, so callers must cast to EnvCFG.
        /// </summary>
        public object Clone()
        {
            EnvCFG f = new EnvCFG();
            foreach (EnvObjPara e in _Objects)
            {
                f.Objects.Add((EnvObjPara)e.Clone());
            }
            return f;
        }
        /// <summary>
        /// Initialised so Objects starts empty rather than null; a null assigned through the setter
        /// would make Clone throw.
        /// </summary>
        private List<EnvObjPara> _Objects = new List<EnvObjPara>();
    }
}

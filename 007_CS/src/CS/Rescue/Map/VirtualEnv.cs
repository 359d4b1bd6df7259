/*
 * Serializable root of a map. It holds a library of environment object descriptions, two field
 * layouts and a version value, along with constants for field and object sizes and for the layer
 * image file names. Its lookup methods scan EnvObjLib for the first entry whose MyID matches and
 * return that entry's description file, its model file or the whole entry, or null when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CS.Rescue.Map
{
    [Serializable]
    public class VirtualEnv
    {
        public const string RootDir = @"ZALVETIA.C\RSC\Map\";
        
        /// <summary>
        /// The R field is 2.4 by 1.8, a 4:3 ratio.
        /// </summary>
        public const float FieldWidth_R = 2.4f;
        public const float FieldHeight_R = 1.8f;

        /// <summary>
        /// The V sizes keep the same 4:3 ratio at 1.5 times R: 2.4 × 1.5 = 3.6 and 1.8 × 1.5 = 2.7.
        /// </summary>
        public const float FieldWidth_V = 3.6f;
        public const float FieldHeight_V = 2.7f;

        public const float BlockWidth = 0.3f;

        public const float TrapCenterWidth = 0.1f;
        public const float RoadWidth = 0.04f;

        public const float RedObjectWidth = 0.06f;
        public const float GreenObjectWidth = 0.05f;
        public const float BlackObjectWidth = 0.04f;
        public const float SuperObjectWidth = 0.05f;

        public const string PFN_Background = "Background.bmp";
        public const string PFN_ObjectBox = "ObjectBox.bmp";
        public const string PFN_ObjectBoxR = "ObjectBoxR.bmp";
        public const string PFN_SpecialZone = "SpecialZone.bmp";
        public const string PFN_Trap = "Trap.bmp";
        public const string PFN_Swampland = "Swampland.bmp";
        public const string PFN_Obstacle = "Obstacle.bmp";

        /// <summary>
        /// Written as an EnvObjLib element with one EObj element for each entry.
        /// </summary>
        [XmlArray("EnvObjLib"), XmlArrayItem("EObj", typeof(EnvObjDesp))]
        public List<EnvObjDesp> EnvObjLib = new List<EnvObjDesp>();

        public FieldLayout World1 = new FieldLayout();
       public FieldLayout World2 = new FieldLayout();

        public FieldEdtion Ver = FieldEdtion.Version16;

        /// <summary>
        /// Tags each layout with its FieldType on construction; XmlSerializer also runs this
        /// parameterless constructor before it fills in the stored fields.
        /// </summary>
        public VirtualEnv()
        {
            World1.FieldType = FieldType.World1;
            World2.FieldType = FieldType.World2;
        }

        /// <summary>
        /// Linear scan in list order with the first match winning, so duplicate MyIDs resolve to
        /// the earlier entry; GetObj and GetObjDesp scan the same way.
        /// </summary>
        public string GetObjDespImage(Guid oid)
        {
            foreach (EnvObjDesp ed in this.EnvObjLib)
            {
                if (oid.Equals(ed.MyID))
                {
                    return ed.DespFile;
                }
            }

            return null;
        }

        public string GetObj(Guid oid)
        {
            foreach (EnvObjDesp ed in this.EnvObjLib)
            {
                if (oid.Equals(ed.MyID))
                {
                    return ed.ObjFile;
                }
            }

            return null;
        }

        public EnvObjDesp GetObjDesp(Guid oid)
        {
            foreach (EnvObjDesp ed in this.EnvObjLib)
            {
                if (oid.Equals(ed.MyID))
                {
                    return ed;
                }
            }

            return null;
        }
    }
}

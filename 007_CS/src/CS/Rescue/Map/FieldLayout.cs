/*
 * Serializable description of one playing field: its field type, the image file name for each
 * layer, a completion flag, and the list of objects placed on it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CS.Rescue.Map
{
    [Serializable]
    public class FieldLayout
    {
        public FieldType FieldType;

        public string Backgroud_PicFile;
        public string ObjBox_PicFile;

        public string Obstacle_PicFile;
        public string SpecialZone_PicFile;
        public string Swampland_PicFile;
        public string Trap_PicFile;

        public bool bCompleted;

        /// <summary>
        /// The XmlArray attributes write the list as a FieldObjects element with one FOBJ element
        /// for each object.
        /// </summary>
        [XmlArray("FieldObjects"),XmlArrayItem("FOBJ",typeof(FieldObject))]
        public List<FieldObject> FieldObjects = new List<FieldObject>();

        /// <summary>
        /// Scans in list order and compares against each object's ObjID, not its MyID; an empty
        /// list gives false.
        /// </summary>
        public bool IsObjOnTheField(Guid id)
        {
            foreach (FieldObject f in this.FieldObjects)
            {
                if (id.Equals(f.ObjID))
                {
                    return true;
                }
            }

            return false;
        }
    }
}

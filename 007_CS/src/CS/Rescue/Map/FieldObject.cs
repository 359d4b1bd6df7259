/*
 * Serializable placement of one object on a field: type, facing, level, position and rotation
 * floats, size, and an ObjID that starts as a fresh Guid for each new instance.
 */
using System;

namespace CS.Rescue.Map
{
    [Serializable]
    public class FieldObject
    {
        public int level = 1;

        public FieldObjectType ObjType;
        public FourDirection Direction;
        public bool bBackgroundObj;

        public Guid MyID;

        public float CX, CY, CV;
        public float rX, Rot, rZ;
        public float width, height;

        public Guid ObjID = Guid.NewGuid();
    }
}

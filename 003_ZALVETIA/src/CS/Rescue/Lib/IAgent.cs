using System;
using System.Collections.Generic;
using CS.Math3D;

namespace CS.Rescue.Lib
{
    /// <summary>
    /// A moving obstacle of world 2: wanders over the field, turning away from field edges,
    /// obstacles, traps and other moving objects.
    /// </summary>
    public class IAgent : BRASAREL_Entity
    {
        const float Step = 0.01f;
        const float Gap = 0.15f;
        static readonly Random rnd = new Random();

        readonly FieldDesigner _Field;
        List<BRASAREL_Entity> _MovingObjs;
        Vector3 _StartPos;
        float _Heading;

        public IAgent(string objFile, FieldDesigner field, List<BRASAREL_Entity> movingObjs)
        {
            _Field = field;
            _MovingObjs = movingObjs;
            List<Vector3> others = new List<Vector3>();
            foreach (BRASAREL_Entity e in movingObjs)
                others.Add(e.Position - field.Position);
            float hx = field.field_info.Dimension.X / 2, hz = field.field_info.Dimension.Y / 2;
            Vector3 p = new Vector3((float)(rnd.NextDouble() * 2 - 1) * hx, 0, (float)(rnd.NextDouble() * 2 - 1) * hz);
            p = field.FindNearestPoint_ForPlacing(p, others);
            _StartPos = p + field.Position;
            _Heading = rnd.Next(360);
            Create(objFile, "IAgent", _StartPos, new Vector3(0, _Heading, 0));
        }

        public void SetMovingObjs(List<BRASAREL_Entity> objs)
        {
            _MovingObjs = objs;
        }

        /// <summary>
        /// A step from fp to np (field coordinates) is free when np stays on the field, off
        /// obstacles and traps, and comes no closer to the field edge within Gap or to another
        /// moving object within 2 * Gap.
        /// </summary>
        bool IsFree(Vector3 fp, Vector3 np)
        {
            if (_Field.IsOutField_NoFrame(np.X, np.Z))
                return false;
            if (_Field.IsOutField_NoFrame(np.X + Math.Sign(np.X) * Gap, np.Z + Math.Sign(np.Z) * Gap)
                && (Math.Abs(np.X) > Math.Abs(fp.X) || Math.Abs(np.Z) > Math.Abs(fp.Z)))
                return false;
            if (_Field.IsInArea(np.X, np.Z, Gap / 2, GameAreaType.Obstacle | GameAreaType.Trap))
                return false;
            foreach (BRASAREL_Entity e in _MovingObjs)
            {
                if (e == null || e == this)
                    continue;
                Vector3 o = e.Position - _Field.Position;
                float dn = (o - np).magnitude;
                if (dn < Gap * 2 && dn < (o - fp).magnitude)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// One step along the heading; when blocked, a new random heading instead.
        /// </summary>
        public void Move()
        {
            double a = _Heading * Math.PI / 180;
            Vector3 fp = Position - _Field.Position;
            Vector3 np = new Vector3(fp.X + Step * (float)Math.Sin(a), fp.Y, fp.Z + Step * (float)Math.Cos(a));
            if (!IsFree(fp, np))
            {
                _Heading = rnd.Next(360);
                Rotation = new Vector3(0, _Heading, 0);
                return;
            }
            Position = np + _Field.Position;
        }

        public void ResetPose()
        {
            SetPose(_StartPos, new Vector3(0, _Heading, 0));
        }
    }
}

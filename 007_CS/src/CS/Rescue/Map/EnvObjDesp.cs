/*
 * Serializable record for one environment object: its description, model and material file names,
 * its size and timing values, a background flag, and a MyID that each new instance fills with a
 * fresh Guid.
 */
using System;

namespace CS.Rescue.Map
{
    [Serializable]
    public class EnvObjDesp
    {
        public int AppearTime=1000;

        public string DespFile;
        public string ObjFile;
        public string MtlFile;

        public float width, height;
        public Guid MyID=Guid.NewGuid();

        public bool bBackgroundObj;

        public int DisappearTime;

        /// <summary>
        /// The text joins only the description and model file names, so two entries that share both
        /// print the same.
        /// </summary>
        public override string ToString()
        {
            return "Desp:" + DespFile + " -- Obj:" + ObjFile;
        }
    }
}

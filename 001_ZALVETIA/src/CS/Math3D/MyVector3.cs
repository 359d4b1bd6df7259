using System;

namespace CS.Math3D
{
    /// <summary>
    /// Plain serialisable X/Y/Z triple used for saved camera poses.
    /// </summary>
    [Serializable]
    public struct MyVector3
    {
        public float X;
        public float Y;
        public float Z;

        public MyVector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}

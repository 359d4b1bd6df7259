using System;

namespace CS.Math3D
{
    /// <summary>
    /// Rotation conversions in the convention the simulator uses for entity rotations: Euler
    /// angles in degrees (X about the x axis, Y the heading about the up axis, Z about the z axis)
    /// and quaternions (X, Y, Z, W). QuaternionToEuler is the same formula as the simulator's own
    /// (009_RLD BRASAREL_Entity.QuaternionToEuler); EulerToQuaternion is its inverse.
    /// </summary>
    public static class CMath
    {
        const double Deg2Rad = Math.PI / 180.0;
        const double Rad2Deg = 180.0 / Math.PI;

        public static Vector4 EulerToQuaternion(Vector3 euler)
        {
            double heading = euler.Y * Deg2Rad, attitude = euler.Z * Deg2Rad, bank = euler.X * Deg2Rad;
            double c1 = Math.Cos(heading / 2), s1 = Math.Sin(heading / 2);
            double c2 = Math.Cos(attitude / 2), s2 = Math.Sin(attitude / 2);
            double c3 = Math.Cos(bank / 2), s3 = Math.Sin(bank / 2);
            return new Vector4(
                (float)(s1 * s2 * c3 + c1 * c2 * s3),
                (float)(s1 * c2 * c3 + c1 * s2 * s3),
                (float)(c1 * s2 * c3 - s1 * c2 * s3),
                (float)(c1 * c2 * c3 - s1 * s2 * s3));
        }

        public static Vector3 QuaternionToEuler(Vector4 q)
        {
            double sqx = (double)q.X * q.X, sqy = (double)q.Y * q.Y, sqz = (double)q.Z * q.Z;
            double heading = Math.Atan2(2.0 * q.Y * q.W - 2.0 * q.X * q.Z, 1 - 2 * sqy - 2 * sqz);
            double test = 2.0 * q.X * q.Y + 2.0 * q.Z * q.W;
            if (test < -1) test = -1;
            if (test > 1) test = 1;
            double bank = Math.Asin(test);
            double attitude = Math.Atan2(2.0 * q.X * q.W - 2.0 * q.Y * q.Z, 1 - 2 * sqx - 2 * sqz);
            return new Vector3((float)(attitude * Rad2Deg), (float)(heading * Rad2Deg), (float)(bank * Rad2Deg));
        }
    }
}

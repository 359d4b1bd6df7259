using System;
using System.Text;

namespace MMF_AI_Server
{
    /// <summary>
    /// Little-endian field writers/readers for the buffers of the robot AI link.
    /// </summary>
    public static class MMF_Helper
    {
        public static void AddToBuffer(ref int idx, byte[] buffer, int val)
        {
            // Four bytes in BitConverter's host byte order. The buffer needs 4 bytes free at idx,
            // or CopyTo throws.
            BitConverter.GetBytes(val).CopyTo(buffer, idx);
            idx += 4;
        }

        public static void AddToBuffer(ref int idx, byte[] buffer, bool val)
        {
            buffer[idx++] = (byte)(val ? 1 : 0);
        }

        public static void AddToBuffer(ref int idx, byte[] buffer, float val)
        {
            BitConverter.GetBytes(val).CopyTo(buffer, idx);
            idx += 4;
        }

        public static void AddToBuffer(ref int idx, byte[] buffer, string val)
        {
            // Length as an int, then the UTF-8 bytes. On a little-endian host "ab" takes 6 bytes:
            // 02 00 00 00 61 62. Null is written as length -1 with no bytes, so it reads back as
            // null while "" reads back as "".
            byte[] b = Encoding.UTF8.GetBytes(val ?? "");
            AddToBuffer(ref idx, buffer, val == null ? -1 : b.Length);
            b.CopyTo(buffer, idx);
            idx += b.Length;
        }

        public static int ReadInt(byte[] buffer, ref int idx)
        {
            int v = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            return v;
        }

        public static bool ReadBool(byte[] buffer, ref int idx)
        {
            // Any nonzero byte reads as true.
            return buffer[idx++] != 0;
        }

        public static float ReadFloat(byte[] buffer, ref int idx)
        {
            float v = BitConverter.ToSingle(buffer, idx);
            idx += 4;
            return v;
        }

        public static string ReadString(byte[] buffer, ref int idx)
        {
            int n = ReadInt(buffer, ref idx);
            // -1 is the length written for a null string.
            if (n < 0)
                return null;
            string s = Encoding.UTF8.GetString(buffer, idx, n);
            idx += n;
            return s;
        }
    }
}

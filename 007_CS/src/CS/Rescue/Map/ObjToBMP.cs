using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace CS.Rescue.Map
{
    /// <summary>
    /// Renders each world's obstacle map, the Obstacle.bmp the Rescue library reads: 200 pixels per
    /// metre (480 x 360 for World1, 720 x 540 for World2), 24 bpp, white ground and black where a
    /// robot cannot drive. Obstacles, walls and the 3D entities that are not background objects are
    /// drawn as their footprints (width x height turned by Rot), at the same place the designer
    /// shows them: pixel = (field centre - stored centre) x 200, so the map is flipped on both axes
    /// against world coordinates as the reader expects.
    /// </summary>
    public class ObjToBMP
    {
        public const float PixelsPerMetre = 200f;

        /// <summary>
        /// entityDir is the folder of the library's model files; the footprints come from the
        /// sizes stored with each placement.
        /// </summary>
        public void SaveObstacleBMP(string entityDir, VirtualEnv ve, string bmpWorld1, string bmpWorld2)
        {
            SaveWorld(ve.World1, VirtualEnv.FieldWidth_R, VirtualEnv.FieldHeight_R, bmpWorld1);
            SaveWorld(ve.World2, VirtualEnv.FieldWidth_V, VirtualEnv.FieldHeight_V, bmpWorld2);
        }

        private void SaveWorld(FieldLayout field, float fieldW, float fieldH, string file)
        {
            int w = (int)(fieldW * PixelsPerMetre + 0.1f);
            int h = (int)(fieldH * PixelsPerMetre + 0.1f);
            using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    foreach (FieldObject obj in field.FieldObjects)
                    {
                        if (obj.ObjType == FieldObjectType.Obstacle || obj.ObjType == FieldObjectType.Wall
                            || (obj.ObjType == FieldObjectType.Env_Entity && !obj.bBackgroundObj))
                        {
                            g.ResetTransform();
                            g.TranslateTransform((fieldW / 2f - obj.CX) * PixelsPerMetre, (fieldH / 2f - obj.CY) * PixelsPerMetre);
                            // The designer draws entities turned by 360 - Rot.
                            g.RotateTransform(360f - obj.Rot);
                            float ow = obj.width * PixelsPerMetre;
                            float oh = obj.height * PixelsPerMetre;
                            g.FillRectangle(Brushes.Black, -ow / 2f, -oh / 2f, ow, oh);
                        }
                    }
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                // Written through a stream: a file name with backslashes reaches the file system
                // under Mono's path mapping, which a GDI+ file name does not.
                using (FileStream fs = File.Create(file))
                {
                    bmp.Save(fs, ImageFormat.Bmp);
                }
            }
        }
    }
}

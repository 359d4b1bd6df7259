using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BRASAREL;
using CS.Math3D;
using CS.Rescue.Lib;
using CS.Rescue.Map;
using Xunit;

namespace RescueLib.Tests
{
    public class FieldModelTests
    {
        static FieldObject Obj(FieldObjectType t, float cx, float cy, float w = 0, float h = 0, FourDirection d = FourDirection.Degree0)
        {
            // Point objects such as gems and reset points keep width and height 0.
            return new FieldObject { ObjType = t, CX = cx, CY = cy, width = w, height = h, Direction = d };
        }

        static string NewDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "fld" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>World B of a field saved the way the designer saves Field.FD, loaded as Rescue loads it.</summary>
        static FieldDesigner LoadWorldB(string dir, bool bBlindArea = false)
        {
            VirtualEnv ve = new VirtualEnv();
            ve.World2.FieldObjects.AddRange(new[]
            {
                Obj(FieldObjectType.Obstacle, 1.0f, 0.5f, 0.4f, 0.4f),
                Obj(FieldObjectType.Trap, -1.0f, -0.5f, 0.3f, 0.3f),
                Obj(FieldObjectType.SpecialZone, -1.2f, 0.8f, 0.6f, 0.4f),
                Obj(FieldObjectType.SwampLand, 0.0f, -1.0f, 0.4f, 0.3f),
                Obj(FieldObjectType.ObjectBox, 1.5f, -1.1f, 0.3f, 0.3f),
                Obj(FieldObjectType.Object_Red, 0.3f, 0.3f),
                Obj(FieldObjectType.Object_Black, -0.3f, 0.3f),
                Obj(FieldObjectType.ResetPoint, 1.0f, 0.6f, 0, 0, FourDirection.Degree90),
                Obj(FieldObjectType.ResetPoint, -0.5f, 0.0f),
                Obj(FieldObjectType.Robot_BlueA, -1.5f, 1.1f, 0, 0, FourDirection.Degree180),
                Obj(FieldObjectType.Teleport_Red2, 0.5f, -0.5f),
            });
            // The layout goes through the XML file, so the load path Rescue uses is covered.
            Assert.True(Archive.Save_XMLObj(ve, typeof(VirtualEnv), Path.Combine(dir, "Field.FD")));
            VirtualEnv loaded = (VirtualEnv)Archive.Load_XMLObj(Path.Combine(dir, "Field.FD"), typeof(VirtualEnv));

            FieldDesigner f = new FieldDesigner();
            f.LoadField2016(ref loaded.World2, bBlindArea);
            return f;
        }

        [Fact]
        public void SavedFieldLoadsIntoFieldInfoAndAreaGrid()
        {
            FieldDesigner f = LoadWorldB(NewDir());
            FieldInfo fi = f.field_info;
            Assert.Equal(FieldType.BigField, fi.type);
            // World B is the big field, 3.6 wide. World A is the small one, 2.4 wide.
            Assert.Equal(3.6f, fi.Dimension.X);
            Assert.Equal(2, fi.all_gem.Count);
            Assert.Equal(GemType.Red, fi.all_gem[0].type);
            Assert.Equal(10, fi.all_gem[0].score);
            Assert.Equal(GemType.BlackGem, fi.all_gem[1].type);
            Assert.Equal(20, fi.all_gem[1].score);
            // The start point is (CX, 0, CY, heading), with Degree180 read as 180.
            Assert.Equal(new Vector4(-1.5f, 0, 1.1f, 180), fi.StartPoint_BlueA);
            Assert.Equal(fi.StartPoint_BlueA, fi.TeleportBlue[0]);
            // Teleport_Red2 fills slot 2, at a height of 0.16.
            Assert.Equal(new Vector4(0.5f, 0.16f, -0.5f, 0), fi.TeleportRed[2]);

            Assert.True(f.IsInArea(1.0f, 0.5f, 0, GameAreaType.Obstacle));
            Assert.False(f.IsInArea(0.0f, 0.0f, 0.12f, GameAreaType.Obstacle));
            // The obstacle spans X 0.8 to 1.2. With the 0.12 margin its area begins at 0.68, so
            // 0.75 counts and (0, 0) does not.
            Assert.True(f.IsInArea(0.75f, 0.5f, 0.12f, GameAreaType.Obstacle));
            // Only the middle third of a trap is the trap area.
            Assert.True(f.IsInTrap(-1.0f, -0.5f));
            // The trap spans Z -0.65 to -0.35, and its middle third is -0.55 to -0.45. So -0.37
            // lies on the trap but outside its area.
            Assert.False(f.IsInTrap(-1.0f, -0.37f));
            Assert.True(f.IsInSpecialZone(-1.2f, 0.8f));
            Assert.True(f.IsInSwampLand(0.0f, -1.0f));
            Assert.Equal(FieldObjectType.ObjectBox, f.IsInObjectBox(1.5f, -1.1f));
            // A point outside every box reads ObjectBoxBad.
            Assert.Equal(FieldObjectType.ObjectBoxBad, f.IsInObjectBox(0, 0));
            Assert.Equal((byte)(GameAreaType.SwampLand), f.GetPointType(0.0f, -1.0f));
            // Points off the field read the nearest edge cell.
            Assert.False(f.IsInSwampLand(0.0f, -9.0f));
            // X = 1.82 is beyond the half-width of 1.8, yet still within the frame.
            Assert.True(f.IsOutField_NoFrame(1.82f, 0));
            Assert.False(f.IsOutField_WithFrame(1.82f, 0));

            // Blind areas (three, each drawn with a four-strip border) come only on the big field.
            Assert.Equal(fi.all_Boxs.Count + 12, LoadWorldB(NewDir(), true).field_info.all_Boxs.Count);
            FieldDesigner small = new FieldDesigner();
            FieldLayout w1 = new VirtualEnv().World1;
            small.LoadField2016(ref w1, true);
            Assert.Equal(FieldType.SmallField, small.field_info.type);
            Assert.Equal(2.4f, small.field_info.Dimension.X);
            // The small field gets no blind areas even when they are asked for.
            Assert.Empty(small.field_info.all_Boxs);

            // Round trip of the field information file.
            string fiFile = Path.Combine(NewDir(), "DFI.FI");
            Assert.True(f.SaveFieldInfo(fiFile));
            FieldInfo back = (FieldInfo)Archive.Load_XMLObj(fiFile, typeof(FieldInfo));
            Assert.Equal(fi.all_Boxs.Count, back.all_Boxs.Count);
            Assert.Equal(fi.TeleportRed[2], back.TeleportRed[2]);
        }

        [Fact]
        public void NearestResetPointAvoidsObstaclesAndRobots()
        {
            FieldDesigner f = LoadWorldB(NewDir());
            // The reset point at (1.0, 0.6) lies in the obstacle: the search moves off it, keeping
            // clear of the obstacle by the robot gap.
            Vector4 p = f.FindNearestResetPoint(new Vector3(0.9f, 0, 0.8f), new Vector3(0, 30, 0), new List<Vector3>(), false);
            Assert.False(f.IsInArea(p.X, p.Z, 0.12f, GameAreaType.Obstacle));
            // The heading stays within 180 degrees either side of 90.
            Assert.InRange(p.W, 90 - 180, 90 + 180);
            Assert.Equal(0.032f, p.Y);

            // Same place: the search starts at the robot, which stands free, unless another
            // robot is there.
            p = f.FindNearestResetPoint(new Vector3(-0.5f, 0, 0), new Vector3(0, 0, 0), new List<Vector3>(), true);
            Assert.Equal(-0.5f, p.X);
            Assert.Equal(0f, p.Z);
            p = f.FindNearestResetPoint(new Vector3(-0.5f, 0, 0), new Vector3(0, 0, 0), new List<Vector3> { new Vector3(-0.5f, 0, 0) }, true);
            // The other robot's spot is avoided by more than 0.26 on one axis.
            Assert.True(Math.Abs(p.X + 0.5f) > 0.26f || Math.Abs(p.Z) > 0.26f);

            Vector3 place = f.FindNearestPoint_ForPlacing(new Vector3(1.0f, 0, 0.5f), new List<Vector3>());
            Assert.False(f.IsInArea(place.X, place.Z, 0.12f, GameAreaType.Obstacle));
            Vector3 parked = new Vector3(99, 0.2f, 100);
            // A point off the field comes back unchanged.
            Assert.Equal(parked, f.FindNearestPoint_ForPlacing(parked, new List<Vector3>()));
        }

        static void SaveMap(string file, Rectangle dark)
        {
            // At 5 mm a cell, 720 by 540 pixels cover 3.6 m by 2.7 m.
            using (Bitmap b = new Bitmap(720, 540, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    if (!dark.IsEmpty)
                        g.FillRectangle(Brushes.Black, dark);
                }
                b.Save(file, ImageFormat.Bmp);
            }
        }

        [Fact]
        public void ObstacleMapImagesMarkTheGridMirrored()
        {
            string dir = NewDir();
            FieldDesigner f = new FieldDesigner();
            FieldLayout empty = new VirtualEnv().World2;
            f.LoadField2016(ref empty);
            string[] names = { "ObjectBox", "Trap", "SpecialZone", "SwampLand", "Obstacle" };
            foreach (string n in names)
                SaveMap(Path.Combine(dir, n + ".bmp"), n == "Obstacle" ? new Rectangle(0, 0, 40, 40) : n == "ObjectBox" ? new Rectangle(340, 250, 40, 40) : Rectangle.Empty);
            Assert.True(f.InitFieldMapInfo(Path.Combine(dir, "ObjectBox.bmp"), Path.Combine(dir, "Trap.bmp"), Path.Combine(dir, "SpecialZone.bmp"),
                Path.Combine(dir, "SwampLand.bmp"), Path.Combine(dir, "Obstacle.bmp")));

            // Pixel column 0 / row 0 is the +X / +Z corner of the field.
            Assert.True(f.IsInArea(1.7f, 1.25f, 0, GameAreaType.Obstacle));
            Assert.False(f.IsInArea(-1.7f, -1.25f, 0, GameAreaType.Obstacle));
            // Object boxes grow by 3 cells (15 mm) beyond their picture.
            Assert.Equal(FieldObjectType.ObjectBox, f.IsInObjectBox(0.1f + 0.012f, 0));
            Assert.Equal(FieldObjectType.ObjectBoxBad, f.IsInObjectBox(0.1f + 0.03f, 0));

            // A picture of another size is refused.
            using (Bitmap small = new Bitmap(480, 360, PixelFormat.Format24bppRgb))
                small.Save(Path.Combine(dir, "Small.bmp"), ImageFormat.Bmp);
            // Assert.Throws matches the exact type, so the refusal must throw plain Exception.
            Assert.Throws<Exception>(() => f.AddMapInfoByFile(Path.Combine(dir, "Small.bmp"), GameAreaType.Trap));
        }
    }
}

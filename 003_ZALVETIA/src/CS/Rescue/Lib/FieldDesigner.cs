/*
 * Builds a competition field from a layout and answers position queries against it. LoadField2016
 * turns each layout object into render boxes in field_info.all_Boxs, start, teleport and reset
 * poses, and per-kind collision lists, then stamps those lists as bit flags into the _MapInfo grid
 * at 200 cells per field unit. InitFieldMapInfo can OR more flags in from black-and-white mask
 * bitmaps, then grows object boxes and shrinks traps. The point queries, reset searches and gem
 * placement all read that grid, so LoadField2016 must run before them. GenFieldObjFile and
 * GenFieldObjFileVirtual write floor, walls and field_info.all_Boxs as a Wavefront OBJ mesh, and
 * SaveFieldInfo writes field_info to a file.
 */
using System;
using System.Collections.Generic;
using CS.Rescue.Map;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using CS.Math3D;
using System.Xml.Serialization;
using CBase;

namespace CS.Rescue.Lib
{
    /// <summary>
    /// Holds one field's state: field_info, which is rendered and saved, and the private collision
    /// grid with its lists. Layout loading fills both; later calls only read the grid, except
    /// InitFieldMapInfo, which adds to it.
    /// </summary>
    public class FieldDesigner
    {
        public int ID;
        /// <summary>
        /// The same object is exposed by field_info; the Add* helpers fill it through that
        /// property, and SaveFieldInfo and the OBJ writers read it.
        /// </summary>
        FieldInfo _field_info = new FieldInfo();
        //外部属性
        public FieldInfo field_info { get { return _field_info; } }
        //属性
        private FieldLayout _fieldLayout = new FieldLayout();//负责保存树形结构的字段信息
        /// <summary>
        /// Height step for layering flat floor boxes. Special zones and swamps get one level;
        /// object boxes, traps, roads and blind-area frames get two. In the mesh every box sits on
        /// the floor, so where boxes overlap, the thicker box's top is higher and shows.
        /// </summary>
        private float one_level_thick = 0.0008f;//1个level厚度
        //车==基准点,高度为模型高度
        public CS.Math3D.Vector3 Position = new CS.Math3D.Vector3(0, 0, 0);

        /// <summary>
        /// Collision lists, one per kind, filled by the Add* helpers during LoadField2016 and
        /// stamped into _MapInfo by GenerateMapInfo. Walls and obstacles share _all_Obstacles. Trap
        /// and object-box entries are separate BoxInfo objects from the ones added to
        /// field_info.all_Boxs.
        /// </summary>
        List<BoxInfo> _all_Obstacles = new List<BoxInfo>();//障碍物
        List<BoxInfo> _all_SpecialZones = new List<BoxInfo>();
        List<BoxInfo> _all_Traps = new List<BoxInfo>(); //陷阱
        List<BoxInfo> _All_SwampLand = new List<BoxInfo>();//沼泽地
        List<BoxInfo> _All_BlindArea = new List<BoxInfo>();//盲区
        List<BoxInfo> _all_ObjectBoxs = new List<BoxInfo>(); //物质箱子 //每个平面正下方
        //创建场地
        private int _MapMinX;
        /// <summary>
        /// Inclusive cell bounds of the field in _MapInfo, set by LoadField2016; getMapPt clamps
        /// every lookup into them. Until LoadField2016 runs they are all zero, so every lookup
        /// lands on cell (0,0).
        /// </summary>
        private int _MapMaxX;
        private int _MapMinY;
        private int _MapMaxY;
        /// <summary>
        /// Grid cell that field point (0,0) maps to. At 200 cells per unit, the 722 by 542 array
        /// leaves room for the big field's 720 by 540 cells. Each byte of _MapInfo holds area
        /// flags: 0x01 object box, 0x02 obstacle or wall, 0x04 trap, 0x08 special zone, 0x10 swamp,
        /// 0x20 blind area, and 0x40, which IsInObjectBox_Red reads.
        /// </summary>
        private int _center_offx = 361;
        private int _center_offy = 271;
        //与中心点相差180cm
        private byte[,] _MapInfo = new byte[722, 542];//场地信息，大小与图片大小一致

        //检测是否碰撞
        private bool IsCollision(float rob_x, float rob_z, CS.Math3D.Vector3 rob_pos)
        {
            // Square, not circular, test: a point collides with a robot only when it lies within
            // 0.26 of it on both x and z. An offset of (0.2, 0.3) is therefore clear, while a
            // difference of exactly 0.26 on both axes still counts as a collision.
            float delta_x = 0.26f;
            float delta_z = 0.26f;
            if (System.Math.Abs(rob_x - rob_pos.X) > delta_x)
                return false;
            if (System.Math.Abs(rob_z - rob_pos.Z) > delta_z)
                return false;
            return true;
        }
        private bool InTheSpace(float cx, float cz,float gap)
        {
            // True when (cx, cz) lies inside the field rectangle, centred on the origin and shrunk
            // by gap on every side. With the big field (3.6 by 2.7) and gap 0.12, x must be about
            // -1.68 to 1.68. RectangleF.Contains includes the low edges and excludes the high
            // ones.
            PointF pt = new PointF(cx, cz);
            float halfw = _field_info.Dimension.X / 2.0f - gap;
            float halfh = _field_info.Dimension.Y / 2.0f - gap;
            RectangleF rc = new RectangleF(-halfw, -halfh, 2.0f * halfw, 2.0f * halfh);
            return rc.Contains(pt);
        }
        private CS.Math3D.Vector3 FindNearestPoint(CS.Math3D.Vector4 pos, List<CS.Math3D.Vector3> oppoRob_pos,bool bInBasin)
        {
            // Searches outward from pos for a spot a robot can occupy and returns it at the fixed
            // height 0.0320. There is no iteration limit; it returns only once a candidate passes.
            // A candidate must lie inside the field less robgap and match bInBasin in special-zone
            // state. It must also clear every opponent by IsCollision and have no obstacle, object
            // box or trap among the GetMapPts samples within robgap.
            float newx,newz;
            int n = 0;
            float robgap = 0.12f;
            float zero_gap =  0.08f;
            while (true)
            {
                // Candidate n walks a 5 by 5 grid of offsets from -1 to 3 times zero_gap, and
                // every 25 candidates the grid is scaled up by one step. For example, n = 7 gives
                // step 1, offx 1, offz 2, so (X, Z + 0.08). n = 27 gives step 2, offx 0, offz 2,
                // so (X - 0.16, Z + 0.16).
                int step = n / 25 + 1;
                int temp = n % 25;
                int offx = temp / 5;
                int offz = temp % 5;
                newx = pos.X + step * (offx - 1) * zero_gap;
                newz = pos.Z + step * (offz - 1) * zero_gap;
                // Without this override n = 0 would test the grid corner (X - 0.08, Z - 0.08);
                // with it, a free current position is returned unchanged.
                if (n == 0)//原地不动的情况
                {
                    newx = pos.X;
                    newz = pos.Z;
                }
                // n advances before the checks, so every continue moves on to a new candidate.
                n++;
                if (!InTheSpace(newx,newz,robgap))
                    continue;
                bool bSpecialZone = IsInSpecialZone(newx, newz);
                // A robot that started inside a special zone is only placed inside one, and a
                // robot that started outside only outside.
                if (bInBasin != bSpecialZone)
                    continue;
                bool bPass=true;
                {
                    foreach (CS.Math3D.Vector3 v in oppoRob_pos)
                    {
                        if (IsCollision(newx, newz, v))
                        {
                            bPass = false;
                            break;
                        }
                    }
                }
                //排除障碍物
                if (bPass && IsInArea(newx, newz, robgap, GameAreaType.Obstacle))
                    bPass = false;
                //排除物质箱子
                if (bPass && IsInArea(newx, newz, robgap, GameAreaType.ObjectBox))
                    bPass = false;
                if (bPass && IsInArea(newx, newz, robgap, GameAreaType.Trap))  //避开陷阱
                    bPass = false;
                if (bPass)
                    break;
            }
            return new CS.Math3D.Vector3(newx, 0.0320f, newz);
        }
        /// <summary>
        /// Returns a free pose near postion, with the spot in X, Y, Z and a heading in W. With
        /// bSamePlace true, the search starts from postion and its Y rotation. Otherwise it starts
        /// from the field_info.ResetPt entry at the smallest squared distance. If that list is
        /// empty, postion is kept.
        /// </summary>
        public CS.Math3D.Vector4 FindNearestResetPoint(CS.Math3D.Vector3 postion, CS.Math3D.Vector3 Rotation, List<CS.Math3D.Vector3> opporob_pos, bool bSamePlace)
        {
            CS.Math3D.Vector4 pos = new CS.Math3D.Vector4(postion.X, postion.Y, postion.Z, Rotation.Y);
            CS.Math3D.Vector4 pos0 = pos;
            // Special-zone state is read at the original position, before any move to a reset
            // point. FindNearestPoint then keeps the robot in or out of a zone as it was.
            bool bSpecialZone = IsInSpecialZone(pos.X, pos.Z);
            if (!bSamePlace)
            {
                List<CS.Math3D.Vector4> pts = field_info.ResetPt;
                // Start value far above any squared distance on the field, so the first reset
                // point is taken at once; on ties the earlier point stays.
                float mindis = int.MaxValue;
                foreach (CS.Math3D.Vector4 vt in pts)
                {
                    float d = (vt.X - pos.X) * (vt.X - pos.X) + (vt.Z - pos.Z) * (vt.Z - pos.Z);
                    if (d < mindis)
                    {
                        mindis = d;
                        pos0 = vt;
                    }
                }
                pos = pos0;
            }
            CS.Math3D.Vector3 npos = FindNearestPoint(pos, opporob_pos, bSpecialZone);//找一个能容下的位置
            // Seeded with the current millisecond (0 to 999), so two calls in the same millisecond
            // draw the same heading.
            Random r = new Random(DateTime.Now.Millisecond);
            // Heading is the chosen pose's W plus r.Next(360) - 180, i.e. W - 180 to W + 179
            // degrees; for example, W 90 with Next 45 gives -45. Y is forced to 0.0320 whatever
            // the reset point stored.
            return new CS.Math3D.Vector4(npos.X, 0.0320f, npos.Z, pos.W + r.Next(360) - 180);
        }
        public CS.Math3D.Vector3 FindNearestPoint_ForPlacing(CS.Math3D.Vector3 pos, List<CS.Math3D.Vector3> oppoRob_pos)
        {
            // Like FindNearestPoint but with a 3 by 3 grid of offsets -1 to 1 times robgap, and
            // with no special-zone, object-box or trap check. After 6000 candidates it gives up
            // and returns pos unchanged. A position with X above 100 is returned as given without
            // searching.
            if ((float)(pos.X) > 100)
                return pos;
            float newx, newz;
            int n = 0;
            float robgap = 0.12f;
            int loop = 0;

            while (true)
            {
                loop++;
                // The cap counts every candidate, including those rejected for lying outside the
                // field.
                if (loop > 6000)
                    return pos;
                // For example, n = 10 gives step 2, temp 1, offx 0, offz 1, so (X - 0.24, Z). Temp
                // 4 is offset (0, 0), so pos itself is tested again once per ring.
                int step = n / 9 + 1;
                int temp = n % 9;
                int offx = temp / 3;
                int offz = temp % 3;
                newx = pos.X + step * (offx - 1) * robgap;
                newz = pos.Z + step * (offz - 1) * robgap;
                if (n == 0)//原地不动的情况
                {
                    newx = pos.X;
                    newz = pos.Z;
                }
                n++;
                if (!InTheSpace(newx, newz, robgap))
                    continue;
                bool bPass = true;
                {
                    foreach (CS.Math3D.Vector3 v in oppoRob_pos)
                    {
                        if (IsCollision(newx, newz, v))
                        {
                            bPass = false;
                            break;
                        }
                    }
                }
                //排除障碍物
                if (bPass && IsInArea(newx, newz, robgap, GameAreaType.Obstacle))
                    bPass = false;
                if (bPass)
                    break;
            }
            return new CS.Math3D.Vector3(newx, 0.0320f, newz);
        }

        #region 保存场地
        //保存场地信息到文件
        public bool SaveFieldInfo(string filename)
        {
            try
            {
                // Any exception from the save is swallowed and reported only as false.
                BRASAREL.Archive.Save_XMLObj(_field_info, typeof(FieldInfo), filename);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool SaveFieldInfo()
        {
            // Asks for a file name with a save dialog, suggesting DFI and the .FI filter, then
            // saves there. Cancel returns false without writing anything.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = "DFI";
            saveFileDialog.AddExtension = true;
            saveFileDialog.Filter = "Field Information|*.FI|ALL File|*.*";
            saveFileDialog.Title = "Save Field info into File.";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                return SaveFieldInfo(saveFileDialog.FileName);
            return false;
        }
        #endregion

        #region 创建场地 1.0
        private BoxInfo AddSpecialZone(CS.Rescue.Map.FieldObject fob)
        {
            // Makes a one-level light-blue floor box from the layout object's centre and size and
            // records it for the 0x08 flag. It returns the same instance for rendering.
            float thick = 1.0f * one_level_thick;
            float r = 0.3f;
            float g = 0.6f;
            float b = 0.9f;
            BoxInfo bi = new BoxInfo(fob.CX, fob.CY, fob.width, fob.height, thick, r, g, b);
            bi.type = fob.ObjType;
            bi.fm = FieldMat.SpecialZone;
            _all_SpecialZones.Add(bi);
            return bi;
        }
        private void AddBlindArea()
        {
            // Places three blind areas of fixed size at random centres. Only a grey frame round
            // each is added to field_info.all_Boxs; the areas themselves go to _All_BlindArea,
            // which GenerateMapInfo stamps with 0x20.
            Random r = new Random(DateTime.Now.Millisecond);
            {
                // r.Next(-100, 100) yields -100 to 99. The first area's centre x is therefore -1.5
                // to 1.485 and z -0.5 to 0.495. The third area uses 0.011 and 0.009, giving -1.1
                // to 1.089 and -0.9 to 0.891.
                int x = r.Next(-100, 100);
                int y = r.Next(-100, 100);
                BoxInfo bi = new BoxInfo(x * 0.015f, y * 0.005f, 0.2f, 0.6f, 0.0010f, 0.0f, 0.0f, 0.0f);
                _All_BlindArea.Add(bi);
            }
            {
                int x = r.Next(-100, 100);
                int y = r.Next(-100, 100);
                BoxInfo bi = new BoxInfo(x * 0.015f, y * 0.005f, 0.4f, 0.4f, 0.0010f, 0.0f, 0.0f, 0.0f);
                _All_BlindArea.Add(bi);

            }
            {
                int x = r.Next(-100, 100);
                int y = r.Next(-100, 100);
                BoxInfo bi = new BoxInfo(x * 0.011f, y * 0.009f, 0.6f, 0.2f, 0.0010f, 0.0f, 0.0f, 0.0f);
                _All_BlindArea.Add(bi);
            }
            //画出图像
            BoxInfo temp;
            // Each frame is four 0.002-wide strips just outside the area. The top and bottom
            // strips span the width plus both strip widths, so the corners close; the side strips
            // span only the height. For example, a 0.4 by 0.4 area gets top and bottom strips
            // 0.404 long, centred 0.201 from its centre.
            foreach (BoxInfo bi in _All_BlindArea)
            {
                float thick = 0.0020f;
                float dx = bi.rect.Width / 2 + thick / 2;
                float dy = bi.rect.Height / 2 + thick / 2;
                temp = new BoxInfo(bi.cx, bi.cz + dy, bi.rect.Width + 2 * thick, thick, 2 * one_level_thick, 0.6f, 0.6f, 0.6f);
                field_info.all_Boxs.Add(temp);
                temp = new BoxInfo(bi.cx, bi.cz - dy, bi.rect.Width + 2 * thick, thick, 2 * one_level_thick, 0.6f, 0.6f, 0.6f);
                field_info.all_Boxs.Add(temp);
                temp = new BoxInfo(bi.cx + dx, bi.cz, thick, bi.rect.Height, 2 * one_level_thick, 0.6f, 0.6f, 0.6f);
                field_info.all_Boxs.Add(temp);
                temp = new BoxInfo(bi.cx - dx, bi.cz, thick, bi.rect.Height, 2 * one_level_thick, 0.6f, 0.6f, 0.6f);
                field_info.all_Boxs.Add(temp);
            }
        }
        private BoxInfo AddSwampLand(CS.Rescue.Map.FieldObject fob)
        {
            // Same as AddSpecialZone, but grey and recorded for the 0x10 swamp flag.
            float thick = 1.0f * one_level_thick;
            float r = 0.4f;
            float g = 0.4f;
            float b = 0.4f;
            BoxInfo bi = new BoxInfo(fob.CX, fob.CY, fob.width, fob.height, thick, r, g, b);
            bi.type = fob.ObjType;
            bi.fm = FieldMat.SwampLand;
            _All_SwampLand.Add(bi);
            return bi;
        }
        private BoxInfo AddWall(CS.Rescue.Map.FieldObject fob)
        {
            // Walls and obstacles are both 0.12 thick and both go to _all_Obstacles, so they share
            // the 0x02 flag; only colour and material differ.
            float thick = 0.12f;
            float r = 0.4f;
            float g = 0.5f;
            float b = 0.4f;
            BoxInfo bi = new BoxInfo(fob.CX, fob.CY, fob.width, fob.height, thick, r, g, b);
            bi.type = fob.ObjType;
            bi.fm = FieldMat.Wall;
            _all_Obstacles.Add(bi);
            return bi;
        }
        private BoxInfo AddObstacle(CS.Rescue.Map.FieldObject fob)
        {
            // Differs from AddWall only in its green value and the Obstacle material.
            float thick = 0.12f;
            float r = 0.4f;
            float g = 0.8f;
            float b = 0.4f;
            BoxInfo bi = new BoxInfo(fob.CX, fob.CY, fob.width, fob.height, thick, r, g, b);
            bi.type = fob.ObjType;
            bi.fm = FieldMat.Obstacle;
            _all_Obstacles.Add(bi);
            return bi;
        }
        private List<BoxInfo> AddObjectBox(CS.Rescue.Map.FieldObject fob)
        {
            // Returns one orange render box with the ObjectBox material and no type set.
            // Separately, a second box of the same geometry with the layout type is recorded for
            // the 0x01 flag.
            float thick = 2.0f * one_level_thick;
            float r = 1.2f;
            float g = 0.6f;
            float b = 0.0f;
            List<BoxInfo> bis = new List<BoxInfo>();
            BoxInfo bi = new BoxInfo(fob.CX, fob.CY, fob.width, fob.height, thick, r, g, b);
            bi.fm = FieldMat.ObjectBox;
            bis.Add(bi);
            bi = new BoxInfo(fob.CX, fob.CY, fob.width, fob.height, thick, r, g, b);
            bi.type = fob.ObjType;
            _all_ObjectBoxs.Add(bi);
            return bis;
        }
        private List<BoxInfo> AddTrap(CS.Rescue.Map.FieldObject fob)
        {
            // Splits the trap footprint into thirds. The centre cell gets TrapIn, and four TrapOut
            // tiles cover the rest: the centre cells above and below, plus full-height left and
            // right columns. For example, a 0.3 by 0.3 trap at (0, 0) gives a 0.1 square centre,
            // 0.1 squares at z ±0.1, and 0.1 by 0.3 columns at x ±0.1. Only the centre third goes
            // to _all_Traps, so only it sets the trap flag.
            float t = 2.0f * one_level_thick;
            BoxInfo bi;

            float r1 = 0.0f, g1 = 0.0f, b1 = 1.8f;
            float r2 = 1.2f, g2 = 1.2f, b2 = 0.0f;

            List<BoxInfo> bis = new List<BoxInfo>();
            float w = fob.width / 3;
            float h = fob.height / 3;

            bi = new BoxInfo(fob.CX, fob.CY, w, h, t, r1, g1, b1);
            bi.fm = FieldMat.TrapIn;
            bis.Add(bi);

            bi = new BoxInfo(fob.CX, fob.CY - h, w, h, t, r2, g2, b2);
            bi.fm = FieldMat.TrapOut;
            bis.Add(bi);

            bi = new BoxInfo(fob.CX, fob.CY + h, w, h, t, r2, g2, b2);
            bi.fm = FieldMat.TrapOut;
            bis.Add(bi);

            bi = new BoxInfo(fob.CX - w, fob.CY, w, h * 3, t, r2, g2, b2);
            bi.fm = FieldMat.TrapOut;
            bis.Add(bi);

            bi = new BoxInfo(fob.CX + w, fob.CY, w, h * 3, t, r2, g2, b2);
            bi.fm = FieldMat.TrapOut;
            bis.Add(bi);

            bi = new BoxInfo(fob.CX, fob.CY, w, h, t, r1, g1, b1);
            bi.type = fob.ObjType;
            _all_Traps.Add(bi);
            return bis;
        }
        private BoxInfo AddRoad(CS.Rescue.Map.FieldObject fob)
        {
            // Roads are only rendered; they go into no collision list and set no flag in _MapInfo.
            float thick = 2.0f * one_level_thick;
            float r = 0.8f;
            float g = 0.2f;
            float b = 0.4f;

            BoxInfo bi = new BoxInfo(fob.CX, fob.CY, fob.width, fob.height, thick, r, g, b);
            bi.fm = FieldMat.Road;
            bi.type = fob.ObjType;
            return bi;
        }
        private GemInfo AddGem(CS.Rescue.Map.FieldObject fob)
        {
            // Maps gem kind to type and score: black 20, green (as GemType.Cyan) 15, red 10. Any
            // other kind leaves the GemInfo defaults. The layout's CY becomes the gem's z.
            GemInfo g = new GemInfo();
            g.x = fob.CX;
            g.z = fob.CY;
            if(fob.ObjType == CS.Rescue.Map.FieldObjectType.GemBlack  )
            {
                g.type = GemType.Black;
                g.score = 20;
            }
            if(fob.ObjType == CS.Rescue.Map.FieldObjectType.GemGreen )
            {
                g.type = GemType.Cyan;
                g.score = 15;
            }
            if(fob.ObjType == CS.Rescue.Map.FieldObjectType.GemRed  )
            {
                g.type = GemType.Red;
                g.score = 10;
            }
            return g;
        }
        private void AddResetPoint16(CS.Rescue.Map.FieldObject fob)
        {
            // Reset pose in the Vector4 layout FindNearestResetPoint reads: x, height 0.16, z, and
            // Direction times 90 as the heading. For example, a Direction value of 3 gives 270.
            CS.Math3D.Vector4 _reset = new CS.Math3D.Vector4(fob.CX, 0.16f, fob.CY, ((int)fob.Direction) * 90);
            field_info.ResetPt.Add(_reset);
        }
        private void AddRobot16(CS.Rescue.Map.FieldObject fob)
        {
            // A robot start is stored twice, as the team's start point and as teleport slot 0,
            // with height 0. Kinds other than the two start kinds change nothing.
            CS.Math3D.Vector4 _start = new CS.Math3D.Vector4(fob.CX, 0, fob.CY, ((int)fob.Direction) * 90);
            if (fob.ObjType == CS.Rescue.Map.FieldObjectType.RobotStartBlue)
            {
                field_info.StartPoint_BlueA = _start;
                field_info.TeleportBlue[0] = _start;
            }
            else if (fob.ObjType == CS.Rescue.Map.FieldObjectType.RobotStartRed)
            {
                field_info.StartPoint_RedA = _start;
                field_info.TeleportRed[0] = _start;
            }
        }
        private void AddTeleport16(CS.Rescue.Map.FieldObject fob)
        {
            // Gates 1 to 3 of each colour fill teleport slots 1 to 3; slot 0 holds the start point
            // set by AddRobot16.
            CS.Math3D.Vector4 _start = new CS.Math3D.Vector4(fob.CX, 0.16f, fob.CY, ((int)fob.Direction) * 90);
            if (fob.ObjType == FieldObjectType.GateBlue1 )
                field_info.TeleportBlue[1] = _start;
            else if (fob.ObjType == FieldObjectType.GateBlue2 )
                field_info.TeleportBlue[2] = _start;
            else if (fob.ObjType == FieldObjectType.GateBlue3 )
                field_info.TeleportBlue[3] = _start;
            else if (fob.ObjType == FieldObjectType.GateRed1  )
                field_info.TeleportRed[1] = _start;
            else if (fob.ObjType == FieldObjectType.GateRed2  )
                field_info.TeleportRed[2] = _start;
            else if (fob.ObjType == FieldObjectType.GateRed3  )
                field_info.TeleportRed[3] = _start;
        }
        #endregion

        #region 创建场地

        private void AddBox_toMapInfo(BoxInfo bi, byte type)
        {
            // Stamps a box into _MapInfo by OR-ing type into every cell it covers, so overlapping
            // kinds keep all their flags. The first cell is rect.X and rect.Y times 200 plus the
            // centre offset, truncated; width and height are rounded. For example, a rect at
            // (-0.25, 0.125) of 0.5 by 0.25 covers x 311 to 410 and y 296 to 345. A box reaching
            // past the array throws IndexOutOfRangeException.
            int minx = (int)((bi.rect.X) * 200 + _center_offx);
            int miny = (int)((bi.rect.Y) * 200 + _center_offy);
            int w = (int)((bi.rect.Width) * 200 + 0.5);
            int h = (int)((bi.rect.Height) * 200 + 0.5);
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    _MapInfo[minx + i, miny + j] |= type;
                }
            }
        }
        private void GenerateMapInfo()
        {
            // Stamps every collision list with its own flag, obstacles and walls with 0x02. It
            // only ORs, so the grid has to be cleared first, as LoadField2016 does.
            foreach (BoxInfo bi in _all_Obstacles)//障碍物
            {
                AddBox_toMapInfo(bi, 2);
            }
            foreach (BoxInfo bi in _all_ObjectBoxs)//物质箱子
            {
                AddBox_toMapInfo(bi, 0x01);
            }
            foreach (BoxInfo bi in _All_SwampLand)//沼泽地
            {
                AddBox_toMapInfo(bi, 0x10);
            }
            foreach (BoxInfo bi in _all_Traps)//陷阱
            {
                AddBox_toMapInfo(bi, 0x04);
            }
            foreach (BoxInfo bi in _All_BlindArea)//盲区
            {
                AddBox_toMapInfo(bi, 0x20);
            }
            foreach (BoxInfo bi in _all_SpecialZones)//特殊区域
            {
                AddBox_toMapInfo(bi, 0x08);
            }
        }
        public void LoadField2016(ref FieldLayout fl, bool bBlindArea = false)
        {
            // Builds the field from a layout in order: size by field type, then each object to its
            // Add* helper (kinds without a case are skipped). It then clears the grid, sets its
            // bounds, optionally adds blind areas and stamps the collision lists. An exception is
            // caught and passed to LanHelp.Show rather than thrown, leaving whatever was built so
            // far.
            try
            {
                //设置场地长宽
                if (fl.FieldType == FieldType.SmallField)
                {
                    field_info.type = FieldType.SmallField;
                    field_info.Dimension.X = 2.4f;
                    field_info.Dimension.Y = 1.8f;
                }
                else
                {
                    field_info.type = FieldType.BigField;
                    field_info.Dimension.X = 3.6f;
                    field_info.Dimension.Y = 2.7f;
                }
                //初始化
                foreach (CS.Rescue.Map.FieldObject fob in fl.FieldObjects)
                {
                    switch (fob.ObjType)
                    {
                        case FieldObjectType.ObjectBox://物质箱
                            field_info.all_Boxs.AddRange(AddObjectBox(fob));
                            break;
                        case FieldObjectType.GemRed:
                        case FieldObjectType.GemBlack:
                        case FieldObjectType.GemGreen:
                            field_info.all_gem.Add(AddGem(fob));
                            break;
                        case FieldObjectType.Obstacle://障碍物
                            field_info.all_Boxs.Add(AddObstacle(fob));
                            break;
                        case FieldObjectType.ResetPoint:
                            AddResetPoint16(fob);
                            break;
                        case FieldObjectType.Road:
                            field_info.all_Boxs.Add(AddRoad(fob));
                            break;
                        case FieldObjectType.RobotStartRed:
                        case FieldObjectType.RobotStartBlue:
                            AddRobot16(fob);
                            break;
                        case FieldObjectType.GateBlue1:
                        case FieldObjectType.GateBlue2:
                        case FieldObjectType.GateBlue3:
                        case FieldObjectType.GateRed1:
                        case FieldObjectType.GateRed2:
                        case FieldObjectType.GateRed3:
                            AddTeleport16(fob);
                            break;
                        case FieldObjectType.SpecialZone:
                            field_info.all_Boxs.Add(AddSpecialZone(fob));
                            break;
                        case FieldObjectType.SwampLand:
                            field_info.all_Boxs.Add(AddSwampLand(fob));
                            break;
                        case FieldObjectType.Trap:
                            field_info.all_Boxs.AddRange(AddTrap(fob));
                            break;
                        case FieldObjectType.Wall:
                            field_info.all_Boxs.Add(AddWall(fob));
                            break;
                    }
                }
                //清空地图信息
                for (int i = 0; i < _MapInfo.GetLength(0); i++)
                {
                    // The grid is cleared after the objects are read but before GenerateMapInfo,
                    // which only ORs flags in.
                    for (int j = 0; j < _MapInfo.GetLength(1); j++)
                    {
                        _MapInfo[i, j] = 0;
                    }
                }
                //设置场地边界
                _MapMinX = _center_offx - (int)(field_info.Dimension.X * 100 + 0.1) + 1;
                // Bounds reach half the field size in cells on either side of the centre. The big
                // field gives x 2 to 721 and y 2 to 541; the small field (2.4 by 1.8) gives x 122
                // to 601 and y 92 to 451. The + 0.1 keeps a product just below a whole number from
                // truncating one cell short.
                _MapMaxX = _center_offx + (int)(field_info.Dimension.X * 100 + 0.1);
                _MapMinY = _center_offy - (int)(field_info.Dimension.Y * 100 + 0.1) + 1;
                _MapMaxY = _center_offy + (int)(field_info.Dimension.Y * 100 + 0.1);

                // Blind areas are added only on the big field and only when asked for. They come
                // before GenerateMapInfo so that they receive the 0x20 flag.
                if (field_info.type == FieldType.BigField && bBlindArea)
                    AddBlindArea();
                GenerateMapInfo();
            }
            catch (Exception err)
            {
                LanHelp.Show("Error Info:Failed to load the competition field" + "\r\n\r\n" + err.ToString(),
                    "出错信息:装载场地出错" + "\r\n\r\n" + err.ToString());
            }
        }
        private Bitmap LoadBitmapUnlocked(string file_name)
        {
            // Copies the image into a new Bitmap and disposes the one read from disk, so the
            // returned bitmap does not keep the file open.
            using (Bitmap image = new Bitmap(Path.GetFullPath(file_name)))
            {
                return new Bitmap((Image)image);
            }
        }
        public unsafe void AddMapInfoByFile(string TBFile, GameAreaType type)
        {
            // ORs type into every grid cell whose pixel is dark, meaning its first byte (blue in
            // GDI+ byte order) is below 128. The bitmap must be exactly Dimension times 200
            // pixels, 720 by 540 for the big field, or an exception is thrown. Pixels are mirrored
            // on both axes, so the image's top-left corner lands at the field's highest x and y.
            Bitmap bmp = LoadBitmapUnlocked(TBFile);
            int w0 = (int)(field_info.Dimension.X * 200 + 0.1);
            int h0 = (int)(field_info.Dimension.Y * 200 + 0.1);
            if (bmp.Height != h0 || bmp.Width != w0)
            {
                throw new Exception("Field dimemsion is not correct!");
            }
            System.Drawing.Imaging.BitmapData PicData = bmp.LockBits(new Rectangle(0, 0, bmp.Width,
                bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp.PixelFormat);

            // Only 24-bit RGB is stepped 3 bytes per pixel; every other pixel format is stepped 4
            // bytes at a time.
            int nBytePerPix = bmp.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb ? 3 : 4;
            byte* imgScan0 = (byte*)PicData.Scan0;

            int pos = 0;
            // On the big field newposx is 361 + 360 - 1 = 720 and newposy is 271 + 270 - 1 = 540.
            // Column 0 therefore maps to x 720 and column 719 to x 1; row 539 maps to y 1.
            int newposx = _center_offx + w0 / 2 - 1;
            int newposy = _center_offy + h0 / 2 - 1;
            int mx = 0;
            int my = 0;
            for (int i = 0; i < h0; i++)
            {
                for (int j = 0; j < w0; j++)
                {
                    if (imgScan0[pos] < 128)
                    {
                        mx = newposx - j;
                        my = newposy - i;
                        _MapInfo[mx, my] |= (byte)type;
                    }
                    pos += nBytePerPix;
                }
            }
            bmp.UnlockBits(PicData);

        }
        private void PostProcessMapInfo()
        {
            // Reads from the snapshot MapInfo2, so cells changed in this pass do not feed later
            // cells. First, every cell with an ObjectBox or ObjectBoxR flag ORs its whole byte
            // into the 7 by 7 block around it. This grows those areas by 3 cells, 0.015 units, per
            // side, clipped at the array edge.
            int w0 = 722;
            int h0 = 542;
            byte[,] MapInfo2 = new byte[w0, h0];
            for (int i = 0; i < w0; i++)
                for (int j = 0; j < h0; j++)
                    MapInfo2[i, j] = _MapInfo[i, j];
            for (int i = 0; i < w0; i++)//物质箱子边界向外延伸
            {
                for (int j = 0; j < h0; j++)
                {
                    byte v = 0;
                    if ((MapInfo2[i, j] & (byte)GameAreaType.ObjectBox) > 0)
                    {
                        v = (byte)MapInfo2[i, j];
                    }
                    if ((MapInfo2[i, j] & (byte)GameAreaType.ObjectBoxR) > 0)
                    {
                        v = (byte)MapInfo2[i, j];
                    }
                    int minx = i - 3 < 0 ? 0 : (i - 3);
                    int maxx = i + 4 >= w0 ? w0 : (i + 4);
                    int miny = j - 3 < 0 ? 0 : (j - 3);
                    int maxy = j + 4 >= h0 ? h0 : (j + 4);
                    for (int mx = minx; mx < maxx; mx++)
                    {
                        for (int my = miny; my < maxy; my++)
                        {
                            _MapInfo[mx, my] |= v;
                        }
                    }
                }
            }
            // A trap cell is trimmed when any cell in its 3 by 3 neighbourhood shares no bit with
            // its own snapshot byte. Subtracting that byte removes the trap flag from edge cells,
            // shrinking traps by one cell, while bits added by the growth pass remain. Cells
            // without the trap flag have v = 0, so subtracting leaves them unchanged.
            for (int i = 0; i < w0; i++)//陷阱，边界收缩
            {
                for (int j = 0; j < h0; j++)
                {
                    byte v = 0;
                    if ((MapInfo2[i, j] & (byte)GameAreaType.Trap) > 0)
                    {
                        v = (byte)MapInfo2[i, j];
                    }
                    int minx = i - 1 < 0 ? 0 : (i - 1);
                    int maxx = i + 2 >= w0 ? w0 : (i + 2);
                    int miny = j - 1 < 0 ? 0 : (j - 1);
                    int maxy = j + 2 >= h0 ? h0 : (j + 2);
                    bool ok = false;
                    for (int mx = minx; mx < maxx; mx++)
                    {
                        for (int my = miny; my < maxy; my++)
                        {
                            if ((MapInfo2[mx, my] & v) <= 0)
                            {
                                ok = true;
                                break;
                            }
                        }
                    }
                    if (!ok)
                        continue;
                    _MapInfo[i, j] -= v;
                }
            }
        }
        //根据图片格式加载场地信息
        public bool InitFieldMapInfo(string ObjectBoxPic,string TrapPic, string SpecialZonePic, string SwampLandPic, string ObstaclePic,
            string ObjectBoxPicR = null)
        {
            // Adds flags from five mask bitmaps, plus a red object-box mask when that path is
            // given and exists, then runs PostProcessMapInfo. It ORs onto the grid from
            // LoadField2016 without clearing it, and it needs Dimension set to check each image's
            // size. On failure it reports through LanHelp.Show and returns false; masks read
            // before the failure stay in the grid, and no post-processing runs.
            try
            {
                AddMapInfoByFile(ObjectBoxPic, GameAreaType.ObjectBox);
                AddMapInfoByFile(TrapPic, GameAreaType.Trap);
                AddMapInfoByFile(SpecialZonePic, GameAreaType.SpecialZone);
                AddMapInfoByFile(SwampLandPic, GameAreaType.SwampLand);
                AddMapInfoByFile(ObstaclePic, GameAreaType.Obstacle);
                if (ObjectBoxPicR!=null && File.Exists(ObjectBoxPicR))
                {
                    AddMapInfoByFile(ObjectBoxPicR, GameAreaType.ObjectBoxR);
                }

                PostProcessMapInfo();
                return true;
            }
            catch (Exception e)
            {
                LanHelp.Show("Error Info:" + "\r\n\r\n" + e.ToString(), "出错信息:" + "\r\n\r\n" + e.ToString());
                return false;
            }
        }
        //判断某点是否在指定区域中
        public bool IsInSpecialZone(float cx, float cy)
        {
            // Point queries read the single clamped cell under (cx, cy), so a point off the field
            // reads the nearest edge cell instead of failing.
            Point pmap = GetMapXY(cx, cy);
            return (_MapInfo[pmap.X, pmap.Y] & 0x08) > 0;
        }
        public bool IsInSwampLand(float cx, float cy)
        {
            Point pmap = GetMapXY(cx, cy);
            return (_MapInfo[pmap.X, pmap.Y] & 0x10) > 0;
        }
        public bool IsInBlindArea(float cx, float cy)
        {
            Point pmap = GetMapXY(cx, cy);
            return (_MapInfo[pmap.X, pmap.Y] & 0x20) > 0;
        }
        public FieldObjectType IsInObjectBox(float cx, float cy)
        {
            Point pmap = GetMapXY(cx, cy);
            // ObjectBoxBad is the answer for a point not on an object box. The red variant below
            // tests 0x40 instead of 0x01 but returns the same two values.
            if ((_MapInfo[pmap.X, pmap.Y] & 0x01) > 0)
                return FieldObjectType.ObjectBox;
            return FieldObjectType.ObjectBoxBad;
        }
        public FieldObjectType IsInObjectBox_Red(float cx, float cy)
        {
            Point pmap = GetMapXY(cx, cy);
            if ((_MapInfo[pmap.X, pmap.Y] & 0x40) > 0)
                return FieldObjectType.ObjectBox;
            return FieldObjectType.ObjectBoxBad;
        }
        
        public byte GetPointType(float cx, float cy)
        {
            // Raw flag byte of the cell, combining every area kind stamped there.
            Point pmap = GetMapXY(cx, cy);
            return _MapInfo[pmap.X, pmap.Y];
        }
        private Point GetMapXY(float cx, float cy)
        {
            // Converts field coordinates to a grid cell at 200 cells per unit, then clamps it. For
            // example, (0.5, -0.25) gives 100 + 361 = 461 and -50 + 271 = 221 before clamping. The
            // + 0.1 keeps small float error from truncating a cell down.
            int ptx = (int)(cx * 200 + _center_offx + 0.1);
            int pty = (int)(cy * 200 + _center_offy + 0.1);
            return getMapPt(ptx, pty);
        }
        private Point getMapPt(int cx, int cy)
        {
            // Clamps an integer cell into the inclusive field bounds set by LoadField2016.
            cx = cx > _MapMaxX ? _MapMaxX : cx;
            cx = cx < _MapMinX ? _MapMinX : cx;
            cy = cy > _MapMaxY ? _MapMaxY : cy;
            cy = cy < _MapMinY ? _MapMinY : cy;
            return new Point(cx, cy);
        }
        private List<Point> GetMapPts(float cx, float cy, float gap)
        {
            // Samples the cell under (cx, cy) plus rings every 3 cells out to gap. Each ring has
            // four axis points and four diagonals at step * 0.717 cells, all clamped. A gap of
            // 0.12 is 24 cells, giving rings at 3, 6, up to 24 and 65 points in all; at step 3 the
            // diagonal offset is (int)2.151 = 2. A gap of 0 yields only the centre cell.
            Point pmap = GetMapXY(cx, cy);
            gap = (int)(gap * 200);
            List<Point> ps = new List<Point>();
            ps.Add(pmap);
            for (int step = 3; step <= gap + 2; step += 3)
            {
                ps.Add(getMapPt(pmap.X + step, pmap.Y));
                ps.Add(getMapPt(pmap.X - step, pmap.Y));
                ps.Add(getMapPt(pmap.X, pmap.Y + step));
                ps.Add(getMapPt(pmap.X, pmap.Y - step));
                int value = (int)(step * 0.717);
                ps.Add(getMapPt(pmap.X + value, pmap.Y + value));
                ps.Add(getMapPt(pmap.X - value, pmap.Y + value));
                ps.Add(getMapPt(pmap.X + value, pmap.Y - value));
                ps.Add(getMapPt(pmap.X - value, pmap.Y - value));
            }
            return ps;
        }
        public bool IsInTrap(float cx, float cy)
        {
            // Tests only the cell under the point, unlike IsInArea, so a trap right beside the
            // point is not reported.
            Point pmap = GetMapXY(cx, cy);
            return (_MapInfo[pmap.X, pmap.Y] & 0x04) > 0;
        }
        public bool IsOutField_NoFrame(float cx, float cy)
        {
            // Allows 0.01 beyond the field edge; IsOutField_WithFrame allows 0.11. On the big
            // field x 1.805 is inside here, while x 1.85 is outside here but inside with the
            // frame.
            float halfw = _field_info.Dimension.X / 2 + 0.01f;
            float halfh = _field_info.Dimension.Y / 2 + 0.01f;
            if (Math.Abs(cx) > halfw)
                return true;
            if (Math.Abs(cy) > halfh)
                return true;
            return false;
        }
        public bool IsOutField_WithFrame(float cx, float cy)
        {
            float halfw = _field_info.Dimension.X / 2 + 0.11f;
            float halfh = _field_info.Dimension.Y / 2 + 0.11f;
            if (Math.Abs(cx) > halfw)
                return true;
            if (Math.Abs(cy) > halfh)
                return true;
            return false;
        }
        public bool IsInArea(float cx, float cy, float Gap, GameAreaType type)
        {
            // Returns true as soon as any GetMapPts sample has a bit of type set. The enum's
            // numeric value is the mask, so it has to match the bits written into the grid.
            List<Point> pmap = GetMapPts(cx, cy, Gap);
            foreach (Point p in pmap)
            {
                if ((_MapInfo[p.X, p.Y] & (byte)type) > 0)
                    return true;
            }
            return false;
        }
        #endregion

        #region 生成3D地图文件
        private void WriteBoxVertex(ref string vertexs, CS.Math3D.Vector3 center, CS.Math3D.Vector3 dimension)
        {
            // Appends the eight corners of an axis-aligned box as OBJ "v" lines: first the four at
            // low Y, then the four at high Y. Each group runs +x-z, +x+z, -x+z, -x-z, and
            // WriteFaces depends on this order.
            float halfx = dimension.X / 2;
            float halfy = dimension.Y / 2;
            float halfz = dimension.Z / 2;
            vertexs += "v " + (center.X + halfx).ToString() + " " + (center.Y - halfy).ToString() + " " + (center.Z - halfz).ToString() + "\r\n";
            vertexs += "v " + (center.X + halfx).ToString() + " " + (center.Y - halfy).ToString() + " " + (center.Z + halfz).ToString() + "\r\n";
            vertexs += "v " + (center.X - halfx).ToString() + " " + (center.Y - halfy).ToString() + " " + (center.Z + halfz).ToString() + "\r\n";
            vertexs += "v " + (center.X - halfx).ToString() + " " + (center.Y - halfy).ToString() + " " + (center.Z - halfz).ToString() + "\r\n";

            vertexs += "v " + (center.X + halfx).ToString() + " " + (center.Y + halfy).ToString() + " " + (center.Z - halfz).ToString() + "\r\n";
            vertexs += "v " + (center.X + halfx).ToString() + " " + (center.Y + halfy).ToString() + " " + (center.Z + halfz).ToString() + "\r\n";
            vertexs += "v " + (center.X - halfx).ToString() + " " + (center.Y + halfy).ToString() + " " + (center.Z + halfz).ToString() + "\r\n";
            vertexs += "v " + (center.X - halfx).ToString() + " " + (center.Y + halfy).ToString() + " " + (center.Z - halfz).ToString() + "\r\n";
        }
        private string WriteFaces(ref int face_id, FieldMat fm)
        {
            // Writes the twelve triangles for the eight vertices appended last, so each
            // WriteBoxVertex must be followed by exactly one WriteFaces. face_id counts vertices
            // written so far, and OBJ indices start at 1, hence face_id + 1 to + 8. The group is
            // named by box index face_id / 8, the material by the FieldMat name, and each "a//n"
            // pairs a vertex with one of the six normals written at the file's end.
            string facestrs = "";
            int id = face_id / 8;
            facestrs += "g Cube_" + id.ToString() + "\r\n";
            facestrs += "usemtl " + fm.ToString() + "\r\n";
            facestrs += "s off \r\n";
            // Triangles come in pairs per normal: 1 (0,-1,0) for bottom corners 1-4, 2 for top
            // 5-8, 3 for the +x side 1,5,6,2, 4 for +z 2,6,7,3, 5 for -x 3,7,8,4, and 6 for -z
            // 5,1,4,8.
            facestrs += "f " + (face_id + 1).ToString() + "//" + (1).ToString() + " " + (face_id + 2).ToString() + "//" + (1).ToString() + " " + (face_id + 3).ToString() + "//" + (1).ToString() + "\r\n";
            facestrs += "f " + (face_id + 1).ToString() + "//" + (1).ToString() + " " + (face_id + 3).ToString() + "//" + (1).ToString() + " " + (face_id + 4).ToString() + "//" + (1).ToString() + "\r\n";
            facestrs += "f " + (face_id + 5).ToString() + "//" + (2).ToString() + " " + (face_id + 8).ToString() + "//" + (2).ToString() + " " + (face_id + 7).ToString() + "//" + (2).ToString() + "\r\n";
            facestrs += "f " + (face_id + 5).ToString() + "//" + (2).ToString() + " " + (face_id + 7).ToString() + "//" + (2).ToString() + " " + (face_id + 6).ToString() + "//" + (2).ToString() + "\r\n";
            facestrs += "f " + (face_id + 1).ToString() + "//" + (3).ToString() + " " + (face_id + 5).ToString() + "//" + (3).ToString() + " " + (face_id + 6).ToString() + "//" + (3).ToString() + "\r\n";
            facestrs += "f " + (face_id + 1).ToString() + "//" + (3).ToString() + " " + (face_id + 6).ToString() + "//" + (3).ToString() + " " + (face_id + 2).ToString() + "//" + (3).ToString() + "\r\n";
            facestrs += "f " + (face_id + 2).ToString() + "//" + (4).ToString() + " " + (face_id + 6).ToString() + "//" + (4).ToString() + " " + (face_id + 7).ToString() + "//" + (4).ToString() + "\r\n";
            facestrs += "f " + (face_id + 2).ToString() + "//" + (4).ToString() + " " + (face_id + 7).ToString() + "//" + (4).ToString() + " " + (face_id + 3).ToString() + "//" + (4).ToString() + "\r\n";
            facestrs += "f " + (face_id + 3).ToString() + "//" + (5).ToString() + " " + (face_id + 7).ToString() + "//" + (5).ToString() + " " + (face_id + 8).ToString() + "//" + (5).ToString() + "\r\n";
            facestrs += "f " + (face_id + 3).ToString() + "//" + (5).ToString() + " " + (face_id + 8).ToString() + "//" + (5).ToString() + " " + (face_id + 4).ToString() + "//" + (5).ToString() + "\r\n";
            facestrs += "f " + (face_id + 5).ToString() + "//" + (6).ToString() + " " + (face_id + 1).ToString() + "//" + (6).ToString() + " " + (face_id + 4).ToString() + "//" + (6).ToString() + "\r\n";
            facestrs += "f " + (face_id + 5).ToString() + "//" + (6).ToString() + " " + (face_id + 4).ToString() + "//" + (6).ToString() + " " + (face_id + 8).ToString() + "//" + (6).ToString() + "\r\n";
            // Advanced by 8 so the next box's indices follow on from these.
            face_id += 8;
            facestrs += "\r\n";
            return facestrs;
        }
        public void GenFieldObjFile(string Rescue_Directorty)
        {
            // Writes SField.Obj into Rescue_Directorty, joined by plain concatenation, so the path
            // needs its trailing separator. Existing files with these names are deleted first.
            // FileMode.OpenOrCreate does not truncate, so without deleting SField.obj (the same
            // file where case is ignored), a shorter mesh would leave old bytes at the end.
            if (File.Exists(Rescue_Directorty + "SField.bos"))
                File.Delete(Rescue_Directorty + "SField.bos");
            if (File.Exists(Rescue_Directorty + "SField.obj"))
                File.Delete(Rescue_Directorty + "SField.obj");
            if (File.Exists(Rescue_Directorty + "SField.Obj.triangle.physics.2.7.bin"))
                File.Delete(Rescue_Directorty + "SField.Obj.triangle.physics.2.7.bin");
            TextWriter s = new StreamWriter(new FileStream(Rescue_Directorty + "SField.Obj", FileMode.OpenOrCreate));
            //地面
            float plane_thickness = 0.02f;
            float xl = field_info.Dimension.X;
            float xh = field_info.Dimension.Y;
            // Field X becomes mesh X, field Y becomes mesh Z, and mesh Y points up. Walls are 0.14
            // high and centred at zz = 0.08, so they stand from 0.01 to 0.15 above the 0.02 floor
            // plate.
            float h = 0.14f;
            float zz = h / 2 + plane_thickness / 2;
            CS.Math3D.Vector3 sztemp = new CS.Math3D.Vector3(2 * plane_thickness, 2 * plane_thickness, 2 * plane_thickness);
            CS.Math3D.Vector3 sz1 = new CS.Math3D.Vector3(xl, plane_thickness, xh);
            CS.Math3D.Vector3 sz2 = new CS.Math3D.Vector3(xl, h, plane_thickness);
            CS.Math3D.Vector3 sz3 = new CS.Math3D.Vector3(xl / 2, h, plane_thickness);
            CS.Math3D.Vector3 sz4 = new CS.Math3D.Vector3(plane_thickness, h, xh);
            CS.Math3D.Vector3 sz5 = new CS.Math3D.Vector3(plane_thickness, h, xh / 2);
            string vertexs = "";//顶点
            string facestrs = "";//表面
            int face_id = 0;

            // Eight wall boxes: four outer walls just inside the field edge (sz4, sz2) and four
            // half-length inner walls a quarter of the size from the centre (sz5, sz3). On the big
            // field the right inner wall is centred at x 0.89 and spans z -0.675 to 0.675.
            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(xl / 2 - plane_thickness / 2, zz, 0), sz4);    //右边
            facestrs += WriteFaces(ref face_id, FieldMat.Wall);
            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(xl / 4 - plane_thickness / 2, zz, 0), sz5);
            facestrs += WriteFaces(ref face_id, FieldMat.Wall);

            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(-xl / 2 + plane_thickness / 2, zz, 0), sz4);    //左边
            facestrs += WriteFaces(ref face_id, FieldMat.Wall);
            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(-xl / 4 + plane_thickness / 2, zz, 0), sz5);
            facestrs += WriteFaces(ref face_id, FieldMat.Wall);

            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(0, zz, xh / 2 - plane_thickness / 2), sz2);     //上边
            facestrs += WriteFaces(ref face_id, FieldMat.Wall);
            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(0, zz, xh / 4 - plane_thickness / 2), sz3);
            facestrs += WriteFaces(ref face_id, FieldMat.Wall);

            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(0, zz, -xh / 2 + plane_thickness / 2), sz2);    //下边
            facestrs += WriteFaces(ref face_id, FieldMat.Wall);
            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(0, zz, -xh / 4 + plane_thickness / 2), sz3);
            facestrs += WriteFaces(ref face_id, FieldMat.Wall);

            //四个点
            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(xl / 4 - plane_thickness / 2, zz + h / 2, xh / 4 - plane_thickness / 2), sztemp); //右上
            // The four 0.04 cubes sit at wall-top height (y 0.15) where the inner walls cross,
            // coloured LightBlue, Blue, LightRed and Red. GenFieldObjFileVirtual does not draw
            // them.
            facestrs += WriteFaces(ref face_id, FieldMat.LightBlue);
            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(xl / 4 - plane_thickness / 2, zz + h / 2, -xh / 4 + plane_thickness / 2), sztemp);//右下
            facestrs += WriteFaces(ref face_id, FieldMat.Blue);

            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(-xl / 4 + plane_thickness / 2, zz + h / 2, xh / 4 - plane_thickness / 2), sztemp); //左上
            facestrs += WriteFaces(ref face_id, FieldMat.LightRed);
            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(-xl / 4 + plane_thickness / 2, zz + h / 2, -xh / 4 + plane_thickness / 2), sztemp);//左下
            facestrs += WriteFaces(ref face_id, FieldMat.Red);

            // Floor plate covering exactly the field, from y 0 to 0.02.
            WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(0, plane_thickness / 2, 0), sz1);      //底部
            facestrs += WriteFaces(ref face_id, FieldMat.Base);

            // Each box from field_info.all_Boxs sits on the floor with its bottom at
            // plane_thickness. Width runs along X, height along Z, and thickness is the vertical
            // size.
            foreach (BoxInfo fzi in field_info.all_Boxs)
            {
                CS.Math3D.Vector3 sz = new CS.Math3D.Vector3((float)(fzi.width), (float)(fzi.thickness), (float)(fzi.height));
				//地图比例1.0f
				CS.Math3D.Vector3 pos = new CS.Math3D.Vector3((float)(fzi.cx), plane_thickness + (float)(fzi.thickness) / 2, (float)(fzi.cz));
                WriteBoxVertex(ref vertexs, pos, sz);
                facestrs += WriteFaces(ref face_id, fzi.fm);
            }

            //文件头部
            s.WriteLine("BRASAREL");
            s.WriteLine("# http://robotfield.example");
            s.WriteLine("");
            s.WriteLine("mtllib SField.mtl");
            s.WriteLine("");
            //点数据
            s.Write(vertexs);
            //法线定义
            s.WriteLine("");
            s.WriteLine("vn  0.00 -1.00  0.00");
            s.WriteLine("vn  0.00  1.00  0.00");
            s.WriteLine("vn  1.00  0.00  0.00");
            s.WriteLine("vn -0.00 -0.00  1.00");
            s.WriteLine("vn -1.00 -0.00 -0.00");
            s.WriteLine("vn  0.00  0.00 -1.00");
            //表面
            s.WriteLine(facestrs);
            s.Close();
        }
        public void GenFieldObjFileVirtual(string Rescue_Directorty,int ID ,bool bWall)
        {
            // Same output format as GenFieldObjFile, but the file is named SField plus the ID
            // parameter, which shadows the ID field. It has no inner walls or corner cubes, and
            // bWall chooses the border. The header names SField.mtl whatever the ID.
            string FiledName = "SField" + ID.ToString();
            if (File.Exists(Rescue_Directorty + FiledName+ ".bos"))
                File.Delete(Rescue_Directorty + FiledName+ ".bos");
            if (File.Exists(Rescue_Directorty + FiledName+ ".obj"))
                File.Delete(Rescue_Directorty + FiledName+ ".obj");
            if (File.Exists(Rescue_Directorty + FiledName+ ".Obj.triangle.physics.2.7.bin"))
                File.Delete(Rescue_Directorty + FiledName+ ".Obj.triangle.physics.2.7.bin");
            TextWriter wfile = new StreamWriter(new FileStream(Rescue_Directorty + FiledName+ ".Obj", FileMode.OpenOrCreate));
            //地面
            float plane_thickness = 0.02f;
            float xl = field_info.Dimension.X;
            float xh = field_info.Dimension.Y;
            //X、Y是长度，H、ZZ都是WALL的高度
            float h = 0.14f;
            float zz = h / 2 + plane_thickness / 2;
            CS.Math3D.Vector3 planeBox = new CS.Math3D.Vector3(xl, plane_thickness, xh);
            CS.Math3D.Vector3 baseBoxX = new CS.Math3D.Vector3(xl, h, plane_thickness);
            CS.Math3D.Vector3 baseBoxY = new CS.Math3D.Vector3(plane_thickness, h, xh);
            string vertexs = "";//顶点
            string facestrs = "";//表面
            int face_id = 0;
            // Without walls, the field gets a flat white frame strip, 0.1 wide and 0.002 thick,
            // outside each edge, centred at the floor top. The base plate is 0.6 larger in both
            // directions, reaching 0.3 beyond each edge; on the small field it is 3.0 by 2.4.
            if (!bWall)//非四周WALL
            {
                //地面外延10cm
                float toff = 0.1f;
                float toff0 = 0.6f;
                CS.Math3D.Vector3 w = new CS.Math3D.Vector3(toff,0.002f, xh);
                WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(xl / 2 + toff/2, plane_thickness, 0), w);    //右边
                facestrs += WriteFaces(ref face_id, FieldMat.WhiteFrame);
                WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(-xl / 2 - toff/2, plane_thickness, 0), w);    //左边
                facestrs += WriteFaces(ref face_id, FieldMat.WhiteFrame);
                // The long strips span xl + 0.2, so they also cover the corners the side strips
                // leave open.
                w = new CS.Math3D.Vector3(xl + toff*2, 0.002f, toff);
                WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3( 0, plane_thickness, xh/2 + toff/2), w);
                facestrs += WriteFaces(ref face_id, FieldMat.WhiteFrame);
                WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(0 ,  plane_thickness, -xh / 2 - toff / 2), w);
                facestrs += WriteFaces(ref face_id, FieldMat.WhiteFrame);
                //底部
                w = new CS.Math3D.Vector3(xl + toff0, plane_thickness, xh + toff0);
                WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(0, plane_thickness/2, 0), w);   
                facestrs += WriteFaces(ref face_id, FieldMat.Base);
            }
            else//四周WALL
            {
                // With walls, only the four outer walls and a floor sized to the field are
                // written.
                WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(xl / 2 - plane_thickness / 2, zz, 0), baseBoxY);    //右边
                facestrs += WriteFaces(ref face_id, FieldMat.Wall);

                WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(-xl / 2 + plane_thickness / 2, zz, 0), baseBoxY);    //左边
                facestrs += WriteFaces(ref face_id, FieldMat.Wall);

                WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(0, zz, xh / 2 - plane_thickness / 2), baseBoxX);     //上边
                facestrs += WriteFaces(ref face_id, FieldMat.Wall);

                WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(0, zz, -xh / 2 + plane_thickness / 2), baseBoxX);    //下边
                facestrs += WriteFaces(ref face_id, FieldMat.Wall);

                WriteBoxVertex(ref vertexs, new CS.Math3D.Vector3(0, plane_thickness / 2, 0), planeBox);      //底部
                facestrs += WriteFaces(ref face_id, FieldMat.Base);
            }
            foreach (BoxInfo fzi in field_info.all_Boxs)
            {
                CS.Math3D.Vector3 sz = new CS.Math3D.Vector3((float)(fzi.width), (float)(fzi.thickness), (float)(fzi.height));
                // Placement matches GenFieldObjFile: box bottom on the floor top, width along X,
                // height along Z.
                CS.Math3D.Vector3 pos = new CS.Math3D.Vector3((float)(fzi.cx), plane_thickness + (float)(fzi.thickness) / 2, (float)(fzi.cz));
                WriteBoxVertex(ref vertexs, pos, sz);
                facestrs += WriteFaces(ref face_id, fzi.fm);
            }
            //文件头部
            wfile.WriteLine("BRASAREL");
            wfile.WriteLine("# http://robotfield.example");
            wfile.WriteLine("");
            wfile.WriteLine("mtllib SField.mtl");
            wfile.WriteLine("");
            //点数据
            wfile.Write(vertexs);
            wfile.WriteLine("");
            //法线定义
            wfile.WriteLine("vn  0.00 -1.00  0.00");
            wfile.WriteLine("vn  0.00  1.00  0.00");
            wfile.WriteLine("vn  1.00  0.00  0.00");
            wfile.WriteLine("vn -0.00 -0.00  1.00");
            wfile.WriteLine("vn -1.00 -0.00 -0.00");
            wfile.WriteLine("vn  0.00  0.00 -1.00");
            //表面
            wfile.WriteLine(facestrs);
            wfile.Close();
        }
        #endregion

        public CS.Math3D.Vector3 GetSuperGemPos_Secondary()
        {
            // Draws uniform random points in the field less 0.15 at each edge until one passes,
            // with no attempt limit and Y fixed at 0.022. A point passes when it is off swamp and
            // object boxes of either colour and has no obstacle, blind area or trap within 0.06.
            // On the big field x ranges -1.65 to 1.65 and z -1.2 to 1.2.
            Random r = new Random(DateTime.Now.Millisecond);
            CS.Math3D.Vector3 pt;
            do
            {
                float xlen = field_info.Dimension.X / 2 - 0.15f;
                float ylen = field_info.Dimension.Y / 2 - 0.15f;
                float rx = (float)r.NextDouble() * 2 - 1;
                float ry = (float)r.NextDouble() * 2 - 1;
                pt = new CS.Math3D.Vector3( rx  * xlen, 0.022f, ry * ylen);
            } while (IsInSwampLand(pt.X, pt.Z)
                || IsInObjectBox(pt.X, pt.Z) != FieldObjectType.ObjectBoxBad
                || IsInObjectBox_Red(pt.X, pt.Z) != FieldObjectType.ObjectBoxBad
                || IsInArea(pt.X, pt.Z, 0.06f, GameAreaType.Obstacle)
                || IsInArea(pt.X, pt.Z, 0.06f, GameAreaType.BlindArea)
                || IsInArea(pt.X, pt.Z, 0.06f, GameAreaType.Trap));
            return pt;
        }

        public CS.Math3D.Vector3 GetSuperGemPos_Primary(out int pos,out int PX,out int PY)
        {
            // Picks a random point on one of the four edges of the field shrunk by 0.15, retrying
            // with no attempt limit. A point is kept when it is off swamp, trap and object boxes
            // and has no obstacle within 0.04. pos returns the edge, 1 to 4, and PX, PY a 3 by 3
            // cell index of where the point lies.
            Random r = new Random(DateTime.Now.Millisecond);
            CS.Math3D.Vector3 pt;
            do
            {
                // t lies in [0, 3.999), so pos = (int)(1 + t) is 1, 2, 3 or 4 with near-equal
                // odds. The 1000 start value of pt is therefore always replaced by one of the
                // branches.
                double t = r.NextDouble() * 3.999f;
                pos=((int)(1 + t));
                pt = new CS.Math3D.Vector3(1000,1000,1000);
                float xlen = field_info.Dimension.X / 2 - 0.15f;
                float ylen = field_info.Dimension.Y / 2 - 0.15f;
                float rx = (float)(r.NextDouble() * 2 - 1);//-1-1
                PX = 0;
                PY = 0;
                //P1-右下角,出发方向x等于-1左车封口P2-左下,x等于右车封口,P3-右上,x等于左车封口,P4-左上
                if (pos == 1)
                {
                    // rx splits each edge into thirds at ±0.33. PX runs 2, 1, 0 from low to high
                    // x, and PY runs 0, 1, 2 from low to high z. On the big field, pos 1 with rx
                    // 0.5 gives (0.825, 1.2) with PX 0 and PY 2.
                    pt= new CS.Math3D.Vector3(rx * xlen, 0.022f,  ylen);
                    if (rx < -0.33)
                        PX = 2;
                    else
                    if (rx < 0.33)
                        PX = 1;
                    else
                        PX = 0;
                    PY = 2;
                }
                else
                if (pos == 2)
                {
                    // Edges 2 and 4 use rx along z, with x fixed at -xlen (PX 2) or +xlen (PX 0).
                    pt = new CS.Math3D.Vector3(-1 * xlen, 0.022f, rx * ylen);
                    PX = 2;
                    if (rx < -0.33)
                        PY = 0;
                    else
                    if (rx < 0.33)
                        PY = 1;
                    else
                        PY = 2;
                }
                else
                if (pos == 3)
                {
                    pt = new CS.Math3D.Vector3(rx * xlen, 0.022f,  -1*ylen);
                    if (rx < -0.33)
                        PX = 2;
                    else
                    if (rx < 0.33)
                        PX = 1;
                    else
                        PX = 0;
                    PY = 0;
                }
                else
                if (pos == 4)
                {
                    pt = new CS.Math3D.Vector3(1 * xlen, 0.022f, rx * ylen);
                    PX = 0;
                    if (rx < -0.33)
                        PY = 0;
                    else
                    if (rx < 0.33)
                        PY = 1;
                    else
                        PY = 2;
                }
            } while (IsInSwampLand(pt.X, pt.Z)
                || IsInTrap(pt.X, pt.Z)
                || IsInObjectBox(pt.X, pt.Z) != FieldObjectType.ObjectBoxBad
                || IsInObjectBox_Red(pt.X, pt.Z) != FieldObjectType.ObjectBoxBad
                || IsInArea(pt.X, pt.Z, 0.04f, GameAreaType.Obstacle));
            return pt;
        }
    }

}

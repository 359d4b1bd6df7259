/*
 * Builds and maintains the gem layout and robots of a rescue game on one or more fields. LoadGems
 * takes each gem in a field layout, nudges it with FindGemPos and GetMinDis to a spot away from
 * other gems and restricted areas, and then either shows it or keeps it in a per-field backup
 * list. ResetGems, GenerateGems and PlaceSuperGem later move gems between that stored layout and a
 * parking spot at (1000,1,1000), which the code treats as off the field. All of these share
 * All_AIGems, BkGemPoses_FieldA, BkGemPoses_FieldB and AllEntities, so LoadGems must run before
 * the others. The remaining methods load robot interface files, create the virtual and real
 * robots, and set start poses and the field entity.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using BRASAREL;

using CS.Device;
using CS.Math3D;

using CS.Base;
using CS.Base.Doc;
using CS.Base.RobotDesign;

using CS.Rescue.Lib;
 

namespace CS.Rescue
{
    public partial class ControlForm : Form
    {

        //背景图片的原点坐标（-300,-225） 分辨率600x450
        Vector3 ConvertImgPosToLocalPos(int imx, int imy)
        {
            Vector3 tarPos = new Vector3();
            tarPos.X = (300 - imx) * 0.004f;
            tarPos.Z = (225 - imy) * 0.004f;
            tarPos.Y = 0.06f;
            return tarPos;
        }
        Vector3 ConvertImgPosToLocalPos(Vector3 imgpos)
        {
            Vector3 tarPos = new Vector3();
            tarPos.X = (300 - imgpos.X) * 0.004f;
            tarPos.Z = (225 - imgpos.Y) * 0.004f;
            tarPos.Y = 0.06f;
            return tarPos;
        }

        void AddOneSuperGem(string Name, GemType type, int score, string objFile)
        {
            AIGemInfo gemInfo = new AIGemInfo();
            gemInfo.type = type;
            gemInfo.FID = FieldID.Virtual;
            gemInfo.score = score;
            gemInfo.OriginScore = gemInfo.score;                

            RE_GEM gem = new RE_GEM(new Vector3(1000, 1, 1000), new Vector3(0,0,0), type, objFile);
            gemInfo.gem = gem;
            All_AIGems.Add(gemInfo);
        }

        float GetMinDis(float px, float pz, FieldDesigner field)
        {
            if (px < -field.field_info.Dimension.X / 2 + 0.1) return -1;
            if (px > field.field_info.Dimension.X / 2 - 0.1) return -1;
            if (pz < -field.field_info.Dimension.Y / 2 + 0.1) return -1;
            if (pz > field.field_info.Dimension.Y / 2 - 0.1) return -1;

            if (field.IsInArea(px, pz, 0.19f, GameAreaType.EntryArea)) return -1;
            if (field.IsInArea(px, pz, 0.07f, GameAreaType.UGentle)) return -1;
            if (field.IsInArea(px, pz, 0.07f, GameAreaType.GGentle)) return -1;

            // Gem origins are in world coordinates, so the field position is subtracted to compare
            // them with the field-local point.
            Vector3 gamePos = field.Position;
            float minDis = 2147483647.0f;
            foreach (AIGemInfo ginfo in All_AIGems)
            {
                float dx = ginfo.OriginPos.X - px - gamePos.X;
                float dz = ginfo.OriginPos.Z - pz - gamePos.Z;
                float tmp = dx * dx + dz * dz;
                if (minDis > tmp) minDis = tmp;
            }
            foreach (AIGemInfo ginfo in BkGemPoses_FieldA)
            {
                float dx = ginfo.OriginPos.X - px - gamePos.X;
                float dz = ginfo.OriginPos.Z - pz - gamePos.Z;
                float tmp = dx * dx + dz * dz;
                if (minDis > tmp) minDis = tmp;
            }
            foreach (AIGemInfo ginfo in BkGemPoses_FieldB)
            {
                float dx = ginfo.OriginPos.X - px - gamePos.X;
                float dz = ginfo.OriginPos.Z - pz - gamePos.Z;
                float tmp = dx * dx + dz * dz;
                if (minDis > tmp) minDis = tmp;
            }
            return minDis;
        }

        PointF FindGemPos(GemInfo gi, FieldDesigner field)
        {
            Vector3 gamePos = field.Position;

            Random rd = new Random(DateTime.Now.Millisecond);
            float gx = 0;
            float gz = 0;

            float ox = (float)(rd.NextDouble() - 0.5) * 0.3f;
            float oz = (float)(rd.NextDouble() - 0.5) * 0.3f;

            gx = gi.x + ox;
            gz = gi.z + oz;

            List<PointF> marks = new List<PointF>();

            marks.Add(new PointF(0, 0));
            marks.Add(new PointF(0.1f, 0));
            marks.Add(new PointF(-0.1f, 0));
            marks.Add(new PointF(0, 0.1f));
            marks.Add(new PointF(0.1f, 0.1f));
            marks.Add(new PointF(-0.1f, 0.1f));
            marks.Add(new PointF(0, -0.1f));
            marks.Add(new PointF(0.1f, -0.1f));
            marks.Add(new PointF(-0.1f, -0.1f));

            marks.Add(new PointF(0.2f, 0));
            marks.Add(new PointF(-0.2f, 0));
            marks.Add(new PointF(0, 0.2f));
            marks.Add(new PointF(0.2f, 0.2f));
            marks.Add(new PointF(-0.2f, 0.2f));
            marks.Add(new PointF(0, -0.2f));
            marks.Add(new PointF(0.2f, -0.2f));
            marks.Add(new PointF(-0.2f, -0.2f));

            marks.Add(new PointF(0.3f, 0));
            marks.Add(new PointF(-0.3f, 0));
            marks.Add(new PointF(0, 0.3f));
            marks.Add(new PointF(0.3f, 0.3f));
            marks.Add(new PointF(-0.3f, 0.3f));
            marks.Add(new PointF(0, -0.3f));
            marks.Add(new PointF(0.3f, -0.3f));
            marks.Add(new PointF(-0.3f, -0.3f));

            float maxDis = 0;
            PointF selPos = marks[0];
            // Example: layout (0.5,0.2) jittered to (0.55,0.1); if the centre candidate scores
            // 0.004 it is kept, and if (0.65,0.1) then scores 0.02 the loop breaks and (0.65,0.1)
            // is returned.
            foreach (PointF pp in marks)
            {
                float x = gx + pp.X;
                float y = gz + pp.Y;
                float miDis = GetMinDis(x, y, field);
                if (miDis < 0)
                {
                    continue;
                }

                if (miDis > maxDis)
                {
                    maxDis = miDis;
                    selPos = pp;
                    if (maxDis > 0.01f)
                    {
                        break;
                    }
                }
            }
            // The best squared distance of every placement is recorded in midDises, including 0
            // when no candidate was usable.
            midDises.Add(maxDis);

            // When every candidate was rejected or touched an existing gem, the unjittered layout
            // point is used instead.
            if (maxDis == 0)
            { return new PointF(gi.x, gi.z); }
            return new PointF(gx + selPos.X, gz + selPos.Y);
        }

        void LoadGems(FieldDesigner field)
        {
            // Add Map Gems
            Vector3 gamePos = field.Position;

            float gemHeight = 0.022f;
            int gemNum = 20;
            FieldID fid = (FieldID)field.ID;
            if (fid == FieldID.Real)
            {
                gemNum = GameInfo.MaxGemNum_FieldA;
            }
            else
            { gemNum = GameInfo.MaxGemNum_FieldB; }
            // genPro is the chance that a layout gem is shown; for example a limit of 20 gems over
            // a 40-gem layout gives 0.5. When the limit is at least the layout size, genPro is at
            // least 1 and every gem is shown.
            double genPro = (float)gemNum / (float)(field.field_info.all_gem.Count);
            Random rd = new Random(DateTime.Now.Millisecond);
            string[] gPath = new string[3];
            gPath[0] = "CS.C\\RSC\\Map\\GEM\\Black";
            gPath[1] = "CS.C\\RSC\\Map\\GEM\\Green";
            gPath[2] = "CS.C\\RSC\\Map\\GEM\\Red";


            foreach (GemInfo gemi in field.field_info.all_gem)
            {
                AIGemInfo aiGem = new AIGemInfo();
                aiGem.type = gemi.type;
                PointF pp = FindGemPos(gemi, field);
                Vector3 pos = new Vector3(gamePos.X + pp.X, gemHeight, gamePos.Z + pp.Y);
                aiGem.OriginPos = pos;
                aiGem.FID = (FieldID)field.ID;
                // Base scores are 20 for black, 15 for cyan and 10 for red; a gem whose placement
                // lies in the special zone scores double, and OriginScore keeps that value for
                // ResetGems.
                if (gemi.type == GemType.BlackGem)
                {
                    aiGem.score = 20;
                }
                else if (gemi.type == GemType.CyanGem)
                {
                    aiGem.score = 15;
                }
                else if (gemi.type == GemType.RedGem)
                {
                    aiGem.score = 10;
                }
                // IsInSpecialZone receives field-local coordinates, so the field position is
                // subtracted back out.
                if (field.IsInSpecialZone(pos.X - field.Position.X, pos.Z - field.Position.Z))
                {
                    aiGem.score = aiGem.score * 2;
                }
                aiGem.OriginScore = aiGem.score;
                // Backup gems get no RE_GEM object; only their pose, score and type are kept, and
                // their FID is set to Backup so FindBkGemPos can offer them.
                if (rd.NextDouble() > genPro)
                {
                    if (fid == FieldID.Real)
                    {
                        BkGemPoses_FieldA.Add(aiGem);
                    }
                    else
                    {
                        BkGemPoses_FieldB.Add(aiGem);
                    }
                    aiGem.FID = FieldID.Backup;
                }
                else
                {
                    RE_GEM pgem = null;
                    string addedPath = "";
                    // The mesh is created at the raw layout point with a random yaw, not at
                    // OriginPos; it moves to OriginPos when ResetGems runs.
                    Vector3 rot = new Vector3(0, (float)(rd.NextDouble() * 360), 0);
                    if (gemi.type == GemType.BlackGem)
                    {
                        pgem = new RE_GEM(new Vector3(gemi.x + gamePos.X, gemHeight, gemi.z + gamePos.Z), rot, gemi.type, gPath[0] + addedPath + ".obj");
                        // gemIdxBlack, gemIdxGreen and gemIdxRed are form fields, so names keep
                        // counting up across calls for both fields.
                        pgem.Name = "Black Gem--" + (gemIdxBlack++).ToString();
                        if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.XR02)
                        {
                            pgem.MeshScale = new Vector3(1.3f, 1, 1.3f);
                        }
                    }
                    else if (gemi.type == GemType.CyanGem)
                    {
                        pgem = new RE_GEM(new Vector3(gemi.x + gamePos.X, gemHeight, gemi.z + gamePos.Z), rot, gemi.type, gPath[1] + addedPath + ".obj");
                        pgem.Name = "Cyan Gem--" + (gemIdxGreen++).ToString();
                    }
                    else if (gemi.type == GemType.RedGem)
                    {
                        pgem = new RE_GEM(new Vector3(gemi.x + gamePos.X, gemHeight, gemi.z + gamePos.Z), rot, gemi.type, gPath[2] + addedPath + ".obj");
                        pgem.Name = "Red Gem--" + (gemIdxRed++).ToString();
                    }
                    aiGem.gem = pgem;
                    All_AIGems.Add(aiGem);
                }
            }
            // Only the Virtual field receives super gems: 8 SuperBlue and 8 SuperRed worth 90
            // each, and 4 of each plus type worth 180, all parked off the field.
            if (fid == FieldID.Virtual)
            {
                for (int i = 0; i < 8; ++i)
                {
                    AddOneSuperGem("SuperBlue_" + i.ToString(), GemType.SuperBlue, 90, "CS.C\\RSC\\Map\\GEM\\SuperBlue.obj");
                    AddOneSuperGem("SuperRed_" + i.ToString(), GemType.SuperRed, 90, "CS.C\\RSC\\Map\\GEM\\SuperRed.obj");

                    if (i < 4)
                    {
                        AddOneSuperGem("SuperPlusBlue_" + i.ToString(), GemType.SuperPlusBlue, 180, "CS.C\\RSC\\Map\\GEM\\SuperPlusBlue.obj");
                        AddOneSuperGem("SuperPlusRed_" + i.ToString(), GemType.SuperPlusRed, 180, "CS.C\\RSC\\Map\\GEM\\SuperPlusRed.obj");
                    }
                }
            }
        }
        void ResetGems(FieldDesigner field)
        {
            for (int i = 0; i < All_AIGems.Count; ++i)
            {
                if (All_AIGems[i].type == GemType.BlackGem ||
                All_AIGems[i].type == GemType.CyanGem ||
                All_AIGems[i].type == GemType.RedGem)
                {
                    AIGemInfo info = new AIGemInfo();
                    info = All_AIGems[i];
                    info.score = info.OriginScore;
                    info.gem.SetPose(info.OriginPos);

                    All_AIGems[i] = info;
                }
                else
                {
                    AIGemInfo info = new AIGemInfo();
                    info = All_AIGems[i];
                    info.gem.SetPose(new Vector3(1000, 1, 1000));
                    All_AIGems[i] = info;
                }
            }
            foreach (AIGemInfo gg in BkGemPoses_FieldA)
            {
                gg.score = gg.OriginScore;
                gg.FID = FieldID.Backup;
            }
            foreach (AIGemInfo gg in BkGemPoses_FieldB)
            {
                gg.score = gg.OriginScore;
                gg.FID = FieldID.Backup;
            }
        }

        AIGemInfo FindBkGemPos(List<AIGemInfo> backupGems)
        {
            int availGemNum = 0;
            FieldID fid = (FieldID)AllEntities.CurField.ID;
            foreach (AIGemInfo info in All_AIGems)
            {
                if (info.type == GemType.BlackGem ||
                    info.type == GemType.CyanGem ||
                    info.type == GemType.RedGem)
                {
                    if (info.gem.Position.X < 100)
                    {
                        continue;
                    }
                    if (info.FID != fid)
                    { continue; }

                    availGemNum++;
                }
            }
            if (availGemNum == 0)
            {
                return null;
            }
            float possiblity = 0.08f * availGemNum;

            Random rd = new Random(DateTime.Now.Millisecond);

            if (rd.NextDouble() > possiblity)
            {
                return null;
            }
            // The start index lies between -1 and Count-1 and is clamped to 0; the scan then
            // returns the first entry from there on whose FID is still Backup, or null if none
            // remains after it.
            int startIdx = (int)((float)backupGems.Count * rd.NextDouble()) - 1;
            if (startIdx < 0) startIdx = 0;

            for (int i = startIdx; i < backupGems.Count; ++i)
            {
                if ((int)(backupGems[i].FID) == (int)FieldID.Backup)
                {
                    return backupGems[i];
                }
            }
            return null;
        }

        void GenerateGems()
        {
            if (AllEntities.CurField == null)
            { return; }
            FieldID fid = (FieldID)AllEntities.CurField.ID;
            List<AIGemInfo> backupGems = null;
            if (fid == FieldID.Real)
            { backupGems = BkGemPoses_FieldA; }
            else
                if (fid == FieldID.Virtual)
            {
                backupGems = BkGemPoses_FieldB;
            }
            if (backupGems == null)
            {
                return;
            }
            AIGemInfo info = FindBkGemPos(backupGems);
            if (info != null)
            {
                foreach (AIGemInfo gg in All_AIGems)
                {
                    if (gg.FID != fid)
                    { continue; }

                    // A gem counts as parked here when its X is at least 900, which covers the
                    // (1000,1,1000) parking spot.
                    if (gg.gem.Position.X >= 900)
                    {
                        if (info.type == gg.type)
                        {
                            gg.gem.SetPose(info.OriginPos);
                            gg.score = info.score;
                            // Setting the entry's FID to the field marks it as used, so
                            // FindBkGemPos skips it until ResetGems sets it back to Backup.
                            info.FID = fid;
                            return;
                        }
                    }
                }
            }
        }

        void ClearSuperGemInfo(DIY_WheelWithArm_RobotEntity robot)
        {
            robot.SetSuperObj(0, 0, 0);
        }

        AIGemInfo FindAvailableSuperGem(GemType type)
        {
            for (int i = All_AIGems.Count - 1; i >= 0; --i)
            {
                if (All_AIGems[i].type == type)
                {
                    if (All_AIGems[i].gem.Position.X > 999)
                    {
                        return All_AIGems[i];
                    }
                }
            }
            return null;
        }

        bool IsCloseToGems(Vector3 pos)
        {
            float mindis = 2147483647.0f;
            for (int i = All_AIGems.Count - 1; i >= 0; --i)
            {
                float dx = All_AIGems[i].OriginPos.X - pos.X;
                float dz = All_AIGems[i].OriginPos.Z - pos.Z;

                float td = dx * dx + dz * dz;
                if (td < mindis)
                {
                    mindis = td;
                }
            }
            if (mindis < 0.026)
            {
                return true;
            }
            return false;
        }

        void PlaceSuperGem(GemType type)
        {
            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.XR02)
            {
                return;
            }
            FieldID fid = (FieldID)AllEntities.CurField.ID;
            AIGemInfo info = FindAvailableSuperGem(type);
            if (info == null)
            {
                return;
            }
            int startIdx = 0;
            int arrSum = 0;
            int arrayIdx = 0;
            Vector3 pos;
            // Positions are drawn repeatedly until one is not close to any gem origin; the loop
            // has no other exit. XR01 and XR03 use the primary generator, which also returns the
            // index values, and other platforms use the secondary one.
            do
            {
                if (RscSYS.curPltfm != null && (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.XR01 ||
                    RscSYS.curPltfm.AppID == RscSYS.RSCAppID.XR03))
                {
                    pos = AllEntities.CurField.GetSuperGemPos_Primary(out startIdx, out arrSum, out arrayIdx);
                }
                else
                {
                    pos = AllEntities.CurField.GetSuperGemPos_Secondary();
                }
            } while (IsCloseToGems(pos));

            // The generators return field-local positions, so the field's X and Z are added to get
            // the world pose.
            pos += new Vector3(AllEntities.CurField.Position.X, 0, AllEntities.CurField.Position.Z);
            info.gem.SetPose(pos);
            info.FID = fid;
            // The first two SetSuperObj values depend on the platform: XR01 sends the start index,
            // XR00 and XR04 send the truncated field coordinates computed through the blue robot,
            // XR05 sends zeros, XR03 keeps the primary outputs, and any other platform sends the
            // initial zeros.
            if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.XR01)
            {
                arrSum = startIdx;
            }
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.XR00 ||
                RscSYS.curPltfm.AppID == RscSYS.RSCAppID.XR04)
            {
                Vector3 vp = AllEntities.Virtual_Blue.GonvertTo_PositionOnField(pos);
                arrSum = (int)(vp.X);
                arrayIdx = (int)(vp.Z);
            }
            else if (RscSYS.curPltfm.AppID == RscSYS.RSCAppID.XR05)
            {
                arrSum = 0;
                arrayIdx = 0;
            }
            // Blue super gems go to the blue robot and set iPlaceSuperGem[0] to 2; red ones go to
            // the red robot and set iPlaceSuperGem[1] to 2.
            if (type == GemType.SuperPlusBlue || type == GemType.SuperBlue)
            {
                AllEntities.Virtual_Blue.SetSuperObj(arrSum, arrayIdx, 1);
                iPlaceSuperGem[0] = 2;
            }
            if (type == GemType.SuperPlusRed || type == GemType.SuperRed)
            {
                AllEntities.Virtual_Red.SetSuperObj(arrSum, arrayIdx, 1);
                iPlaceSuperGem[1] = 2;
            }
        }

        void AddCsBot_VirtualBlue(Vector3 pos, Vector3 rot)
        {
            try {
                RE_Interface dif = null;
                string filename = CSF.Get(CSFolder.Rescue) + RscSYS.curPltfm.RDIFile;
                if (File.Exists(filename))
                {
                    dif = (RE_Interface)BRASAREL.Archive.Load_XMLObj(filename, typeof(RE_Interface));
                }
                if (dif != null) { 
                    DIY_WheelWithArm_RobotEntity robot = new DIY_WheelWithArm_RobotEntity(0, new Vector3(pos.X, pos.Y, pos.Z), dif, RscSYS.curPltfm.bHasVision);
                    robot.Name = "Virtual Blue";
                    robot.BAI_Name = "BRASAREL_Blue";
                    robot.Team = 0;
                    robot.Rotation = rot;

                    // The blue robot uses team 0, fix entity 6000 and AI loader 6789 with its own
                    // name; the red robot uses 1, 6010 and 6899, so the two must not share these
                    // values.
                    robot.CreateFixEntity(6000);
                    AllEntities.Virtual_Blue = robot;
                    robot.StartAILoader(6789, "BRASAREL_BlueBot_MMF");
                    robot.SetStopTimeType(1);
                }
                else
                {
                   CBase.LanHelp.Show("Failed to load robot design inferface file : " + filename, "加载机器人设计接口文件失败 : " + filename);
                }
            }
            catch
            {
                CBase.LanHelp.Show("Failed to load the blue robot.", "加载蓝色机器人失败.");
            }
        }

        void AddCsBot_VirtualRed(Vector3 pos, Vector3 rot)
        {
            try {
                RE_Interface dif = null;
                string filename = CSF.Get(CSFolder.Rescue) + RscSYS.curPltfm.RDIFile;
                if (File.Exists(filename))
                {
                    dif = (RE_Interface)BRASAREL.Archive.Load_XMLObj(filename, typeof(RE_Interface));
                }
                if (dif != null)
                {
                    DIY_WheelWithArm_RobotEntity robot = new DIY_WheelWithArm_RobotEntity(0, new Vector3(pos.X, pos.Y, pos.Z), dif, RscSYS.curPltfm.bHasVision);
                    robot.Name = "Virtual Red";
                    robot.BAI_Name = "BRASAREL_Red";
                    robot.Rotation = rot;
                    robot.Team = 1;
                    robot.CreateFixEntity(6010);
                    AllEntities.Virtual_Red = robot;
                    robot.SetStopTimeType(1);
                    robot.StartAILoader(6899, "BRASAREL_RedBot_MMF");
                }
                else
                {
                    CBase.LanHelp.Show("Failed to load robot design inferface file : " + filename, "加载机器人设计接口文件失败 : " + filename);
                }
            }
            catch
            {
                CBase.LanHelp.Show("Failed to load the red robot.", "加载红色机器人失败.");
            }
        }

        bool AddRobot_Real(ref WheelBot_Real robot, string rob_name)
        {
            try
            {
                RE_Interface inter = null;
                string filename = CSF.Get(CSFolder.Rescue) + RscSYS.curPltfm.RDIFile;
                if (File.Exists(filename))
                {
                    inter = (RE_Interface)BRASAREL.Archive.Load_XMLObj(filename, typeof(RE_Interface));
                }
                else
                {
                    CBase.LanHelp.Show("Failed to load robot design inferface file : " + filename, "加载机器人设计接口文件失败 : " + filename);
                    return false;
                }

                robot = new WheelBot_Real(rob_name, new ComPara(), "012345", inter);
                robot.Name = rob_name;
                return true;
            }
            catch (Exception ex)
            { CBase.LanHelp.Show("Error in Loading Real Robot : " + ex.Message, " 加载实体机器人出差 : " + ex.Message); return false; }
        }

        void InitRobotStartPosition(FieldDesigner field)
        {
            Vector4 gamePos = new Vector4(field.Position.X, AllEntities.Virtual_Blue.Position.Y + 0.01f, field.Position.Z, 0);
            // Each start point is a Vector4 whose W is the yaw; gamePos has W 0, so the yaw passes
            // through unchanged while X and Z are shifted by the field position and Y becomes the
            // robot height plus 0.01.
            if (field.ID == 1)
            {
                Vector4 pos_ro = field.field_info.StartPoint_BlueA + gamePos;
                GameInfo.BlueTeam.RobA.PosInFld1 = new Vector3(pos_ro.X, pos_ro.Y, pos_ro.Z);
                GameInfo.BlueTeam.RobA.RotInFld1 = new Vector3(0, pos_ro.W, 0);
                pos_ro = field.field_info.StartPoint_RedA + gamePos;
                GameInfo.RedTeam.RobA.PosInFld1 = new Vector3(pos_ro.X, pos_ro.Y, pos_ro.Z);
                GameInfo.RedTeam.RobA.RotInFld1 = new Vector3(0, pos_ro.W, 0);
            }
            else if (field.ID == 2)
            {
                Vector4 pos_ro = field.field_info.StartPoint_BlueA + gamePos;
                GameInfo.BlueTeam.RobA.PosInFld2 = new Vector3(pos_ro.X, pos_ro.Y, pos_ro.Z);
                GameInfo.BlueTeam.RobA.RotInFld2 = new Vector3(0, pos_ro.W, 0);

                pos_ro = field.field_info.StartPoint_RedA + gamePos;
                GameInfo.RedTeam.RobA.PosInFld2 = new Vector3(pos_ro.X, pos_ro.Y, pos_ro.Z);
                GameInfo.RedTeam.RobA.RotInFld2 = new Vector3(0, pos_ro.W, 0);
            }
        }

        TreasureHuntField Add_TreasureHuntField(FieldDesigner field)
        {
            TreasureHuntField.FieldType fe = TreasureHuntField.FieldType.New_Entry;
            if(RscSYS.curPltfm.bHasWall || field.ID == 1)
            {
               fe = TreasureHuntField.FieldType.Old_Entry;
            }
            TreasureHuntField tField = new TreasureHuntField(fe,  field.field_info, field.Position);
            tField.Name = "TreasureHunt Field" + field.ID.ToString();
            return tField;
        }
    }
}

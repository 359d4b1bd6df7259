/*
 * Builds the simulated field from a configuration and writes edited copies back out. LoadField
 * picks the configuration: the argument, then Field\System.CFG under the config folder, then
 * defaults. It stores the choice in _DraneBexCfg, and LoadScene then creates the robots, cameras
 * and every scene object from it. After the scene loads, the configuration is cloned into
 * _DraneBexCfg_Edit, which LoadField_Edit and SaveField_Edit work on, while SaveScene_Edit gathers
 * live milestone and task-marker poses into Obj.xml. The static fields are shared by every method,
 * so LoadField must run before any of the others.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using BRASAREL;
using CBase;
using CS.NorleFen.Lib;
using CS.Base;
using CS.Base.Doc;
using CS.Math3D;
using CS.NorleFen.Lib.CFG2018;


namespace CS.NorleFen 
{
    /// <summary>
    /// for all entities
    /// 这是唯一创建实体、场地的地方
    /// </summary>
    public static class FieldLoader
    {
        /// <summary>
        /// Active configuration set by LoadField; GetMapID, LoadScene, Load_Robots and ResetCamView
        /// all read this static field instead of taking a parameter.
        /// </summary>
        private static DraneBexConfig _DraneBexCfg;
        /// <summary>
        /// Edit copy cloned after the scene loads; LoadField_Edit reads it and SaveField_Edit
        /// replaces its Field, so editor changes never reach _DraneBexCfg.
        /// </summary>
        private static DraneBexConfig _DraneBexCfg_Edit;        

#region Field Load 

        /// <summary>
        /// Falls back to "P20" when LoadField has not run or the configuration carries no MapID.
        /// </summary>
        public static string GetMapID()
        {
            if (_DraneBexCfg == null || _DraneBexCfg.MapID == null) return "P20";
            return _DraneBexCfg.MapID;
        }

        /// <summary>
        /// Load Match, field, Bot, Real Robot, Camera, Task Conf
        /// </summary>
        /// <param name="cfg"></param>
        /// <returns></returns>
        public static DraneBexConfig LoadField(DraneBexConfig cfg = null, bool bReLoad = false)
        {            
            // Any exception shows a message box and returns null, and by then _DraneBexCfg may
            // already be assigned.
            try
            {
                // Assigned first because LoadScene reads the static field, so a passed cfg must be
                // in place before the scene is built.
                _DraneBexCfg = cfg;
                if (_DraneBexCfg==null) 
                    _DraneBexCfg = DraneBexConfig.LoadDraneBexConfig(CSF.Get(CSFolder.Config) + "Field\\System.CFG");
                if (_DraneBexCfg == null)
                {
                    _DraneBexCfg = new DraneBexConfig();
                    _DraneBexCfg.InitDefaultConfig();
                }
                _DraneBexCfg.RobDesp.mBotProp.NorleFen_Type = _DraneBexCfg.RobDesp.mBotProp.NorleFen_Type;                

                // The scene is loaded before the clone, so the edit copy already holds the start
                // and end points read from the BRASAREL_Start and BRASAREL_End objects.
                LoadScene(bReLoad);
                _DraneBexCfg_Edit = (DraneBexConfig)_DraneBexCfg.Clone();

                // Create Referee;                
                CarRacingReferee referee = new CarRacingReferee();
                // A new referee replaces the previous one on every call, reloads included.
                AllEntities.Referee = referee;

                GameControl.InitDelegates();
                return _DraneBexCfg;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        public static DraneBexField LoadField_Edit()
        {
            try
            {
                // Returns null until LoadField has created the edit copy.
                if (_DraneBexCfg_Edit == null)                
                    return null;                
                
                // A clone is handed out, so the caller's edits reach _DraneBexCfg_Edit only through
                // SaveField_Edit.
                return (DraneBexField)_DraneBexCfg_Edit.Field.Clone();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        public static void SaveField_Edit(DraneBexField field)
        {
            try
            {
                // Requires LoadField to have run; otherwise _DraneBexCfg_Edit is null, this line
                // throws, and the catch logs and shows the message.
                _DraneBexCfg_Edit.Field = field;
                // Written under the ServerData folder, not the Config\Field path that LoadField
                // reads without an argument. A false result is reported through the message box
                // below.
                bool b = Archive.Save_XMLObj(_DraneBexCfg_Edit, typeof(DraneBexConfig), CSF.Get(CSFolder.ServerData) + "System.CFG");

                if (!b) MessageBox.Show("Error Save Field Confiure");
            }
            catch (Exception ex)
            {                
                CSF.Log(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// objs 中的每个物体，检查'先进岗'和'4号岗'。
        /// 如果当前物体的路径含有'先进岗'，则检查其是否含有'4号岗'。如果没有，则复制并添加。
        /// 如果当前物体的路径含有'4号岗'，则检查其是否含有'先进岗'。如果没有，则复制并添加。
        /// </summary>
        /// <param name="objs"></param>
        /// <param name="stStr">Station 4</param>
        /// <param name="stStr_A">Station 先进站</param>
        /// <returns></returns>
        private static List<DraneBexObj> AddStationOrStationA(List<DraneBexObj> objs, string stStr, string stStr_A)
        {
            // A null objs gives null, and an empty string for either name returns objs itself
            // rather than a copy.
            if (objs == null)
                return null;
            if (stStr == null || stStr.Length == 0)
                return objs;
            if (stStr_A == null || stStr_A.Length == 0)
                return objs;

            int n = stStr.Length;
            int n2 = stStr_A.Length;

            List<DraneBexObj> resList = new List<DraneBexObj>();

            // Originals go in first, so they keep their order ahead of any clones appended by the
            // two loops.
            foreach (var v in objs)            
                resList.Add(v);

            #region First Loop: 处理'先进岗'
            foreach (var v in objs)
            {
                // Example with stStr "X" and stStr_A "XA": "XA.3ds" maps to "X.3ds". No path in
                // objs contains "X.3ds", so a clone named "X.3ds" is appended.
                if (!v.ObjFile.Contains(stStr_A))
                    continue;
                string objFile = v.ObjFile.Replace(stStr_A, stStr);
                bool bFind = false;
                foreach (var it in objs)
                {
                    // Matching uses Contains, so a longer path that embeds the mapped name counts
                    // as already present. Only objs is searched, so two sources mapping to the
                    // same name each add a clone.
                    if (it.ObjFile.Contains(objFile))
                    {
                        bFind = true;
                        break;
                    }
                }
                if (bFind)
                {
                    continue;
                }
                // The clone keeps the source's pose, scale and rotation; only ObjFile changes.
                DraneBexObj newObj = (DraneBexObj)v.Clone();
                newObj.ObjFile = objFile;
                resList.Add(newObj);
            }
            #endregion

            #region Second Loop: 处理Station 4 (站岗)
            foreach (var v in objs)
            {
                if (!v.ObjFile.Contains(stStr))
                    continue;
                // Skips paths that also contain stStr_A, which matters when stStr_A embeds stStr:
                // in the example "XA.3ds" contains "X" but was already handled by the first loop.
                if (v.ObjFile.Contains(stStr_A))
                    continue;
                string objFile = v.ObjFile.Replace(stStr, stStr_A);
                bool bFind = false;
                foreach (var it in objs)
                {
                    if (it.ObjFile.Contains(objFile))
                    {
                        bFind = true;
                        break;
                    }
                }
                if (bFind)
                {
                    continue;
                }
                DraneBexObj newObj = (DraneBexObj)v.Clone();
                newObj.ObjFile = objFile;
                resList.Add(newObj);
            }
            #endregion
            return resList;
        }

        /// <summary>
        /// 保存 DraneBexObj[] To XML
        /// </summary>
        public static void SaveScene_Edit(string stStr, string stAStr)
        { 
            try
            {
                // Starts from the object list supplied by CSRS_Help, then appends every milestone
                // and task marker with its current pose.
                List<DraneBexObj> list = CSRS_Help.GEt_DraneBexObjs_List();

                foreach (SYS_MileStone mS in AllEntities.SYS_MileStones)
                { 
                    DraneBexObj objTmp = new DraneBexObj();
                    BRASAREL_MileStoneEntity tempEntity = mS.obj;
                    objTmp.ObjFile = tempEntity.MeshName;

                    // Mesh_Scale_Rot packs scale then mesh rotation, and Pos packs position then
                    // rotation, matching how LoadScene reads v.Pos.X through v.Pos.rZ.
                    objTmp.Mesh_Scale_Rot = new CVector6(
                        tempEntity.MeshScale.X,
                        tempEntity.MeshScale.Y,
                        tempEntity.MeshScale.Z,
                        tempEntity.MeshRotation.X,
                        tempEntity.MeshRotation.Y,
                        tempEntity.MeshRotation.Z);

                    objTmp.Pos = new CVector6(
                        tempEntity.Position.X,
                        tempEntity.Position.Y,
                        tempEntity.Position.Z,
                        tempEntity.Rotation.X,
                        tempEntity.Rotation.Y,
                        tempEntity.Rotation.Z);

                    list.Add(objTmp);
                }

                // Task_Objs is indexed [task, step] as filled by LoadScene; null slots are steps
                // with no marker and are skipped.
                BRASAREL_MileStoneEntity[,] taskObjs = AllEntities.Task_Objs;
                int ubound = taskObjs.GetUpperBound(0), ubound2 = taskObjs.GetUpperBound(1);
                for (int i = taskObjs.GetLowerBound(0); i <= ubound; ++i)
                {
                    for (int j = taskObjs.GetLowerBound(1); j <= ubound2; ++j)
                    {
                        BRASAREL_MileStoneEntity target = taskObjs[i, j];
                        if (target == null)
                        {
                            continue;
                        }
                        DraneBexObj newObj = new DraneBexObj();
                        newObj.ObjFile = (target.MeshName);                        

                        newObj.Mesh_Scale_Rot = new CVector6(
                            target.MeshScale.X,
                            target.MeshScale.Y,
                            target.MeshScale.Z,
                            target.MeshRotation.X,
                            target.MeshRotation.Y,
                            target.MeshRotation.Z);

                        newObj.Pos = new CVector6(
                            target.Position.X,
                            target.Position.Y,
                            target.Position.Z,
                            target.Rotation.X,
                            target.Rotation.Y,
                            target.Rotation.Z);

                        list.Add(newObj);
                    }
                }
                // Adds the counterpart of each station path before saving, so both variants appear
                // in Obj.xml.
                List<DraneBexObj> list2 = AddStationOrStationA(list, stStr, stAStr);

                // The bool result is not checked here, unlike SaveField_Edit, so only exceptions
                // reach the message box.
                Archive.Save_XMLObj(list2, typeof(List<DraneBexObj>), CSF.Get(CSFolder.ServerData) + "Obj.xml");
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

#endregion 

#region On Load Field, Robot, Camera , Task 



        static bool Load_RealRobot(ref WheelBot_Real robot, string rob_name)
        {
            try
            {
                // Construct WheelBot_Real
                robot = new WheelBot_Real(rob_name, default(Device.ComPara), "123456");
                // Failures show a bilingual message and return false; Load_Robots discards this
                // result.
                robot.nickname = rob_name;


                return true;
            }
            catch(Exception e)
            {
                GP_SYS.Show("Loading DIY Wheel Robot : " + e.Message, "装载实体机器人：" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Load Robots
        /// </summary>
        static void Load_Robots(bool bReLoad)
        {
            // Add 站岗软件AP
            CSRS_Help.Add_AP_Bot(bReLoad);
            // Each helper receives bReLoad so it can choose between reusing and creating its
            // entity.
            CSRS_Help.Add_AP_Cam(bReLoad);
            CSRS_Help.Add_AP_Pic(bReLoad);
            // 加载顶视图主相机
            CSRS_Help.Add_MainCam(bReLoad);
            
            // 重新装载赛场
            DraneBexField field = _DraneBexCfg.Field;
            MBotDesp botDesp = _DraneBexCfg.RobDesp;

            #region 加载仿真机器人
            // Load Virtual Blue
            CVector6 startPoint = field.GetStartPoint();
            // Load_Robots runs before LoadScene reads BRASAREL_Start, so the robot is placed at
            // the start point stored in the configuration rather than the one in the scene file.
            Vector3 rVector_Pos = new Vector3(startPoint.X, startPoint.Y, startPoint.Z);
            Vector3 rVector_Rot = new Vector3(startPoint.rX, startPoint.rY, startPoint.rZ);

            string robObjFile = botDesp.BlueRob_ObjFile;

            // 只重装在原来存在 Virtual_BlueBot，不重新创建

            if (bReLoad)
            {
                // Reload reuses the existing Virtual_Blue, so an earlier non-reload load must have
                // created it.
                AllEntities.Virtual_Blue.CreateFixEntity(6000);
                AllEntities.Virtual_Blue.SetPose(rVector_Pos, rVector_Rot);
            }
            else 
            {
                // Add_Robot fills AllEntities.Virtual_Blue through the ref argument.
                CSRS_Help.Add_Robot(botDesp, 0, rVector_Pos, rVector_Rot, "Virtual_BlueBot", robObjFile, ref AllEntities.Virtual_Blue);
            }

            // Team and properties are applied in both branches, so a reload also picks up a
            // changed mBotProp.
            AllEntities.Virtual_Blue.Team = TeamColor.Blue;
            AllEntities.Virtual_Blue.mBotProp = botDesp.mBotProp;
            #endregion

            #region 加载实体机器人

            // Add Real Blue
            Load_RealRobot(ref AllEntities.Real_Blue, "Real BlueBot");
            #endregion

        }


        private static void LoadScene(bool bReload = false)
        {
            // Robots and cameras come first; ResetCamView at the end needs MainCamera from that
            // step.
            Load_Robots(bReload);
            
            // 重新装载赛场
            DraneBexField field = _DraneBexCfg.Field;            

            List<DraneBexObj> DraneBexObjs = field.GetAll_DraneBexObjs();
            // A null list returns before TME_Objs is cleared and before the camera view is reset.
            if (DraneBexObjs == null)
            {
                LanHelp.Show("Error when load all objects.",  "装载3D物体是出错!");
                return;
            }

            // Only TME_Objs is cleared here; milestones are inserted into SYS_MileStones as found.
            AllEntities.TME_Objs.Clear();
            foreach (var v in DraneBexObjs)
            {
                // Order of tests matters. The station and task tests ignore case, Start and End
                // are case-sensitive, and anything unmatched becomes environment mesh.
                if (v.ObjFile.ToLower().Contains("brasarel_station"))
                {
                    #region 加载里程碑 BRASAREL_MileStone 
                    BRASAREL_MileStoneEntity ent = CSRS_Help.Add_RE_MileStone(v);
                    SYS_MileStone milestone = new SYS_MileStone();
                    milestone.Reset();
                    milestone.obj = ent;
                    // Stationxx.3DS
                    if(ent.Position.X==0 && ent.Position.Y == 0 && ent.Position.Z == 0)
                    {
                        // Milestones at the origin are spread along Z; for example, with two
                        // milestones already listed the new one goes to (0, 0.1, 0.4).
                        ent.Position = new Vector3(0, 0.1f, AllEntities.SYS_MileStones.Count * 0.2f);
                    }
                    int k=0, j = 0;
                    // Keeps SYS_MileStones sorted by mesh name with String.Compare. k stops at the
                    // first name greater than v.ObjFile, so equal names go after existing ones;
                    // inserting "B" into [A, C] gives k = 1.
                    for (; j < AllEntities.SYS_MileStones.Count; j++)
                    {
                        if (String.Compare(v.ObjFile, AllEntities.SYS_MileStones[j].obj.MeshName)  < 0)
                        {                            
                            break;
                        }
                        k++;
                    }
                    AllEntities.SYS_MileStones.Insert(k, milestone);
                    #endregion
                }
                else if (v.ObjFile.Contains("BRASAREL_Start"))
                {
                    #region 加载  起点 BRASAREL_START
                    _DraneBexCfg.Field.SetStartPoint(new Vector3(v.Pos.X, v.Pos.Y, v.Pos.Z), 
                        new Vector3(v.Pos.rX, v.Pos.rY, v.Pos.rZ));
                    #endregion
                }
                else if (v.ObjFile.Contains("BRASAREL_End"))
                {
                    #region 加载  终点 BRASAREL_END
                    _DraneBexCfg.Field.SetEndPoint(new Vector3(v.Pos.X, v.Pos.Y, v.Pos.Z), 
                        new Vector3(v.Pos.rX, v.Pos.rY, v.Pos.rZ));
                    #endregion
                }
                else if (v.ObjFile.ToLower().Contains("brasarel_t"))
                {
                    #region 加载 任务感知标志物
                             
                    BRASAREL_MileStoneEntity ent = CSRS_Help.Add_RE_MileStone(v);
                    int iTaskId = -1;
                    int iStepId = 0;
                    // Outside assessment mode the marker entity is still created but not recorded
                    // in Task_Objs.
                    if (CSF.bAssessment)
                    {
                        Get_Task_ObjType((Vector3)ent.Position, ref iTaskId, ref iStepId);
                        if (iTaskId > -1)
                        {
                            // A later marker nearest the same step overwrites the earlier entry.
                            AllEntities.Task_Objs[iTaskId, iStepId] = ent;
                        }
                    }                    

                    #endregion
                }
                else
                {
                    #region 加载 赛场地形 (Environment)

                    CSRS_Help.Add_MyTriangleMeshEnvironmentEntity(v);
                    #endregion
                }
            }

            ResetCamView();
        }
        /// <summary>
        /// 为传入的 位置 Position 找对应 任务ID 和 步骤
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="TaskID"></param>
        /// <param name="StepID"></param>
        /// <returns></returns>
        private static int Get_Task_ObjType(Vector3 pos, ref int TaskID, ref int StepID)
        {
            // Finds the nearest task step by squared distance in the X–Z plane, ignoring Y. The <=
            // comparison lets a tie go to the later step.
            float mindis = 10000;
            TaskID = -1;
            for (int i = 0; i < ICh_Task_Manager.MyTaskList.Count; i++)
            {
                ICh_Task task = ICh_Task_Manager.MyTaskList[i];
                if (task == null || task.TaskSteps == null)
                    continue;
                for (int j = 0; j < task.TaskSteps.Count; j++)
                {
                    float dx = pos.X - task.TaskSteps[j].RgnCtX;
                    float dz = pos.Z - task.TaskSteps[j].RgnCtZ;
                    float dis = dx * dx + dz * dz;

                    if (dis <= mindis)
                    {
                        mindis = dis;

                        TaskID = i;
                        StepID = j;
                    }
                }
            }
            // Compared against the squared distance, so the accepted radius is about 0.167. StepID
            // is left at its last value when TaskID is reset, so callers must test TaskID.
            if (mindis > 0.028)// 设置为0.028左右比较可靠
                TaskID = -1;
            // The object type is returned, but LoadScene uses only the TaskID and StepID outputs.
            if (TaskID > -1)
                return ICh_Task_Manager.MyTaskList[TaskID].TaskSteps[StepID].iObjType;

            return -1;
        }

        public static void ResetCamView()
        {
            DraneBexField field = _DraneBexCfg.Field;
            // Uses the BotAndViews entry at SelBVIdx; requires a loaded configuration and an
            // existing MainCamera.
            CamView camView = field.BotAndViews[field.SelBVIdx].CamPos;
                 
            AllEntities.MainCamera.SetCamView(camView.Pos, camView.LookAt);
        }

#endregion
    }
}

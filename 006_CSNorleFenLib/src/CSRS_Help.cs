using System;
using System.Collections.Generic;
using CS.Base.Doc;
using CS.Math3D;
using CS.NorleFen.Lib.CFG2018;

namespace CS.NorleFen.Lib
{
    /// <summary>
    /// Scene parameters of a NorleFen map: overhead camera, global-camera window, robot camera
    /// window, and the lighting/quality values sent with the main camera choice (keyed *.cse).
    /// </summary>
    [Serializable]
    public class MapPara : ScenePara
    {
        public MyVector3 OverheadCamPosition;
        public MyVector3 OverheadCamLookAt;
        public MainCamWindowPara MCWPara;
        public BRASAREL_WheelWithArm_RobotEntity.BotPara BlueBotPara;
    }

    /// <summary>
    /// Scene commands of the NorleFen program (source 168: map parameters 4, status bar 6, unload
    /// 3, global-camera window 103) and creation of the field's entities.
    /// </summary>
    public static class CSRS_Help
    {
        static MapPara _MapPara = new MapPara();
        static List<DraneBexObj> _EnvObjs = new List<DraneBexObj>();

        public static MapPara GetMapPara()
        {
            return _MapPara;
        }

        public static void UpdateMapPara(MapPara mp)
        {
            _MapPara = mp;
            SceneMSG.SendScenePara(mp);
        }

        /// <summary>
        /// Map parameters saved by the editor keys (Ctrl+O/Ctrl+W); a missing file keeps the current ones.
        /// </summary>
        public static void LoadMapParaEncrypt(string fn)
        {
            if (!System.IO.File.Exists(fn))
                return;
            string lic = BRASAREL.Archive.GetMap();
            BRASAREL.Archive.InitString(ref lic, 8);
            MapPara mp = (MapPara)BRASAREL.Archive.LoadObj(fn, typeof(MapPara), lic);
            if (mp != null)
                UpdateMapPara(mp);
        }

        /// <summary>
        /// Main camera: 1000 global; 6000/6001 robot front/follow.
        /// </summary>
        public static void Set_MainCamera_FID(int fid)
        {
            _MapPara.MainCamera_FID = fid;
            UpdateMapPara(_MapPara);
        }

        public static void Set_ShowStatus(bool bShow)
        {
            SceneMSG.SendShowStatus(bShow);
        }

        /// <summary>
        /// The simulator drops all created objects; the lists of this side are emptied with it.
        /// </summary>
        public static void UnloadScene()
        {
            _EnvObjs.Clear();
            AllEntities.TME_Objs.Clear();
            AllEntities.SYS_MileStones.Clear();
            Array.Clear(AllEntities.Task_Objs, 0, AllEntities.Task_Objs.Length);
            SceneMSG.SendUnloadScene();
        }

        public static MainCamWindowPara GetMainCamWindowPara()
        {
            return _MapPara.MCWPara;
        }

        public static void SetMainCamWindowPara(MainCamWindowPara p)
        {
            _MapPara.MCWPara = p;
            SceneMSG.SendMainCamWindowPara(p);
        }

        /// <summary>
        /// The field objects created as terrain (for the editor's object file).
        /// </summary>
        public static List<DraneBexObj> GEt_DraneBexObjs_List()
        {
            List<DraneBexObj> list = new List<DraneBexObj>();
            foreach (DraneBexObj o in _EnvObjs)
                list.Add((DraneBexObj)o.Clone());
            return list;
        }

        static void CreateObj(BRASAREL_Entity ent, DraneBexObj obj)
        {
            CVector6 p = obj.Pos ?? new CVector6();
            CVector6 m = obj.Mesh_Scale_Rot ?? new CVector6(1, 1, 1, 0, 0, 0);
            ent.MeshRotation = new Vector3(m.rX, m.rY, m.rZ);
            ent.Create(obj.ObjFile, obj.ObjFile, new Vector3(p.X, p.Y, p.Z), new Vector3(p.rX, p.rY, p.rZ), new Vector3(m.X, m.Y, m.Z));
        }

        public static BRASAREL_Entity Add_MyTriangleMeshEnvironmentEntity(DraneBexObj obj)
        {
            BRASAREL_Entity ent = new BRASAREL_Entity();
            CreateObj(ent, obj);
            _EnvObjs.Add((DraneBexObj)obj.Clone());
            AllEntities.TME_Objs.Add(ent);
            return ent;
        }

        /// <summary>
        /// Station or task marker (IDs from 5000).
        /// </summary>
        public static BRASAREL_MileStoneEntity Add_RE_MileStone(DraneBexObj obj)
        {
            BRASAREL_MileStoneEntity ent = new BRASAREL_MileStoneEntity(obj.ObjFile);
            CreateObj(ent, obj);
            return ent;
        }

        /// <summary>
        /// The simulator's robot (entity 6000), placed at the start pose; its AI link is started
        /// (MMF BRASAREL_BlueBot_MMF, as the Rescue program does).
        /// </summary>
        public static void Add_Robot(MBotDesp desp, int team, Vector3 pos, Vector3 rot, string nickname, string objFile,
            ref BRASAREL_WheelWithArm_RobotEntity robot)
        {
            robot = new BRASAREL_WheelWithArm_RobotEntity(pos, desp.mBotProp);
            robot.nickname = nickname;
            robot.SetPose(pos, rot);
            robot.StartAILoader(6789 + team, "BRASAREL_BlueBot_MMF");
        }

        public static void Add_MainCam(bool bReLoad)
        {
            AllEntities.MainCamera.CreateFixEntity(1000);
        }

        public static void Add_AP_Bot(bool bReLoad)
        {
            AllEntities.Virtual_Test.CreateFixEntity(4000);
        }

        public static void Add_AP_Cam(bool bReLoad)
        {
            AllEntities.AP_Cam.CreateFixEntity(4020);
        }

        /// <summary>
        /// The action-preview picture (entity 4010, cmd 110): language, picture index (none).
        /// </summary>
        public static void Add_AP_Pic(bool bReLoad)
        {
            AllEntities.AP_Pic.CreateFixEntity(4010);
            AllEntities.AP_Pic.SetPicture(0);
        }
    }
}

using System;
using CS.Base.Doc;
using CS.Math3D;

namespace CS.Rescue.Lib
{
    /// <summary>
    /// Scene parameters of a Rescue map: overhead camera per world, global-camera window, robot
    /// camera windows, and the lighting/quality values the simulator takes with the main camera
    /// choice. Saved as a keyed object (*.cse).
    /// </summary>
    [Serializable]
    public class MapPara
    {
        public MyVector3 OverheadCamPosition1;
        public MyVector3 OverheadCamLookAt1;
        public MyVector3 OverheadCamPosition2;
        public MyVector3 OverheadCamLookAt2;
        public MainCamWindowPara MCWPara;
        public DIY_WheelWithArm_RobotEntity.BotPara BlueBotPara;
        public DIY_WheelWithArm_RobotEntity.BotPara RedBotPara;

        public int MainCamera_FID = 1000;
        public int qualityLevel = 3;
        public bool bShadow = true;
        public float sunIntensity = 1.0f;
        public MyVector3 sunColor = new MyVector3(1, 1, 1);
        public MyVector3 sunRotation = new MyVector3(50, -30, 0);
        public MyVector3 ambientColor = new MyVector3(0.4f, 0.4f, 0.4f);
        public float CS_Factor = 0;
    }

    /// <summary>
    /// Scene commands of the Rescue program to the simulator, sent as source 168: map parameters
    /// (cmd 4), status bar (6), unload scene (3), global-camera window (103).
    /// </summary>
    public static class CSRS_Help
    {
        const int SceneID = 168;
        static MapPara _MapPara = new MapPara();
        static readonly byte[] _SendBuf = new byte[256];

        public static MapPara GetMapPara()
        {
            return _MapPara;
        }

        public static void UpdateMapPara(MapPara mp)
        {
            _MapPara = mp;
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mp.MainCamera_FID);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mp.qualityLevel);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mp.bShadow);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mp.sunIntensity);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, new Vector3(mp.sunColor.X, mp.sunColor.Y, mp.sunColor.Z));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, new Vector3(mp.sunRotation.X, mp.sunRotation.Y, mp.sunRotation.Z));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, new Vector3(mp.ambientColor.X, mp.ambientColor.Y, mp.ambientColor.Z));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mp.CS_Factor);
            MSG_Manager.AddMSG(SceneID, 4, _SendBuf, n, true);
        }

        /// <summary>
        /// Main camera: 1000 global; 6000/6001 blue front/follow; 6010/6011 red.
        /// </summary>
        public static void Set_MainCamera_FID(int fid)
        {
            _MapPara.MainCamera_FID = fid;
            UpdateMapPara(_MapPara);
        }

        public static void Set_ShowStatus(bool bShow)
        {
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, bShow);
            MSG_Manager.AddMSG(SceneID, 6, _SendBuf, n, true);
        }

        public static void UnloadScene()
        {
            MSG_Manager.AddMSG(SceneID, 3, _SendBuf, 0, false);
        }

        public static MainCamWindowPara GetMainCamWindowPara()
        {
            return _MapPara.MCWPara;
        }

        public static void SetMainCamWindowPara(MainCamWindowPara p)
        {
            _MapPara.MCWPara = p;
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, p.bShow);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, p.CamPara.X);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, p.CamPara.Y);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, p.CamPara.Width);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, p.CamPara.Height);
            MSG_Manager.AddMSG(SceneID, 103, _SendBuf, n, true);
        }
    }
}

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
    public class MapPara : ScenePara
    {
        public MyVector3 OverheadCamPosition1;
        public MyVector3 OverheadCamLookAt1;
        public MyVector3 OverheadCamPosition2;
        public MyVector3 OverheadCamLookAt2;
        public MainCamWindowPara MCWPara;
        public DIY_WheelWithArm_RobotEntity.BotPara BlueBotPara;
        public DIY_WheelWithArm_RobotEntity.BotPara RedBotPara;
    }

    /// <summary>
    /// Scene commands of the Rescue program to the simulator, sent as source 168: map parameters
    /// (cmd 4), status bar (6), unload scene (3), global-camera window (103).
    /// </summary>
    public static class CSRS_Help
    {
        static MapPara _MapPara = new MapPara();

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
        /// Main camera: 1000 global; 6000/6001 blue front/follow; 6010/6011 red.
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

        public static void UnloadScene()
        {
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
    }
}

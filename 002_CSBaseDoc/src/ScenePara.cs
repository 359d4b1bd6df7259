namespace CS.Base.Doc
{
    using System;
    using CS.Math3D;

    /// <summary>
    /// Lighting and quality values the simulator takes with the main-camera choice; the map
    /// parameters of both control programs carry them.
    /// </summary>
    [Serializable]
    public class ScenePara
    {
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
    /// Scene commands of the control programs to the simulator, sent as source 168: unload scene
    /// (3), map parameters (4), status bar (6), global-camera window (103).
    /// </summary>
    public static class SceneMSG
    {
        /// <summary>
        /// Every scene command is sent under this source ID. The command number in each AddMSG call
        /// tells the commands apart.
        /// </summary>
        const int SceneID = 168;
        /// <summary>
        /// All commands share this buffer. Each one fills it from index 0 and hands it to AddMSG
        /// before returning, so two sends must not overlap.
        /// </summary>
        static readonly byte[] _SendBuf = new byte[256];

        public static void SendScenePara(ScenePara mp)
        {
            int n = 0;
            // This field order is the order the simulator reads. New fields go at the end, and the
            // 256-byte buffer must still hold them.
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mp.MainCamera_FID);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mp.qualityLevel);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mp.bShadow);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mp.sunIntensity);
            // The MyVector3 values are converted to Vector3 for the MSG_Manager overload.
            MSG_Manager.AddToBuffer(ref n, _SendBuf, new Vector3(mp.sunColor.X, mp.sunColor.Y, mp.sunColor.Z));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, new Vector3(mp.sunRotation.X, mp.sunRotation.Y, mp.sunRotation.Z));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, new Vector3(mp.ambientColor.X, mp.ambientColor.Y, mp.ambientColor.Z));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mp.CS_Factor);
            MSG_Manager.AddMSG(SceneID, 4, _SendBuf, n, true);
        }

        public static void SendShowStatus(bool bShow)
        {
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, bShow);
            MSG_Manager.AddMSG(SceneID, 6, _SendBuf, n, true);
        }

        public static void SendUnloadScene()
        {
            // No payload: the length is 0 and the buffer content is ignored.
            MSG_Manager.AddMSG(SceneID, 3, _SendBuf, 0, false);
        }

        public static void SendMainCamWindowPara(MainCamWindowPara p)
        {
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, p.bShow);
            // After the show flag comes the window rectangle, as X, Y, Width, Height.
            MSG_Manager.AddToBuffer(ref n, _SendBuf, p.CamPara.X);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, p.CamPara.Y);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, p.CamPara.Width);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, p.CamPara.Height);
            MSG_Manager.AddMSG(SceneID, 103, _SendBuf, n, true);
        }
    }
}

/*
 * Each frame, renders the assigned camera into its target texture and reads the pixels back. It
 * then encodes them as a JPEG at quality 100, queues the image as command 120 for entity 4020 and
 * sends. OnPreRender and OnPostRender turn shadows off around each render and then restore them.
 * curCamera needs a targetTexture.
 */
using UnityEngine;

public class BRASAREL_AP_Cam : BRASAREL_Entity {
    UnityEngine.LightShadows MylightShadows;
    public Light gSun;
    float storedShadowDistance;
    public Camera curCamera;
    Texture2D CamImg;

    private void MSG_Manager_ReceiveMsgEvent(byte[] msg) {
        int IDIndex = 0;
        this.ReceiveMSG(msg, ref IDIndex);
    }

    private void Update() {
        GetPicture(curCamera);
        SendMSG();
    }
    void FixedUpdate() {
    }


    void Start() {
        this.mEntityID = 4020;

        #region CSharp
        BRASAREL.MSG.MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);
        #endregion Csharp
    }

    /// <summary>
    /// Saves the sun's shadow mode and the global shadow distance; OnPostRender restores both, so
    /// the two methods must stay paired.
    /// </summary>
    void OnPreRender() {
        if (gSun != null) {
            MylightShadows = gSun.shadows;
            gSun.shadows = LightShadows.None;
        }

        storedShadowDistance = QualitySettings.shadowDistance;
        QualitySettings.shadowDistance = 0;
    }

    void OnPostRender() {
        if (gSun != null) {
            gSun.shadows = MylightShadows;
        }

        QualitySettings.shadowDistance = storedShadowDistance;
    }

    void GetPicture(Camera camera) {
        // Keeps the previously active render texture so ReadPixels reads the camera target, and
        // puts it back at the end.
        RenderTexture pre = RenderTexture.active;
        RenderTexture.active = camera.targetTexture;
        camera.Render();

        // The texture is sized from the target texture on first use and reused after that.
        if (CamImg == null) {
            CamImg = new Texture2D(camera.targetTexture.width, camera.targetTexture.height);
        }

        CamImg.ReadPixels(new Rect(0, 0, camera.targetTexture.width, camera.targetTexture.height), 0, 0);
        CamImg.Apply();
        byte[] OriginBuffer = CamImg.EncodeToJPG(100);
        // The whole JPEG buffer is queued under command 120.
        BRASAREL.MSG.MSG_Manager.AddMSG(EntityID, 120, OriginBuffer, OriginBuffer.Length, true);
        RenderTexture.active = pre;
    }
}

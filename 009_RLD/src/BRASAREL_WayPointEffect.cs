/*
 * Shows a short-lived waypoint marker above a robot. Start cuts sheet textures into digit and
 * waypoint tiles and finds the PS_Final particle system among this object's descendants. PlayWP
 * records the waypoint id, bot, camera mode and start time, and for ids 30 and 1300 places and
 * plays the particle effect relative to the main camera. For one second afterwards, OnGUI draws
 * the marker in the main camera view and, while it is enabled, in the global camera view.
 */
using UnityEngine;

public class BRASAREL_WayPointEffect : MonoBehaviour
{
    private ParticleSystem PS_Final = null;
    private GameObject GO_Final = null;
    GameObject GO_MainCamera = null;
    Camera Cam_MainCamera = null;
    Camera Cam_MainCamera_Win = null;
    private Texture2D[] txtWPs = new Texture2D[31];
    BRASAREL_Bot curBot = null;
    public Texture2D ADL_WayPoint;
    public Texture2D ADL_Info;
    public Texture2D ADL_DigitW;
    Texture2D []ADL_Digits = new Texture2D[10];
    float RealTime = 0;
    int WP_ID = 0;
    int iMCam_FID = 0;
    /// <summary>
    /// Depth-first search through all descendants; if several objects are named PS_Final, the last
    /// one visited is kept.
    /// </summary>
    void FindAllGOs(Transform tr)
    {
        GameObject go = tr.gameObject;
        if(go.name.Equals("PS_Final"))
        {
            GO_Final = go;
            PS_Final = go.GetComponent<ParticleSystem>();
        }

        for (int i = 0; i < tr.transform.childCount; i++)
        {
            Transform child = tr.transform.GetChild(i);
            FindAllGOs(child);
        }                
    }
    // Use this for initialization
    void Start()
    {
        GO_MainCamera = GameObject.Find ("Global Camera");
        Cam_MainCamera_Win = GO_MainCamera.GetComponent<Camera>();
        GO_MainCamera = GameObject.Find("Main Camera");
        Cam_MainCamera = GO_MainCamera.GetComponent<Camera>();
        if (ADL_DigitW != null)
        {
            for (int i = 0; i < 10; i++)
            {
                ADL_Digits [i] = new Texture2D (40, 56, TextureFormat.RGBA32, true);
                // The digit sheet holds one 40x56 tile per digit, digit i starting at x = i * 40.
                ADL_Digits [i].SetPixels (0, 0, 40, 56, ADL_DigitW.GetPixels (i * 40, 0, 40, 56));
                ADL_Digits [i].Apply ();
            }
        }
        if (ADL_WayPoint != null)
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // The waypoint sheet is 8 columns by 4 rows of 256 px tiles. GetPixels counts
                    // y from the bottom, so row i is read at (3 - i) * 256 to make row 0 the top
                    // row. Only ids 0..30 are kept.
                    int id = i * 8 + j;
                    if(id <= 30)
                    {
                        txtWPs[id] = new Texture2D(256, 256, TextureFormat.RGBA32, true);
                        txtWPs[id].SetPixels(0, 0, 256, 256, ADL_WayPoint.GetPixels(j * 256, (3 - i) * 256, 256, 256));
                        txtWPs[id].Apply();   
                    }
                }
            }
        }
        FindAllGOs(this.transform);
    }
    public void PlayWP(int wpID, BRASAREL_Bot bot, int MCam_FID)
    {
        WP_ID = wpID;
        curBot = bot;
        RealTime = Time.realtimeSinceStartup;
        iMCam_FID = MCam_FID;
        if(WP_ID == 30 || WP_ID == 1300)
        {
            // The effect is tilted -90° about X relative to the camera and placed one unit along
            // the camera's up axis from this object.
            Quaternion qua_cor = Quaternion.Euler(new Vector3(-90, 0, 0));            
            Quaternion curqua_cam = GO_MainCamera.transform.rotation;
            Quaternion refqua = curqua_cam * qua_cor;
            GO_Final.transform.rotation = refqua;
            Vector3 deltaPos = new Vector3(0,1,0);
            GO_Final.transform.position = this.transform.position + curqua_cam * deltaPos;
            PS_Final.Play();
        }
    }
    void ADL_Draw(Rect rect)
    {
        if (ADL_Info == null || ADL_Digits == null || ADL_Digits[0] == null)
            return;
        // Draws WP_ID - 1000 as three digits, e.g. 1234 gives 234, split into 2, 3 and 4. The
        // digits come out right for WP_ID 1000 to 1999.
        int iNum = WP_ID - 1000;
        int iG =  iNum % 10;           //gewei
        int iGQuotient = (iNum - iG) / 10;
        int iS = iGQuotient % 10;//shiwei
        int iSQuotient = (iGQuotient - iS) / 10;
        int iB = iSQuotient % 10;           //baiwei
        float fH = rect.height / 256.0f;
        float fW = rect.width / 256.0f;
        float fy = rect.y + 50 * fH;
        float fgx = fW * 40, fgy = fW * 56; //specific w h in chess

        GUI.DrawTexture(rect, ADL_Info);
        GUI.DrawTexture(new Rect(rect.x + 104 * fW, fy, fgx, fgy), ADL_Digits[iB]);
        GUI.DrawTexture(new Rect(rect.x + 145 * fW, fy, fgx, fgy), ADL_Digits[iS]);
        GUI.DrawTexture(new Rect(rect.x + 186 * fW, fy, fgx, fgy), ADL_Digits[iG]);
    }

    void OnGUI()
    {
        // The one-second window uses real time, so it is unaffected by the time scale.
        if (Time.realtimeSinceStartup - RealTime > 1)
            return;
        if (Cam_MainCamera != null && curBot != null)
        {
            // GUI y counts from the top and screen y from the bottom, hence Screen.height -
            // vPos.y. The square is a tenth of the screen width and sits above the point. Mode 1
            // anchors it to the station board and mode 0 fixes it near the screen centre.
            Vector2 vPos = (Vector2)Cam_MainCamera.WorldToScreenPoint(curBot.GetTopCamTr().position);
            if(iMCam_FID == 1)
                vPos = (Vector2)Cam_MainCamera.WorldToScreenPoint(curBot.GetStationBoardShowPos().position);
            int width = Screen.width / 10;
            Rect rect = new Rect(new Vector2(vPos.x - (width / 2), Screen.height - vPos.y - width), new Vector2(width, width));
            if (iMCam_FID == 0)
                rect = new Rect(Screen.width / 2, Screen.height / 2 - width, width, width);

            
            if (WP_ID <= 30)
            {
                GUI.DrawTexture(rect, txtWPs[WP_ID]);
            }
            else if(1300 == WP_ID)
            {
                GUI.DrawTexture(rect, txtWPs[30]);
            }
            else
            {
                ADL_Draw(rect);
            }
        }

        if (Cam_MainCamera_Win != null && curBot != null && Cam_MainCamera_Win.enabled)
        {
            Vector2 vPos = (Vector2)Cam_MainCamera_Win.WorldToScreenPoint(curBot.GetTopCamTr().position);
            // Size follows the global camera's viewport width, with a minimum of 64 px.
            int width = (int)(Screen.width * Cam_MainCamera_Win.rect.width / 10);
            if (width < 64) width = 64;
            Rect rect = new Rect(new Vector2(vPos.x - (width / 2), Screen.height - vPos.y - width), new Vector2(width, width));

            if (WP_ID <= 30)
            {
                GUI.DrawTexture(rect, txtWPs[WP_ID]);
            }
            else if (1300 == WP_ID)
            {
                GUI.DrawTexture(rect, txtWPs[30]);
            }
            else
            {
                ADL_Draw(rect);
            }
        }
    }
}

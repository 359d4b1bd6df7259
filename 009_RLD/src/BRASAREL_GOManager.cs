/*
 * Acts as the scene's central coordinator. On Start it finds the bots, sun, ground, cameras and
 * field objects by name, starts the message layer and re-arms a 6 ms timer that pumps it. Each
 * packet reaches ReceiveMSG through the registered handler, which checks the 12-byte header
 * (source ID, command ID, payload size). CreateEntity spawns asset-bundle objects for commands 1
 * and 10001, and the other commands go to static handlers that update the shared static mapPara
 * and allEntities, or to environment entities whose EntityID equals the source ID. FixedUpdate
 * advances a shared physics clock, lets each entity send, and moves the main camera to a bot
 * camera chosen by MainCamera_FID. OnGUI draws the status bar and a timed info banner from the
 * same state.
 */
using UnityEngine;
using System;
using System.IO;
using RLD;
using System.Collections.Generic;
using BRASAREL.MSG;

public class BRASAREL_GOManager : MonoBehaviour
{
    /// <summary>
    /// Scene references filled by FindAllGOs; any field stays null when its named object is not in
    /// the scene.
    /// </summary>
    private class AllEntities
    {
        public BRASAREL_Bot BotBlue;
        public BRASAREL_Bot BotRed;

        public GameObject Field_W1;
        public GameObject Field_W2;

        public Light Sun;
        public BRASAREL_MainCam brasarelMainCam;

        public GameObject Ground;
        public Camera Global_Cam;

        public RTObjectSelection ObjectSelection;

        /// <summary>
        /// Environment entities spawned by CreateEntity. UnLoad_AllEnvEntity clears the list,
        /// DeleteEntity removes single entries, and FixedUpdate walks it on every physics step.
        /// </summary>
        public List<BRASAREL_EnvEntity> All_EnvObjs = new List<BRASAREL_EnvEntity>();
    };

    /// <summary>
    /// Stores a vector as three plain floats; it is converted to and from Vector3 wherever it meets
    /// message data or Unity objects.
    /// </summary>
    [Serializable]
    public struct MyVector3
    {
        public float X;
        public float Y;
        public float Z;

        public MyVector3(float x, float y, float z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
    };

    public struct MyColor
    {
        public float R;
        public float G;
        public float B;

        public MyColor(float r, float g, float b)
        {
            this.R = r;
            this.G = g;
            this.B = b;
        }
    };

    /// <summary>
    /// Current map and render state. ReciveMSG_MapPara, ReciveMSG_GroundMat and
    /// ReciveMSG_ShowStatus write it; SendMSG_MapPara, OnGUI and the camera selection in
    /// FixedUpdate read it.
    /// </summary>
    [Serializable]
    public struct MapPara
    {
        public string groundMatName;

        public float timeScale;
        public float fixedDeltaTime;

        public MyVector3 sunRotation;
        public MyColor sunColor;
        public float sunIntensity;

        /// <summary>
        /// Read through GetCSFator, which clamps it and returns one minus its value.
        /// </summary>
        public float CS_Factor;

        //Shadow
        public bool bShadow;

        //RenderSettings
        public MyColor ambientColor;
        public int qualityLevel;

        /// <summary>
        /// Selects the main camera source. The value 1000 drives the save and restore of the free
        /// camera pose. 6000/6001 select the blue bot's top and forward cameras and 6010/6011 the
        /// red bot's. ReciveMSG_PassedWPNum subtracts 6000 or 6010 from it.
        /// </summary>
        public int MainCamera_FID;
        public bool bShowStatusBar;

        //Overhead Cam Position
        public MyVector3 OHCam_Position;
        public MyVector3 OHCam_LookAt;
    };

    public Canvas StartCanvas;

    private static BRASAREL_GOManager myInstance;
    /// <summary>
    /// Static, so the static message handlers and this instance share one copy.
    /// </summary>
    private static MapPara mapPara = new MapPara();

    private static AllEntities allEntities = new AllEntities();

    /// <summary>
    /// Index into RenderQL_EN/RenderQL_CN (0 to 5). Unity's quality index is always set one higher,
    /// so the default 4 gives Unity level 5 and the status text "Very High".
    /// </summary>
    private static int Quality_Level = 4;

    /// <summary>
    /// Reused outgoing buffer; SendMSG_MapPara overwrites it from offset 0 on every call.
    /// </summary>
    private static byte[] _SendBuf = new byte[1024];

    /// <summary>
    /// A negative value means no sample yet, so Update skips the first FPS calculation.
    /// </summary>
    private float FPS_Start = -1.0f;

    /// <summary>
    /// Time at which the info banner was last shown; OnGUI shows it for 3 seconds and then resets
    /// this to 0.
    /// </summary>
    public float GameInfo_ShowStart = 0.0f;
    private string InfoText = "";

    public Texture InfoBar_BG;
    public Texture SatusBar_BackTxt;

    private float FPS = 40.0f;
    private int FrameIdx = 0;

    private string[] RenderQL_EN = {"Very Low", "Low", "Normal", "High", "Very High", "Ultra"};
    private string[] RenderQL_CN = {"很低", "低", "正常", "高", "很高", "极高"};

    /// <summary>
    /// 0 selects the English status bar text; any other value selects the Chinese strings.
    /// </summary>
    private static int iLanguaneID = 0;

    /// <summary>
    /// True once the free camera pose has been saved after leaving FID 1000, so the save and the
    /// restore each happen only once per switch.
    /// </summary>
    private static bool bSetMCam = false;

    /// <summary>
    /// The payload is one int. Below 100 it goes to the blue bot unchanged, 101 to 199 goes to the
    /// red bot minus 100 (105 becomes waypoint 5), and 1001 to 1300 goes to blue unchanged. Other
    /// values are ignored. The second argument is the camera FID minus the bot's base, e.g. 6011 -
    /// 6010 = 1.
    /// </summary>
    private static void ReciveMSG_PassedWPNum(byte[] msg, ref int msgCmdID)
    {
        // Header layout, read in platform byte order: bytes 0-3 source ID, 4-7 command ID, 8-11
        // payload size. The declared size must equal the bytes after the header, so a 16-byte
        // message must declare 4.
        if (msg == null || msg.Length < 12) { return; }

        int srcID = BitConverter.ToInt32(msg, 0);
        if (srcID != 168) { return; }

        // Written through the ref before the command check, so the caller sees the parsed command
        // even when this handler rejects it.
        msgCmdID = BitConverter.ToInt32(msg, 4);
        if (msgCmdID != 141) { return; }

        int dataSz = BitConverter.ToInt32(msg, 8);

        if (dataSz != (msg.Length - 12)) { return; }

        int index = 12;

        int cuID = MSG_Manager.ReadInt(msg, ref index);

        if (cuID < 100)
        {
            allEntities.BotBlue.PLayWP(cuID, mapPara.MainCamera_FID - 6000);
        }
        else if (cuID > 100 && cuID < 200)
        {
            allEntities.BotRed.PLayWP(cuID - 100, mapPara.MainCamera_FID - 6010);
        }
        else if (cuID > 1000 && cuID <= 1300)
        {
            allEntities.BotBlue.PLayWP(cuID, mapPara.MainCamera_FID - 6000);
        }
    }

    /// <summary>
    /// The payload is a bool, then x, y, width and height; Unity interprets Camera.rect in
    /// normalized viewport units (0 to 1). The enable flag is applied before the rectangle is read.
    /// </summary>
    private static void ReciveMSG_MainCamWindow(byte[] msg, ref int msgCmdID)
    {
        if (msg == null || msg.Length < 12) { return; }

        int srcID = BitConverter.ToInt32(msg, 0);
        if (srcID != 168) { return; }

        msgCmdID = BitConverter.ToInt32(msg, 4);
        if (msgCmdID != 103) { return; }

        int dataSz = BitConverter.ToInt32(msg, 8);

        if (dataSz != (msg.Length - 12)) { return; }

        int index = 12;

        bool bOn = MSG_Manager.ReadBool(msg, ref index);
        allEntities.Global_Cam.enabled = bOn;

        float x = MSG_Manager.ReadFloat(msg, ref index);
        float y = MSG_Manager.ReadFloat(msg, ref index);
        float w = MSG_Manager.ReadFloat(msg, ref index);
        float h = MSG_Manager.ReadFloat(msg, ref index);

        Rect tarRect = new Rect(x, y, w, h);

        allEntities.Global_Cam.rect = tarRect;
    }

    /// <summary>
    /// Stores the language selector that OnGUI reads on every draw.
    /// </summary>
    private static void ReciveMSG_Language(byte[] msg, ref int msgCmdID)
    {
        if (msg == null || msg.Length < 12) { return; }

        int srcID = BitConverter.ToInt32(msg, 0);
        if (srcID != 168) { return; }

        msgCmdID = BitConverter.ToInt32(msg, 4);
        if (msgCmdID != 150) { return; }

        int dataSz = BitConverter.ToInt32(msg, 8);

        if (dataSz != (msg.Length - 12)) { return; }

        int index = 12;

        iLanguaneID = MSG_Manager.ReadInt(msg, ref index);
    }

    /// <summary>
    /// When false, Unity stops stepping physics automatically; FixedUpdate still runs and still
    /// advances RealPhysicsTime.
    /// </summary>
    private static void ReciveMSG_SetPhysics(byte[] msg, ref int msgCmdID)
    {
        if (msg == null || msg.Length < 12) { return; }

        int srcID = BitConverter.ToInt32(msg, 0);
        if (srcID != 168) { return; }

        msgCmdID = BitConverter.ToInt32(msg, 4);
        if (msgCmdID != 161) { return; }

        int dataSz = BitConverter.ToInt32(msg, 8);

        if (dataSz != (msg.Length - 12)) { return; }

        int index = 12;

        bool bOn = MSG_Manager.ReadBool(msg, ref index);

        Physics.autoSimulation = bOn;
    }

    /// <summary>
    /// Clamps and inverts CS_Factor: above 1 gives 0, below 0 gives 1, otherwise 1 - value, so 0.3
    /// returns 0.7.
    /// </summary>
    public float GetCSFator()
    {
        if (mapPara.CS_Factor > 1.0f) { return 0.0f; }
        if (mapPara.CS_Factor < 0.0f) { return 1.0f; }

        float cateF = 1.0f - mapPara.CS_Factor;

        return cateF;
    }

    /// <summary>
    /// The payload is a material name looked up in the loaded asset bundle. groundMatName is
    /// updated only when the material loads and the ground exists, so it always names the material
    /// actually applied.
    /// </summary>
    private static void ReciveMSG_GroundMat(byte[] msg, ref int msgCmdID)
    {
        if (msg == null || msg.Length < 12) { return; }

        int srcID = BitConverter.ToInt32(msg, 0);
        if (srcID != 168) { return; }

        msgCmdID = BitConverter.ToInt32(msg, 4);
        if (msgCmdID != 5) { return; }

        int dataSz = BitConverter.ToInt32(msg, 8);

        if (dataSz != (msg.Length - 12)) { return; }


        int index = 12;

        string matName = MSG_Manager.ReadString(msg, ref index);

        if (matName != null && matName.Length > 0)
        {
            Material useMat = BRASAREL_AssetBundle.Get().LoadAsset<Material>(matName);

            if (useMat != null && allEntities.Ground != null)
            {
                mapPara.groundMatName = matName;
                // Assigning sharedMaterial swaps the renderer's material without Unity creating a
                // per-renderer copy.
                allEntities.Ground.GetComponent<Renderer>().sharedMaterial = useMat;
            }
        }
    }

    /// <summary>
    /// The payload is one bool that toggles the status bar drawn in OnGUI.
    /// </summary>
    private static void ReciveMSG_ShowStatus(byte[] msg, ref int msgCmdID)
    {
        if (msg == null || msg.Length < 12) { return; }

        int srcID = BitConverter.ToInt32(msg, 0);
        if (srcID != 168) { return; }

        msgCmdID = BitConverter.ToInt32(msg, 4);
        if (msgCmdID != 6) { return; }

        int dataSz = BitConverter.ToInt32(msg, 8);

        if (dataSz != (msg.Length - 12)) { return; }

        int index = 12;

        mapPara.bShowStatusBar = MSG_Manager.ReadBool(msg, ref index);
    }

    /// <summary>
    /// Payload order: int camera FID, int quality, bool shadow, float sun intensity, Vector3 sun
    /// color, Vector3 sun Euler rotation, Vector3 ambient color, float CS factor. SendMSG_MapPara
    /// writes the same order without the CS factor.
    /// </summary>
    private static void ReciveMSG_MapPara(byte[] msg, ref int msgCmdID)
    {
        if (msg == null || msg.Length < 12) { return; }

        int srcID = BitConverter.ToInt32(msg, 0);
        if (srcID != 168) { return; }

        msgCmdID = BitConverter.ToInt32(msg, 4);
        if (msgCmdID != 4) { return; }

        int dataSz = BitConverter.ToInt32(msg, 8);

        if (dataSz != (msg.Length - 12)) { return; }

        int index = 12;

        mapPara.MainCamera_FID = MSG_Manager.ReadInt(msg, ref index);

        // Switching to any FID other than 1000 saves the free camera pose once; switching back to
        // 1000 restores it. FixedUpdate overwrites the main camera pose for the 6000-series IDs in
        // between.
        if (mapPara.MainCamera_FID == 1000 && bSetMCam == true)
        {
            allEntities.brasarelMainCam.RestoreMyLastPos();

            bSetMCam = false;
        }

        if (mapPara.MainCamera_FID != 1000 && bSetMCam == false)
        {
            bSetMCam = true;

            allEntities.brasarelMainCam.SetMyLastPos();
        }

        // Keeps the static Quality_Level and mapPara.qualityLevel equal, because OnGUI and
        // GetQualityLevel read the static copy.
        Quality_Level = mapPara.qualityLevel = MSG_Manager.ReadInt(msg, ref index);
        mapPara.bShadow = MSG_Manager.ReadBool(msg, ref index);
        mapPara.sunIntensity = MSG_Manager.ReadFloat(msg, ref index);

        Vector3 dt = MSG_Manager.ReadVector3D(msg, ref index);
        mapPara.sunColor = new MyColor(dt.x, dt.y, dt.z);

        dt = MSG_Manager.ReadVector3D(msg, ref index);
        mapPara.sunRotation = new MyVector3(dt.x, dt.y, dt.z);

        dt = MSG_Manager.ReadVector3D(msg, ref index);
        mapPara.ambientColor = new MyColor(dt.x, dt.y, dt.z);

        mapPara.CS_Factor = MSG_Manager.ReadFloat(msg, ref index);

        // Shadow flag off gives no shadows; on gives soft shadows only at quality 5 and hard
        // shadows at every other level.
        if (mapPara.bShadow == false) { allEntities.Sun.shadows = LightShadows.None; }
        else
        {
            if (Quality_Level == 5) { allEntities.Sun.shadows = LightShadows.Soft; } //Ultra
            else { allEntities.Sun.shadows = LightShadows.Hard; }
        }

        // Same +1 offset as in Start, e.g. quality 5 becomes Unity level 6; true also applies the
        // expensive settings.
        QualitySettings.SetQualityLevel(Quality_Level + 1, true);

        allEntities.Sun.intensity = mapPara.sunIntensity;
        allEntities.Sun.color = new Color(mapPara.sunColor.R, mapPara.sunColor.G, mapPara.sunColor.B);
        allEntities.Sun.transform.rotation = Quaternion.Euler(new Vector3(mapPara.sunRotation.X, mapPara.sunRotation.Y, mapPara.sunRotation.Z));

        RenderSettings.ambientLight = new Color(mapPara.ambientColor.R, mapPara.ambientColor.G, mapPara.ambientColor.B);
    }

    /// <summary>
    /// Returns early while the camera FID is below 10. Otherwise it writes the map parameters into
    /// _SendBuf and queues them as command 7 from source 168, with the write cursor as the length.
    /// </summary>
    private static void SendMSG_MapPara()
    {
        if (mapPara.MainCamera_FID < 10) { return; }

        int index = 0;

        MSG_Manager.AddToBuffer(ref index, _SendBuf, mapPara.MainCamera_FID);

        MSG_Manager.AddToBuffer(ref index, _SendBuf, mapPara.qualityLevel);
        MSG_Manager.AddToBuffer(ref index, _SendBuf, mapPara.bShadow);
        MSG_Manager.AddToBuffer(ref index, _SendBuf, mapPara.sunIntensity);
        MSG_Manager.AddToBuffer(ref index, _SendBuf, new Vector3(mapPara.sunColor.R, mapPara.sunColor.G, mapPara.sunColor.B));
        MSG_Manager.AddToBuffer(ref index, _SendBuf, new Vector3(mapPara.sunRotation.X, mapPara.sunRotation.Y, mapPara.sunRotation.Z));
        MSG_Manager.AddToBuffer(ref index, _SendBuf, new Vector3(mapPara.ambientColor.R, mapPara.ambientColor.G, mapPara.ambientColor.B));

        MSG_Manager.AddMSG(168, 7, _SendBuf, index, true);
    }

    /// <summary>
    /// Lookups use exact object names; a missing object leaves its field null. The main camera's
    /// starting pose is saved immediately, and the global camera stays disabled until command 103
    /// turns it on.
    /// </summary>
    private void FindAllGOs()
    {
        GameObject botBlue = GameObject.Find("BlueBot");
        if (botBlue != null) { allEntities.BotBlue = botBlue.GetComponent<BRASAREL_Bot>(); }

        GameObject botRed = GameObject.Find("RedBot");
        if (botRed != null) { allEntities.BotRed = botRed.GetComponent<BRASAREL_Bot>(); }

        GameObject Sun = GameObject.Find("Sun");
        if (Sun != null) { allEntities.Sun = Sun.GetComponent<Light>(); }

        GameObject Ground = GameObject.Find("GreenGround");
        if (Ground != null) { allEntities.Ground = Ground; }

        GameObject mclr = GameObject.Find("Main Camera");
        if (mclr != null) { allEntities.brasarelMainCam = mclr.GetComponent<BRASAREL_MainCam>(); }

        if (mclr != null)
        {
            allEntities.brasarelMainCam.SetMyLastPos();
        }

        GameObject gcr = GameObject.Find("Global Camera");
        if (gcr != null) { allEntities.Global_Cam = gcr.GetComponent<Camera>(); }

        if (gcr != null) { allEntities.Global_Cam.enabled = false; }

        GameObject RSC_Field_W1 = GameObject.Find("RSC_Field_W1");
        if (RSC_Field_W1 != null) { allEntities.Field_W1 = RSC_Field_W1; }

        GameObject RSC_Field_W2 = GameObject.Find("RSC_Field_W2");
        if (RSC_Field_W2 != null) { allEntities.Field_W2 = RSC_Field_W2; }

        GameObject Selection = GameObject.Find("RTObjectSelection");
        if (Selection != null)
        {
            allEntities.ObjectSelection = Selection.GetComponent<RTObjectSelection>();
        }
    }

    void Awake()
    {
        myInstance = this;
    }

    /// <summary>
    /// Recurses into children that have their own children, then destroys the object. Unity defers
    /// Destroy to the end of the frame, so childCount stays stable while this loop runs.
    /// </summary>
    void DestroyGO(GameObject GO)
    {
        if (GO == null) { return; }

        for (int i = 0; i < GO.transform.childCount; i++)
        {
            var child = GO.transform.GetChild(i);

            if (child != null && child.childCount > 0)
            {
                DestroyGO(child.gameObject);
            }
        }

        UnityEngine.Object.Destroy(GO);
    }

    /// <summary>
    /// Handles command 3: destroys each entity's object, empties the list, then unloads the asset
    /// bundle state. Null entries and entities without an object are skipped.
    /// </summary>
    private void UnLoad_AllEnvEntity()
    {
        foreach (BRASAREL_EnvEntity one in allEntities.All_EnvObjs)
        {
            if (one != null)
            {
                if (one.MyGO == null) { continue; }

                DestroyGO(one.MyGO);
            }
        }

        allEntities.All_EnvObjs.Clear();

        BRASAREL_AssetBundle.Unload(false);
    }

    /// <summary>
    /// Matches entities by their ToString text and removes only the first match; an unknown name
    /// does nothing.
    /// </summary>
    private void DeleteEntity(string EntityName)
    {
        BRASAREL_EnvEntity dstEntity = null;

        foreach (BRASAREL_EnvEntity one in allEntities.All_EnvObjs)
        {
            if (one.ToString().Equals(EntityName))
            {
                dstEntity = one;
                break;
            }
        }

        if (dstEntity == null) { return; }

        DestroyGO(dstEntity.MyGO);
        allEntities.All_EnvObjs.Remove(dstEntity);
    }

    /// <summary>
    /// Walks every environment entity's hierarchy recursively.
    /// </summary>
    public void SetSpecularHighlight(bool bOn)
    {
        foreach (BRASAREL_EnvEntity envEntity in allEntities.All_EnvObjs)
        {
            SetSpecularHighlightInner(envEntity.MyGO, bOn);
        }
    }

    /// <summary>
    /// Applies to every environment entity and also to both field objects.
    /// </summary>
    public void SetMetalicValue(float val)
    {
        foreach (BRASAREL_EnvEntity envEntity in allEntities.All_EnvObjs)
        {
            SetMetalicValueInner(envEntity.MyGO, val);
        }

        SetMetalicValueInner(allEntities.Field_W1, val);
        SetMetalicValueInner(allEntities.Field_W2, val);
    }

    void SetSpecularHighlightInner(GameObject myGO, bool bOn)
    {
        if (myGO == null) { return; }

        Renderer bodyRenderer = myGO.GetComponent<Renderer>();
        // Renderer.materials returns this renderer's own material instances, so changes here do
        // not reach other renderers. Both the shader keyword and the float are set so the keyword
        // and the property stay consistent.
        if (bodyRenderer != null && bodyRenderer.materials != null)
        {
            foreach (Material one in bodyRenderer.materials)
            {
                if (bOn == true)
                {
                    one.DisableKeyword("_SPECULARHIGHLIGHTS_OFF");
                    one.SetFloat("_SpecularHighlights", 1.0f);
                }
                else
                {
                    one.EnableKeyword("_SPECULARHIGHLIGHTS_OFF");
                    one.SetFloat("_SpecularHighlights", 0.0f);
                }
            }
        }

        if (myGO.transform.childCount == 0) { return; }

        for (int i = 0; i < myGO.transform.childCount; i++)
        {
            SetSpecularHighlightInner(myGO.transform.GetChild(i).gameObject, bOn);
        }
    }

    void SetMetalicValueInner(GameObject myGO, float val)
    {
        if (myGO == null) { return; }

        Renderer bodyRenderer = myGO.GetComponent<Renderer>();
        if (bodyRenderer != null && bodyRenderer.materials != null)
        {
            foreach (Material one in bodyRenderer.materials)
            {
                one.SetFloat("_Metallic", val);
            }
        }

        if (myGO.transform.childCount == 0) { return; }

        for (int i = 0; i < myGO.transform.childCount; i++)
        {
            SetMetalicValueInner(myGO.transform.GetChild(i).gameObject, val);
        }
    }

    /// <summary>
    /// Affects only the two field objects, not the environment entities.
    /// </summary>
    public void SetSmoothnessValue(float val)
    {
        SetSmoothnessValueInner(allEntities.Field_W1, val);
        SetSmoothnessValueInner(allEntities.Field_W2, val);
    }

    void SetSmoothnessValueInner(GameObject myGO, float val)
    {
        if (myGO == null) { return; }

        Renderer bodyRenderer = myGO.GetComponent<Renderer>();
        if (bodyRenderer != null && bodyRenderer.materials != null)
        {
            foreach (Material one in bodyRenderer.materials)
            {
                one.SetFloat("_Glossiness", val);
            }
        }

        if (myGO.transform.childCount == 0) { return; }

        for (int i = 0; i < myGO.transform.childCount; i++)
        {
            SetSmoothnessValueInner(myGO.transform.GetChild(i).gameObject, val);
        }
    }

    /// <summary>
    /// Shuts the message layer down when the application exits.
    /// </summary>
    void OnApplicationQuit()
    {
        MSG_Manager.Close();
    }

    /// <summary>
    /// Returns null, names without a dot, and names without a path separator unchanged. Otherwise
    /// it returns the stem between the last separator and the last dot: "models\tree.fbx" scans
    /// back to the dot at 11, counts four characters, meets the separator at 6 and returns
    /// Substring(7, 4) = "tree". An empty stem returns "", which CreateEntity treats as a failure.
    /// </summary>
    static string GetMeshFileNameInU3D(string file)
    {
        if (file == null) { return file; }

        bool b1 = file.Contains(".");
        bool b2 = file.Contains("\\") || file.Contains("/");

        if (b1 == false) { return file; }
        if (b2 == false) { return file; } //It's Perfab Aready, don't care!

        string outF = "";

        if (file == null || file.Length == 0) { return outF; }

        bool bFin = false;

        int index = 0;
        int idx = 0;

        // Scans from the end: first finds the last dot, then counts characters until a separator,
        // whose next position becomes the stem's start. With no separator before the dot, the
        // start stays 0.
        for (int i = file.Length - 1; i >= 0; i--)
        {
            if (bFin == false)
            {
                char one = file[i];

                if (one == '.') { bFin = true; }
            }
            else
            {
                char one = file[i];

                if (one == '\\' || one == '/')
                {
                    idx = i + 1;
                    break;
                }

                index++;
            }
        }

        if (index > 0) { outF = file.Substring(idx, index); }

        return outF;
    }

    /// <summary>
    /// Returns 0 for any command except 1 and 10001, so ReceiveMSG keeps dispatching; -1 for an
    /// empty mesh name or a failed load; 1 after spawning. Command 10001 adds a leading int and a
    /// scale after the rotation; command 1 uses a fixed scale of 10.
    /// </summary>
    int CreateEntity(byte[] msg, ref int msgCmdID, int msg_EntiyID)
    {
        if (msgCmdID != 1 && msgCmdID != 10001) { return 0; }

        int index = 12;

        if (msgCmdID == 10001)
        {
            // The read advances the cursor past this field.
            int nID = MSG_Manager.ReadInt(msg, ref index);
        }

        bool bColl = MSG_Manager.ReadBool(msg, ref index);

        Vector3 final_position = MSG_Manager.ReadVector3D(msg, ref index);

        // The rotation arrives as four floats in x, y, z, w order.
        Vector4 q = MSG_Manager.ReadVector4D(msg, ref index);
        Quaternion final_quaternion = new Quaternion(q.x, q.y, q.z, q.w);

        Vector3 scale = new Vector3(10.0f, 10.0f, 10.0f);

        if (msgCmdID == 10001)
        {
            scale = MSG_Manager.ReadVector3D(msg, ref index);
        }

        string fbx_file = MSG_Manager.ReadString(msg, ref index);

        fbx_file = GetMeshFileNameInU3D(fbx_file);

        string BundleName = MSG_Manager.ReadString(msg, ref index);


        if (fbx_file == null || fbx_file.Length == 0)
        {
            return -1;
        }

        BRASAREL_AssetBundle.Load(BundleName);

        try
        {
            File.WriteAllText(@"C:\CoSpaceRobot Studio\test.txt", DateTime.Now.ToString() + DateTime.Now.Millisecond.ToString());
        }
        catch { }

        // Hidden as soon as a creation request passes the name check, even if the load below then
        // fails.
        StartCanvas.enabled = false;

        Console.WriteLine("Game Start!");

        GameObject goObj = BRASAREL_AssetBundle.LoadGameObjct(fbx_file);

        if (goObj != null)
        {
            // The scale is set on the loaded prefab before cloning, so the instance inherits it.
            goObj.transform.localScale = scale;
            goObj = GameObject.Instantiate(goObj, final_position, final_quaternion);
            // The entity ID is the message's source ID, which ReceiveMSG later uses to route
            // messages to this entity.
            goObj.name = fbx_file + "-" + msg_EntiyID;

            BRASAREL_EnvEntity newEntity = new BRASAREL_EnvEntity(fbx_file, msg_EntiyID, goObj);
            allEntities.All_EnvObjs.Add(newEntity);
        }
        else
        {
            Debug.Log("Error in Loading : " + fbx_file);
            return -1;
        }

        return 1;
    }

    /// <summary>
    /// Returns -1 for a short or size-mismatched message or a failed creation, otherwise the
    /// payload size. Command 9 is accepted from any source; the other named commands act only for
    /// source 168. Commands 1 and 10001 match no branch, so after creation they are also forwarded
    /// to entities whose ID equals the source, including the one just created.
    /// </summary>
    virtual protected int ReceiveMSG(byte[] msg, ref int msgCmdID)
    {
        if (msg == null || msg.Length < 12) { return -1; }

        int srcID = BitConverter.ToInt32(msg, 0);
        msgCmdID = BitConverter.ToInt32(msg, 4);

        int dataSz = BitConverter.ToInt32(msg, 8);

        if (dataSz != (msg.Length - 12)) { return -1; }

        if (CreateEntity(msg, ref msgCmdID, srcID) < 0) { return -1; }

        if (msgCmdID == 9)
        {
            int index = 12;
            string str = MSG_Manager.ReadString(msg, ref index);

            Show_GameInfo(str);
        }
        else if (msgCmdID == 4)
        {
            if (srcID == 168) { ReciveMSG_MapPara(msg, ref msgCmdID); }
        }
        else if (msgCmdID == 3)
        {
            if (srcID == 168)
            {
                UnLoad_AllEnvEntity();
            }
        }
        else if (msgCmdID == 5)
        {
            if (srcID == 168) { ReciveMSG_GroundMat(msg, ref msgCmdID); }
        }
        else if (msgCmdID == 6)
        {
            if (srcID == 168) { ReciveMSG_ShowStatus(msg, ref msgCmdID); }
        }
        else if (msgCmdID == 141)
        {
            if (srcID == 168) { ReciveMSG_PassedWPNum(msg, ref msgCmdID); }
        }
        else if (msgCmdID == 103)
        {
            if (srcID == 168) { ReciveMSG_MainCamWindow(msg, ref msgCmdID); }
        }
        else if (msgCmdID == 150)
        {
            if (srcID == 168) { ReciveMSG_Language(msg, ref msgCmdID); }
        }
        else if (msgCmdID == 161)
        {
            if (srcID == 168) { ReciveMSG_SetPhysics(msg, ref msgCmdID); }
        }
        else
        {
            foreach (BRASAREL_EnvEntity envEntity in allEntities.All_EnvObjs)
            {
                if (envEntity.EntityID == srcID)
                {
                    envEntity.ReceiveMSG(msg, ref msgCmdID);
                }
            }
        }

        return dataSz;
    }

    /// <summary>
    /// Registered in Start; the return value of ReceiveMSG is not used here.
    /// </summary>
    private void MSG_Manager_ReceiveMsgEvent(byte[] msg)
    {
        int msgCmdID = 0;

        ReceiveMSG(msg, ref msgCmdID);
    }

    // Use this for initialization
    void Start()
    {
        // The status bar is visible until command 6 turns it off.
        mapPara.bShowStatusBar = true;

        FindAllGOs();

        // The message layer is started before the handler is registered and the poll timer is
        // scheduled.
        MSG_Manager.Start();

        MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);

        Invoke("MSG_Loop", 0.006f);

        QualitySettings.SetQualityLevel(Quality_Level + 1, true);

        // fixedDeltaTime of 0.025 matches the 0.025 that FixedUpdate adds to RealPhysicsTime on
        // each step; change both together.
        Time.timeScale = 3.228f;
        Time.fixedDeltaTime = 0.025f;
    }

    /// <summary>
    /// Re-schedules itself after every pump, so polling lasts for the component's lifetime. Invoke
    /// delays use scaled time, so at timeScale 3.228 the 0.006 s delay is about 1.9 ms of real
    /// time.
    /// </summary>
    private void MSG_Loop()
    {
        MSG_Manager.MSG_Thread();

        Invoke("MSG_Loop", 0.006f);
    }

    /// <summary>
    /// Measures FPS over 10-frame windows in real time, unaffected by timeScale: 10 frames in 0.25
    /// s gives 40. The first window only records its start.
    /// </summary>
    private void Update()
    {
        if (FrameIdx % 10 == 0)
        {
            if (FPS_Start >= 0.0f) { FPS = 10.0f / (Time.realtimeSinceStartup - FPS_Start); }

            FPS_Start = Time.realtimeSinceStartup;
        }

        FrameIdx++;
    }

    /// <summary>
    /// Repeats FixedUpdate's forward-camera branches for FID 6001 and 6011 so callers can update
    /// the pose outside a physics step.
    /// </summary>
    public void UpdateMainWindow_FollowCamera()
    {
        if (allEntities.BotBlue != null && mapPara.MainCamera_FID == 6001)
        {
            Transform cuCamTr = allEntities.BotBlue.GetFwCamTr();

            if (cuCamTr != null)
            {
                allEntities.brasarelMainCam.SetPose_Local(cuCamTr.position, cuCamTr.rotation);
            }
        }

        if (allEntities.BotRed != null && mapPara.MainCamera_FID == 6011)
        {
            Transform cuCamTr = allEntities.BotRed.GetFwCamTr();

            if (cuCamTr != null)
            {
                allEntities.brasarelMainCam.SetPose_Local(cuCamTr.position, cuCamTr.rotation);
            }
        }
    }

    /// <summary>
    /// Runs once per physics step. It lets every entity send, then copies the chosen bot camera's
    /// pose onto the main camera (6000/6010 top camera, 6001/6011 forward camera). An exception
    /// ends the rest of the current step and only its message is logged.
    /// </summary>
    private void FixedUpdate()
    {
        try
        {
            BRASAREL_Bot.RealPhysicsTime += 0.025f;

            foreach (BRASAREL_EnvEntity one in allEntities.All_EnvObjs)
            {
                one.SendMSG();
            }

            if (allEntities == null) { return; }

            if (allEntities.BotBlue != null && mapPara.MainCamera_FID == 6000)
            {
                Transform cuCamTr = allEntities.BotBlue.GetTopCamTr();
                allEntities.brasarelMainCam.SetPose_Local(cuCamTr.position, cuCamTr.rotation);
            }

            if (allEntities.BotBlue != null && mapPara.MainCamera_FID == 6001)
            {
                Transform cuCamTr = allEntities.BotBlue.GetFwCamTr();

                if (cuCamTr != null)
                {
                    allEntities.brasarelMainCam.SetPose_Local(cuCamTr.position, cuCamTr.rotation);
                }
            }

            if (allEntities.BotRed != null && mapPara.MainCamera_FID == 6010)
            {
                Transform cuCamTr = allEntities.BotRed.GetTopCamTr();
                allEntities.brasarelMainCam.SetPose_Local(cuCamTr.position, cuCamTr.rotation);
            }

            if (allEntities.BotRed != null && mapPara.MainCamera_FID == 6011)
            {
                Transform cuCamTr = allEntities.BotRed.GetFwCamTr();

                if (cuCamTr != null)
                {
                    allEntities.brasarelMainCam.SetPose_Local(cuCamTr.position, cuCamTr.rotation);
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    /// <summary>
    /// Shows text sent with command 9 for 3 seconds, timed in real time.
    /// </summary>
    void Show_GameInfo(string info)
    {
        InfoText = info;

        GameInfo_ShowStart = Time.realtimeSinceStartup;
    }

    public static int GetQualityLevel()
    {
        return Quality_Level;
    }

    /// <summary>
    /// The status bar fills the bottom 3.2% of the screen with a font 2.4% of the screen height,
    /// e.g. 1080 px gives 25. The info banner is 400x28 px, centered horizontally and placed 36 px
    /// above 97% of the height.
    /// </summary>
    void OnGUI()
    {
        int screenW = Screen.width;
        int screenH = Screen.height;

        if (mapPara.bShowStatusBar == true)
        {
            Rect InfoBarRect = new Rect(0.00f * screenW, 0.968f * screenH, 1.00f * screenW, 0.032f * screenH);

            GUIStyle game_Style = new GUIStyle();
            game_Style.alignment = TextAnchor.MiddleLeft;
            game_Style.fontSize = (int)(screenH * 2.4f / 100);
            game_Style.normal.textColor = new Color(0.2f, 1.00f, 0.2f, 1.0f);

            GUI.depth = 1;
            GUI.DrawTexture(InfoBarRect, SatusBar_BackTxt);

            InfoBarRect = new Rect(0.02f * screenW, 0.969f * screenH, 1.00f * screenW, 0.026f * screenH);

            string showStr = "";

            if (iLanguaneID == 0)
            {
                // A quality level outside the table is shown as its number.
                string qlName = (Quality_Level >= 0 && Quality_Level < RenderQL_EN.Length) ? RenderQL_EN[Quality_Level] : Quality_Level.ToString();

                showStr = "CoSpaceRobot Studio(Ver:3.0.0)     Quality Level:" +
                          qlName +
                          String.Format("    FPS:{0:0.0}", FPS) +
                          "    Camera Position:" + allEntities.brasarelMainCam.RDS_Pos.ToString();
            }
            else
            {
                string qlName = (Quality_Level >= 0 && Quality_Level < RenderQL_CN.Length) ? RenderQL_CN[Quality_Level] : Quality_Level.ToString();

                showStr = "酷思倍工作室(Ver:3.0.0)       渲染质量:" +
                          qlName +
                          String.Format("    帧率:{0:0.0}帧/每秒", FPS) +
                          "    主摄像头位置:" + allEntities.brasarelMainCam.RDS_Pos.ToString();
            }

            GUIContent showInfo = new GUIContent(showStr);
            GUI.Label(InfoBarRect, showInfo, game_Style);
        }

        if ((Time.realtimeSinceStartup - GameInfo_ShowStart) < 3.0f && InfoText != null && InfoText.Length > 0)
        {
            GUIStyle game_Style = new GUIStyle();

            game_Style.alignment = TextAnchor.MiddleCenter;

            GUI.DrawTexture(new Rect(screenW / 2 - 200, 0.97f * screenH - 36, 400, 28), InfoBar_BG);

            game_Style.fontSize = 16;

            Rect showInfoRect = new Rect(screenW / 2 - 180, 0.97f * screenH - 34, 360, 24);
            GUIContent showInfo = new GUIContent(InfoText);

            game_Style.fontStyle = FontStyle.Normal;

            game_Style.normal.textColor = new Color(248, 244, 232);
            GUI.Label(showInfoRect, showInfo, game_Style);
        }
        else { GameInfo_ShowStart = 0.0f; }
    }
}

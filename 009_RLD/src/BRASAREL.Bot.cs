/*
 * Simulates a two-wheeled robot in Unity and exchanges its state with outside programs. On each
 * throttled physics tick, FixedUpdate applies any pending reset or teleport, raycasts the
 * ultrasonic and laser sensors, samples the colour sensor camera, then packs the results twice:
 * once into a robot-state message for MSG_Manager, and once into a 1001 packet for vrbotMMF.
 * Incoming messages arrive through MSG_Manager_ReceiveMsgEvent into ReceiveMSG, which sets wheel
 * speeds, the LED, the app mode and the BotPara display settings. The shared MyData instance holds
 * every reading and command, so the packers always send the values from the latest sensor pass.
 */
using UnityEngine;
using BRASAREL.MSG;

public class BRASAREL_Bot : BRASAREL_Entity
{
    private VRBot_MMF vrbotMMF = new VRBot_MMF();
    public int RobID_Off = 0;

    byte[] _SendBuffer = new byte[1024*16];
    /// <summary>
    /// Packs the latest MyData readings into _SendBuf in a fixed order and sends them as packet
    /// 1001. The order is: seven IR grey bytes, the CSL and DRANEBEX colour bytes, three ultrasonic
    /// ints, two times, two deltas, the CtrID, NavPtID and StnID values with their distances, the
    /// RDS pose, two colour sensor positions and 180 LaserData_ADL values. A reader must use the
    /// same order. GetCommand runs after the send on every tick.
    /// </summary>
    void UpdateVRBot_MMF()
    {
        int sendLen = 0;
        for (int i = 0; i < 7; ++i)
        {
            MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, (byte)myData.IR[i]);
        }
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, (byte)myData.CSL.x);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, (byte)myData.CSL.y);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, (byte)myData.CSL.z);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, (byte)myData.DRANEBEX.x);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, (byte)myData.DRANEBEX.y);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, (byte)myData.DRANEBEX.z);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.USF);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.USL);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.USR);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.SimuTime);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.RealTime);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.DeltaDis);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.DeltaAngle);

        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.CtrID);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.CtrDist);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.NavPtID);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.NavPtDist);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.StnID);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.StnDist);

        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, RDS_Pos);
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, RDS_Rotation);

        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, To_RDS_Pos(leftCS_Pos.transform.position));
        MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, To_RDS_Pos(RightCS_Pos.transform.position));

        for (int i = 0; i < 180; ++i)
        {
            MSG_Manager.AddToBuffer(ref sendLen, _SendBuf, myData.LaserData_ADL[i]);
        }
        vrbotMMF.SendPacket(_SendBuf, 1001, sendLen);

        vrbotMMF.GetCommand();
    }

    bool bUS_Offset_Initialed = false;
    /// <summary>
    /// Runs only once, guarded by the flag. It builds a fan of five ray endpoints for each
    /// ultrasonic sensor in the robot's local XZ plane, 25.54 units out and 3° apart. The fans are
    /// centred on 135° for the left sensor, 90° (straight ahead along +z) for the front one and 45°
    /// for the right one. For the left sensor, i=0 gives 141° and i=4 gives 129°. Start calls this
    /// so the endpoints exist before the first UpdateDistance.
    /// </summary>
    void InitUSOffset()
    {
        if (bUS_Offset_Initialed)
            return;
        bUS_Offset_Initialed = true;
        var dsiLeft = 25.54f;
        var startAngleLeft = Mathf.PI * 0.75f;
        var angleStepLeft = 3 * Mathf.Deg2Rad;
        var tmpAngle = startAngleLeft + 2 * angleStepLeft;
        for (int i = 0; i < 5; ++i)
        {
            USL_EndPts[i] = new Vector3(dsiLeft * Mathf.Cos(tmpAngle - i * angleStepLeft) + USL_Pos.x, USL_Pos.y, dsiLeft * Mathf.Sin(tmpAngle - i * angleStepLeft) + USL_Pos.z);
        }
        tmpAngle = Mathf.PI * 0.5f + 2 * angleStepLeft;
        for (int i = 0; i < 5; ++i)
        {
            USF_EndPts[i] = new Vector3(dsiLeft * Mathf.Cos(tmpAngle - i * angleStepLeft) + USF_Pos.x, USF_Pos.y, dsiLeft * Mathf.Sin(tmpAngle - i * angleStepLeft) + USF_Pos.z);
        }
        tmpAngle = Mathf.PI * 0.25f + 2 * angleStepLeft;
        for (int i = 0; i < 5; ++i)
        {
            USR_EndPts[i] = new Vector3(dsiLeft * Mathf.Cos(tmpAngle - i * angleStepLeft) + USR_Pos.x, USR_Pos.y, dsiLeft * Mathf.Sin(tmpAngle - i * angleStepLeft) + USR_Pos.z);
        }
        var angle = Mathf.PI;
        Laser_Front.Init(LaserMat_Buttom, transform, LaserPos_Front, angle, dsiLeft);
    }

    /// <summary>
    /// Converts the local start point and each endpoint to world space and linecasts between them.
    /// It keeps the nearest hit distance. If no ray hits closer, it returns 25.51. For example,
    /// hits at 7.2 and 3.4 return 3.4.
    /// </summary>
    float Get_US(Vector3 st, Vector3[] endPts)
    {
        float dis = 25.51f;
        st = transform.TransformPoint(st);
        foreach (var pt in endPts)
        {
            var p = transform.TransformPoint(pt);
            RaycastHit hit;
            if (Physics.Linecast(st, p, out hit))
            {
                if (hit.distance < dis)
                    dis = hit.distance;
            }
        }
        return dis;
    }
    GameObject Body;
    /// <summary>
    /// Recursively gives the object and all its descendants the same layer. UpdateDistance uses
    /// this to move the chassis onto layer 2, Unity's built-in Ignore Raycast layer, so the sensor
    /// rays skip the robot's own body.
    /// </summary>
    void SetBodyLayer(GameObject GO, int layer)
    {
        GO.layer = layer;
        for (int i = 0; i < GO.transform.childCount; ++i)
        {
            var GOChild = GO.transform.GetChild(i);
            if (GOChild != null)
            {
                GOChild.gameObject.layer = layer;
                if (GOChild.childCount > 0)
                    SetBodyLayer(GOChild.gameObject, layer);
            }
        }
    }

    void UpdateDistance()
    {
        // The chassis must be on Ignore Raycast before the casts run and must go back to layer 0
        // afterwards. Otherwise it either blocks its own sensors or stays invisible to other
        // robots' rays.
        SetBodyLayer(Body, 2);
        // Ultrasonic readings are stored as ints in tenths of a unit and truncated. A hit at 3.27
        // becomes 32, and no hit becomes 255.
        myData.USL = (int)(Get_US(USL_Pos, USL_EndPts) * 10);
        myData.USF = (int)(Get_US(USF_Pos, USF_EndPts) * 10);
        myData.USR = (int)(Get_US(USR_Pos, USR_EndPts) * 10);

        Laser_Front.MyUpdate(transform, myData.LaserData, _MyBotPara.bShowLaser);
        SetBodyLayer(Body, 0);
    }

    /// <summary>
    /// Recursively enables or disables every MeshRenderer under the given transform. It stops at
    /// null transforms and at leaves.
    /// </summary>
    void SetRenderer(Transform tr, bool bVal)
    {
        if (tr == null || tr.gameObject == null)
            return;
        var meshRenderer = tr.gameObject.GetComponent<MeshRenderer>();
        if (meshRenderer != null)
            meshRenderer.enabled = bVal;
        if (tr.childCount == 0)
            return;
        for (int i = 0; i < tr.transform.childCount; ++i)
        {
            var child = tr.transform.GetChild(i);
            SetRenderer(child, bVal);
        }
    }

    void UpdateColorSensor()
    {
        // The robot's meshes are hidden only while the colour sensor camera takes its reading, so
        // they do not appear in it. They are turned back on straight after.
        SetRenderer(transform, false);
        var colors = CS_Cam.Get_CS_Reading((int)mAppID);
        SetRenderer(transform, true);

        // Exactly nine colours are expected. Index 0 goes to CSL, index 1 to DRANEBEX, and indices
        // 2 to 8 go to the seven IR/CSA slots. Any other count leaves the previous readings
        // unchanged.
        if (colors == null || colors.Length != 9)
            return;
        // Channels are scaled by 255.1 and clamped to 0–255 before truncation. So 1.0 becomes 255,
        // and 0.5 becomes 127.55, which truncates to 127.
        myData.CSL = new Vector3Int((int)Mathf.Clamp(colors[0].r * 255.1f, 0, 255), (int)Mathf.Clamp(colors[0].g * 255.1f, 0, 255), (int)Mathf.Clamp(colors[0].b * 255.1f, 0, 255));
        myData.DRANEBEX = new Vector3Int((int)Mathf.Clamp(colors[1].r * 255.1f, 0, 255), (int)Mathf.Clamp(colors[1].g * 255.1f, 0, 255), (int)Mathf.Clamp(colors[1].b * 255.1f, 0, 255));

        for (int i = 0; i < 7; ++i)
        {
            // IR is a near-equal weighted grey level of the sample. Pure white gives 1.0 × 255.1,
            // which clamps to 255. Pure red gives 0.333 × 255.1 ≈ 84.9, which becomes 84.
            myData.IR[i] = (int)Mathf.Clamp((colors[i + 2].r * 0.333f + colors[i + 2].g * 0.334f + colors[i + 2].b * 0.333f) * 255.1f, 0, 255);
            myData.CSA[i] = new Vector3Int((int)Mathf.Clamp(colors[i + 2].r * 255.1f, 0, 255), (int)Mathf.Clamp(colors[i + 2].g * 255.1f, 0, 255), (int)Mathf.Clamp(colors[i + 2].b * 255.1f, 0, 255));
        }
    }
    public BRASAREL_GOManager my_GOManager;

    public BRASAREL_Bot()
    {
    }

    /// <summary>
    /// A braking stop, meaning both speeds are zero with bBrake set, arms
    /// ResetCounter_ForRigidBody. FixedUpdate then zeroes all body and wheel velocities on the next
    /// six ticks. Speeds are truncated to int for MyData and the display copies, but CarController
    /// receives the original floats.
    /// </summary>
    public void SetSpeed(float leftSpeed, float RightSpeed, bool bBrake = false)
    {
        if ((leftSpeed == 0) && (RightSpeed == 0) && bBrake)
        {
            ResetCounter_ForRigidBody = 6;
        }
        myData.SpeedL = Disp_LSpeed = (int)leftSpeed;
        myData.SpeedR = Disp_RSpeed = (int)RightSpeed;
        CarController.SetSpeed(leftSpeed, RightSpeed);
    }

    int Disp_LSpeed = 0;
    int Disp_RSpeed = 0;
    /// <summary>
    /// The caller's array needs at least four slots. Slot 0 is always 0, followed by left speed,
    /// right speed and the LED state.
    /// </summary>
    public void GetActuatorsDisp(int[] Actuators)
    {
        Actuators[0] = 0;
        Actuators[1] = Disp_LSpeed;
        Actuators[2] = Disp_RSpeed;
        Actuators[3] = Disp_LED;
    }
    int Disp_LED = 0;
    public void SetLED(int LEDID, int state)
    {
        // The state is stored in MyData, for the outgoing messages, and in Disp_LED, for
        // GetActuatorsDisp. It is then shown on the BackLED component found in FindAllGOs.
        myData.LED = Disp_LED = state;
        Top_LED.SetState(state);
    }
    void MSG_Manager_ReceiveMsgEvent(byte[] msg)
    {
        // The int passed by reference is read by ReceiveMSG as the command ID after the base class
        // has parsed the message.
        int _curPos = 0;
        ReceiveMSG(msg, ref _curPos);
    }
    private MyData myData = new MyData();
    /// <summary>
    /// Caches a wheel's object, rigidbody and starting local pose. FindAllGOs fills these, and the
    /// teleport and R+T resets use them to put the wheel back.
    /// </summary>
    private class HJInfo
    {
        public GameObject GO = null;
        public Rigidbody RB = null;
        public Vector3 LocalPos = new Vector3();
        public Quaternion LocalRot = new Quaternion();
    }
    private HJInfo LeftWheel = new HJInfo();
    private HJInfo RightWheel = new HJInfo();
    public Texture2D laserTex = null;
    public Texture2D Cam_Frame = null;

    private Cam_JPG JPGCam_Front = null;
    private Cam_CS CS_Cam = null;

    /// <summary>
    /// Ultrasonic sensor origins are in the robot's local space. Left and right mirror each other
    /// in x.
    /// </summary>
    private Vector3 USL_Pos = new Vector3(-0.45f, 0.33f, 0.64f);
    private Vector3 USF_Pos = new Vector3(0, 0.33f, 0.80f);
    private Vector3 USR_Pos = new Vector3(0.45f, 0.33f, 0.64f);

    private Rigidbody BodyRB;
    private Vector3 LaserPos_Front = new Vector3(0, 0.33f, 0.8f);
    private Vector3[] USL_EndPts = new Vector3[5];
    private Vector3[] USF_EndPts = new Vector3[5];
    private Vector3[] USR_EndPts = new Vector3[5];

    private BRASAREL_Laser180 Laser_Front = new BRASAREL_Laser180();

    private Vector3 LaserPos_Back = new Vector3(0, 0.33f, -0.8f);
    private Vector3 LaserPos_Left = new Vector3(-0.7f, 0.33f, 0.0f);
    private Vector3 LaserPos_Right = new Vector3(0.7f, 0.33f, 0.0f);
    private Vector3 LaserPos_TopFront = new Vector3(0, 1f, 0.1f);
    private Vector3 LaserPos_TopBack = new Vector3(0, 1f, -0.1f);

    private BRASAREL_Laser180 Laser_Back = new BRASAREL_Laser180();
    private BRASAREL_Laser180 Laser_Left = new BRASAREL_Laser180();
    private BRASAREL_Laser180 Laser_Right = new BRASAREL_Laser180();
    private BRASAREL_Laser180 Laser_TopFront = new BRASAREL_Laser180();
    private BRASAREL_Laser180 Laser_TopBack = new BRASAREL_Laser180();
    protected CarControl CarController = new CarControl();

    private BRASAREL_WayPointEffect wayPointEffect = null;
    private BRASAREL_LEDColor Top_LED;
    public Material LaserMat_Buttom;
    public Material LaserMat_Top;

    private GameObject leftCS_Pos = null;
    private GameObject RightCS_Pos = null;
    private GameObject MainCamFwP = null;
    private GameObject StationBoard_Pos = null;
    public static float RealPhysicsTime = 0;

    /// <summary>
    /// Shared sensor and command state. IR holds grey levels from 0 to 255, US values are in tenths
    /// of a unit, and LaserData holds the 180 samples written by Laser_Front.MyUpdate.
    /// </summary>
    public class MyData
    {
        public int MyID = 0;
        public int[] IR = new int[7];
        public int SpeedL = 0;
        public int SpeedR = 0;
        public int LED = 0;
        public Vector3 LEDColor = new Vector3();
        public int State = 0;
        public Vector3Int CSL = new Vector3Int();
        public Vector3Int DRANEBEX = new Vector3Int();
        public Vector3Int[] CSA = new Vector3Int[7];
        public int USL = 0;
        public int USF = 0;
        public int USR = 0;
        public int DeltaDis = 0;
        public int DeltaAngle = 0;
        public int Rotation = 0;
        public int CtrID = 0;
        public int CtrDist = 0;
        public int NavPtID = 0;
        public int NavPtDist = 0;
        public int StnID = 0;
        public int StnDist = 0;
        public float SimuTime = 0;
        public float RealTime = 0;

        public Vector3 Rot = new Vector3();
        public Vector3 Pos = new Vector3();

        public int[] LaserData = new int[180];

        public int[] LaserData_ADL = new int[1080];
        public int[] ADL_LaserData = new int[1080];
    }
    /// <summary>
    /// Needs at least eight slots: front ultrasonic, the given time, then IR[0..5] as 0/1. The
    /// threshold here is above 128, so a reading of exactly 128 gives 0.
    /// </summary>
    public void Get_GP_SensorData(int[] sensor_data, int Time)
    {
        sensor_data[0] = myData.USF;
        sensor_data[1] = Time;
        for (int i = 0; i < 6; ++i)
        {
            if (myData.IR[i] > 128)
                sensor_data[2+i] = 1;
            else
                sensor_data[2 + i] = 0;
        }
    }
    public Transform GetFwCamTr()
    {
        if (MainCamFwP == null)
            return null;
        return MainCamFwP.transform;
    }
    public Transform GetTopCamTr()
    {
        if (JPGCam_Front == null)
            return null;
        return JPGCam_Front.transform;
    }
    public Transform GetStationBoardShowPos()
    {
        if (StationBoard_Pos == null)
            return null;
        return StationBoard_Pos.transform;
    }

    /// <summary>
    /// Walks the whole hierarchy depth-first and matches children by exact name. If two objects
    /// share a name, the later one in the walk overwrites the earlier. Objects that are not found
    /// leave their fields null.
    /// </summary>
    private void FindAllGOs(Transform tr)
    {
        GameObject GO = tr.gameObject;
        if (GO.name.Equals("TopCam(Cam)"))
        {
            JPGCam_Front = GO.GetComponent<Cam_JPG>();
        }
        if (GO.name.Equals("ColorSensor(Cam)"))
        {
            CS_Cam = GO.GetComponent<Cam_CS>();
        }
        if (GO.name.Equals("CS_Left_Pos"))
        {
            leftCS_Pos = GO;
        }
        if (GO.name.Equals("StationBoard_ShowPos"))
        {
            StationBoard_Pos = GO;
        }
        if (GO.name.Equals("CS_Right_Pos"))
        {
            RightCS_Pos = GO;
        }
        if (GO.name.Equals("MainCamFwP"))
        {
            MainCamFwP = GO;
        }

        if (GO.name.Equals("LeftWheel"))
        {
            CarController.SetLeftWheel(GO);
            LeftWheel.RB = GO.GetComponent<Rigidbody>();
            LeftWheel.GO = GO;
            LeftWheel.LocalPos = LeftWheel.GO.transform.localPosition;
            LeftWheel.LocalRot = LeftWheel.GO.transform.localRotation;
        }
        if (GO.name.Equals("RightWheel"))
        {
            CarController.SetRightWheel(GO);
            RightWheel.RB = GO.GetComponent<Rigidbody>();
            RightWheel.GO = GO;
            RightWheel.LocalPos = RightWheel.GO.transform.localPosition;
            RightWheel.LocalRot = RightWheel.GO.transform.localRotation;
        }
        if (GO.name.Equals("Chassis"))
        {
            Body = GO;
            // The rigidbody is taken from this component's own GameObject, not from the Chassis
            // object.
            BodyRB = GetComponent<Rigidbody>();
        }
        if (GO.name.Equals("BackLED"))
        {
            Top_LED = GO.GetComponent<BRASAREL_LEDColor>();
        }
        if (GO.name.Equals("WayPointEffect"))
        {
            wayPointEffect = GO.GetComponent<BRASAREL_WayPointEffect>();
        }
        for (int i = 0; i < tr.transform.childCount; ++i)
        {
            var child = tr.transform.GetChild(i);
            FindAllGOs(child);
        }
    }

    void Awake()
    {
        // The hierarchy must be scanned before anything else here uses the cached wheels, body or
        // cameras.
        FindAllGOs(transform);
        if (BodyRB != null)
            BodyRB.centerOfMass = new Vector3(0, 0.1f, 0);
        SetSpeed(0, 0);
    }

    /// <summary>
    /// Zeroes the linear and angular velocity of the body and both wheels. It needs all three
    /// rigidbodies to have been found by FindAllGOs.
    /// </summary>
    void ResetMyRgBdy()
    {
        BodyRB.angularVelocity = new Vector3(0, 0, 0);
        BodyRB.velocity = new Vector3(0, 0, 0);

        LeftWheel.RB.angularVelocity = new Vector3(0, 0, 0);
        LeftWheel.RB.velocity = new Vector3(0, 0, 0);

        RightWheel.RB.angularVelocity = new Vector3(0, 0, 0);
        RightWheel.RB.velocity = new Vector3(0, 0, 0);
    }

    public void PLayWP(int WP_ID, int MCam_FID)
    {
        if (wayPointEffect != null)
            wayPointEffect.PlayWP(WP_ID, this, MCam_FID);
    }

    void Start()
    {
        // Computes the ultrasonic endpoints and the front laser setup first, because FixedUpdate's
        // UpdateDistance depends on them.
        InitUSOffset();
        SetLED(0, 2);

        MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);

        // Only offsets 0 and 10 (IDs 6000 and 6010) open a named channel, as Blue or Red. Any
        // other offset skips vrbotMMF.Start, but SetBot still runs.
        mEntityID = 6000 + RobID_Off;

        if (mEntityID == 6000)
        {
            vrbotMMF.Start("VRBotMMF_Blue", mEntityID);
        }
        else if (mEntityID == 6010)
        {
            vrbotMMF.Start("VRBotMMF_Red", mEntityID);
        }
        vrbotMMF.SetBot(this);
    }

    void OnGUI()
    {
        var ww = Screen.width;
        var hh = Screen.height;

        GUIStyle laserLabel = new GUIStyle();

        // The 180 laser values are repeated over 8 rows to fill a 180×8 texture, so laserTex must
        // be at least that size. Brightness is value/256, so 128 shows as 0.5 grey.
        if (_MyBotPara.bShowLaser)
        {
            Color[] cs = new Color[1440];
            for (int i = 0; i < 8; ++i)
            {
                for (int j = 0; j < 180; ++j)
                {
                    try
                    {
                        float v = myData.LaserData[j] / (256.0f);
                        cs[i * 180 + j] = new Color(v, v, v);
                    }
                    catch (System.Exception ex)
                    {
                        Debug.Log(ex.Message);
                    }
                }
            }
            laserTex.SetPixels(0, 0, 180, 8, cs);
            laserTex.Apply();
            GUI.depth = 2;
            // LaserPara holds screen fractions. With the defaults on a 1920×1080 screen, the strip
            // sits at x 768, y 993.6 and is 576 wide by 10.8 high. The label goes just below it,
            // in a font 2.4% of the screen height (25 px).
            GUI.DrawTexture(new Rect(ww * _MyBotPara.LaserPara.xMin, hh * _MyBotPara.LaserPara.yMin, ww * _MyBotPara.LaserPara.width, hh * _MyBotPara.LaserPara.height),
                laserTex);

            laserLabel = new GUIStyle();
            laserLabel.alignment = TextAnchor.MiddleCenter;
            laserLabel.fontSize = (int)(hh * 2.4f / 100.0f);
            laserLabel.normal.textColor = new Color(1, 1, 0, 1);
            GUI.Label(new Rect(ww * _MyBotPara.LaserPara.xMin, hh * (_MyBotPara.LaserPara.yMin + _MyBotPara.LaserPara.height + 0.002f), ww * _MyBotPara.LaserPara.width, hh * 0.024f), "Laser Scanner", laserLabel);
        }
    }

    public void Reset(Vector3 pos, Vector3 rot)
    {
        // Braking to zero arms the six-tick velocity reset before the base SetPose moves the
        // robot.
        SetSpeed(0, 0, true);
        SetPose(pos, rot);
    }
    int UpdateTick = 0;
    int ImgUpdateTick = 0;
    /// <summary>
    /// Runs the base send first. In the RSU, DSU, KCU and KSU modes it then forwards any new JPEG
    /// frame to both channels, under the camera's lock. Next it writes the BotPara message using
    /// _SendBuf as scratch. Finally it rewrites _SendBuf from offset 0 with the robot-state
    /// message.
    /// </summary>
    protected override void SendMSG()
    {
        base.SendMSG();
        if ((mAppID == MSG_AppID.RSU) || (mAppID == MSG_AppID.DSU) || (mAppID == MSG_AppID.KCU) || (mAppID == MSG_AppID.KSU))
        {
            lock (JPGCam_Front.jpg_Lock)
            {
                var jpgData = JPGCam_Front.Get_JPGData();
                if (jpgData != null)
                {
                    ImgUpdateTick++;
                    MSG_Manager.AddMSG(EntityID, (int)MSG_ID_Def.MSG_ID_Img, jpgData, jpgData.Length);
                    vrbotMMF.SendPacket(jpgData, 1002, jpgData.Length);
                }
            }
        }
        _MyBotPara.SendToMF(EntityID, _SendBuf);
        int dataSize = 0;
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, UpdateTick);
        // IR bytes here are 0/1 with a threshold above 127, unlike the raw grey bytes in the 1001
        // packet.
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)((myData.IR[0] > 127) ? 1 : 0));
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)((myData.IR[1] > 127) ? 1 : 0));
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)((myData.IR[2] > 127) ? 1 : 0));
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)((myData.IR[3] > 127) ? 1 : 0));
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)((myData.IR[4] > 127) ? 1 : 0));
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)((myData.IR[5] > 127) ? 1 : 0));
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)((myData.IR[6] > 127) ? 1 : 0));
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)myData.CSL.x);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)myData.CSL.y);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)myData.CSL.z);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)myData.DRANEBEX.x);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)myData.DRANEBEX.y);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)myData.DRANEBEX.z);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (short)myData.Rot.x);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (short)myData.Rot.y);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (short)myData.Rot.z);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (short)myData.USF);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (short)myData.USL);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (short)myData.USR);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, myData.SpeedL);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, myData.SpeedR);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (short)myData.LED);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (short)(myData.LED));
        // SimuTime divides out the time scale. For example, Time.time 20 at a time scale of 2
        // gives 10.
        myData.SimuTime = Time.time / Time.timeScale;
        myData.RealTime = Time.realtimeSinceStartup;
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, myData.SimuTime);
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, myData.RealTime);

        // Each colour sensor position is written only if it was found, so the message length and
        // the offsets after it depend on which sensors exist.
        if (leftCS_Pos != null)
        {
            MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, To_RDS_Pos(leftCS_Pos.transform.position));
        }
        if (RightCS_Pos != null)
        {
            MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, To_RDS_Pos(RightCS_Pos.transform.position));
        }
        // The count goes first so a reader knows how many bytes follow. Each sample is cast to a
        // byte, which keeps only the low eight bits, so 300 becomes 44.
        MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, myData.LaserData.Length);
        for (int i = 0; i < myData.LaserData.Length; ++i)
        {
            MSG_Manager.AddToBuffer(ref dataSize, _SendBuf, (byte)myData.LaserData[i]);
        }

        MSG_Manager.AddMSG(EntityID, (int)MSG_ID_Def.MSG_ID_RobState, _SendBuf, dataSize);
    }
    private BotPara _MyBotPara = new BotPara();
    MSG_AppID mAppID = MSG_AppID.KS2;
    protected override int ReceiveMSG(byte[] msg, ref int msgCmdID)
    {
        // The base class parses the header and reports the command ID. A non-positive read
        // position ends handling here, after the camera-change check.
        int readPos = base.ReceiveMSG(msg, ref msgCmdID);
        if (msgCmdID == 61)//Main window camera change.
        {
            my_GOManager.UpdateMainWindow_FollowCamera();
        }

        if (readPos <= 0)
            return readPos;

        // Command fields start at byte 12, the same offset BotPara.ReadFromMF uses.
        int readPos_Base = 12;
        if (msgCmdID == (int)MSG_ID_Def.MSG_ID_RobotCmd)
        {
            // The layout is: int left, int right, short LED, one short that is read and discarded,
            // int app ID, bool brake. Every field must be read in this order to reach the ones
            // after it.
            var leftCmd = MSG_Manager.ReadInt(msg, ref readPos_Base);
            var rightCmd = MSG_Manager.ReadInt(msg, ref readPos_Base);
            var LED = MSG_Manager.ReadShort(msg, ref readPos_Base);
            var tmp = MSG_Manager.ReadShort(msg, ref readPos_Base);
            mAppID = (MSG_AppID)(MSG_Manager.ReadInt(msg, ref readPos_Base));
            bool bBrake = MSG_Manager.ReadBool(msg, ref readPos_Base);
            // Speeds are applied only while Unity runs physics automatically. The LED and app ID
            // are updated either way.
            if (Physics.autoSimulation)
            {
                SetSpeed(leftCmd, rightCmd, bBrake);
            }
            SetLED(0, LED);
            return 0;
        }
        if (msgCmdID == (int)MSG_ID_Def.MSG_ID_BotParaType)
        {
            _MyBotPara.ReadFromMF(msg);
            if(JPGCam_Front!=null)
                JPGCam_Front.SetShowJPG(_MyBotPara.bShowFrontCam);
        }
        return readPos;
    }
    float LastUpdateTime = 0;
    /// <summary>
    /// Each frame, in the streaming app modes or when the front camera display is on, it renders
    /// the camera and shows its output in CamPara's screen-fraction rectangle. The defaults fill
    /// the lower-right 30% by 30% of the screen.
    /// </summary>
    private void Update()
    {
        float ww = Screen.width;
        float hh = Screen.height;

        if ((mAppID == MSG_AppID.RSU) || (mAppID == MSG_AppID.DSU) || (mAppID == MSG_AppID.KCU) || (mAppID == MSG_AppID.KSU) || _MyBotPara.bShowFrontCam)
        {
            if (JPGCam_Front != null)
            {
                JPGCam_Front.Cam_Frame = this.Cam_Frame;
                JPGCam_Front.SetShowRect(new Rect(_MyBotPara.CamPara.xMin * ww, _MyBotPara.CamPara.yMin * hh, _MyBotPara.CamPara.width * ww, _MyBotPara.CamPara.height * hh));
                JPGCam_Front.bHasShadow = true;
                JPGCam_Front.Cam_Render();
                JPGCam_Front.SetShowJPG(_MyBotPara.bShowFrontCam);
            }
        }
    }
    int iRTKey_Reset = 0;
    private void FixedUpdate()
    {
        // Skips the tick if less than one scaled fixed step has passed. LastUpdateTime is then
        // snapped down to a step boundary, so 1.234 with a step of 0.02 becomes 61 × 0.02 = 1.22.
        if (Time.time - LastUpdateTime < Time.fixedDeltaTime * Time.timeScale)
            return;
        LastUpdateTime = (int)(Time.time / Time.fixedDeltaTime) * Time.fixedDeltaTime;
        UpdateTick++;

        if (ResetCounter_ForRigidBody > 0)
        {
            ResetMyRgBdy();
            ResetCounter_ForRigidBody--;
        }
        // While the base class's teleport counter is positive, each tick stops the wheels, zeroes
        // velocities, moves the robot to TelePos/TeleRot and restores the wheels' cached local
        // poses.
        if (iTeleport_ForReplaceRobot > 0)
        {
            SetSpeed(0,0);
            ResetMyRgBdy();

            transform.position = TelePos;
            transform.rotation = TeleRot;

            RightWheel.GO.transform.localRotation = RightWheel.LocalRot;
            RightWheel.GO.transform.localPosition = RightWheel.LocalPos;

            LeftWheel.GO.transform.localRotation = LeftWheel.LocalRot;
            LeftWheel.GO.transform.localPosition = LeftWheel.LocalPos;
            iTeleport_ForReplaceRobot--;
            // On the tick where the counter reaches 1, the robot is lifted 0.2. Each hinge then
            // has its connectedBody cleared and set back with a zero connectedAnchor, so the
            // joints are set up again against the restored pose.
            if (iTeleport_ForReplaceRobot == 1)
            {
                transform.position += new Vector3(0, 0.2f, 0);
                var rightHJ = RightWheel.GO.GetComponent<HingeJoint>();
                var oldRightRB = rightHJ.connectedBody;
                rightHJ.connectedBody = null;

                var leftHJ = LeftWheel.GO.GetComponent<HingeJoint>();
                var oldLeftRB = leftHJ.connectedBody;
                leftHJ.connectedBody = null;

                rightHJ.connectedBody = oldRightRB;
                rightHJ.connectedAnchor = Vector3.zero;
                leftHJ.connectedBody = oldLeftRB;
                leftHJ.connectedAnchor = Vector3.zero;
            }
        }

        // The counter goes up on every tick that both keys are held. The reset therefore runs only
        // on the first such tick, and releasing either key re-arms it.
        if ((Input.GetKey(KeyCode.R)) && (Input.GetKey(KeyCode.T)))
        {
            iRTKey_Reset++;
            if (iRTKey_Reset == 1)
            {
                SetSpeed(0,0);
                ResetMyRgBdy();
                transform.position = TelePos;
                transform.rotation = TeleRot;

                RightWheel.GO.transform.localRotation = RightWheel.LocalRot;
                RightWheel.GO.transform.localPosition = RightWheel.LocalPos;

                LeftWheel.GO.transform.localRotation = LeftWheel.LocalRot;
                LeftWheel.GO.transform.localPosition = LeftWheel.LocalPos;

                transform.position += new Vector3(0, 0.2f, 0);

                var rightHJ = RightWheel.GO.GetComponent<HingeJoint>();
                var oldRightRB = rightHJ.connectedBody;
                rightHJ.connectedBody = null;

                var leftHJ = LeftWheel.GO.GetComponent<HingeJoint>();
                var oldLeftRB = leftHJ.connectedBody;
                leftHJ.connectedBody = null;

                rightHJ.connectedBody = oldRightRB;
                rightHJ.connectedAnchor = Vector3.zero;
                leftHJ.connectedBody = oldLeftRB;
                leftHJ.connectedAnchor = Vector3.zero;
            }
        }
        else
            iRTKey_Reset = 0;
        UpdateDistance();
        if (CS_Cam != null)
        {
            // The colour sensor is not sampled on the tick the hinges are rebound.
            if (iTeleport_ForReplaceRobot != 1)
                UpdateColorSensor();
        }
        // Both senders run after the sensor updates, so each tick carries that tick's readings.
        SendMSG();
        UpdateVRBot_MMF();
    }

    /// <summary>
    /// Overlay settings for the laser strip and the front camera, with rectangles given as screen
    /// fractions.
    /// </summary>
    private class BotPara
    {
        public bool bShowFrontCam;
        public bool bShowLaser;
        public Rect CamPara;
        public Rect LaserPara;
        public BotPara()
        {
            bShowFrontCam = false;
            bShowLaser = false;
            // Unity's Rect.xMin and yMin setters keep the far edge fixed and change width and
            // height. So the minima must be set before width and height, as done here and in
            // ReadFromMF.
            LaserPara.xMin = 0.4f;
            LaserPara.yMin = 0.92f;
            LaserPara.width = 0.3f;
            LaserPara.height = 0.01f;

            CamPara.xMin = 0.7f;
            CamPara.yMin = 0.7f;
            CamPara.width = 0.3f;
            CamPara.height = 0.3f;
        }
        public void ReadFromMF(byte[] msg)
        {
            // Reads the laser flag and rectangle, then the camera flag and rectangle, starting at
            // byte 12. This is the same order SendToMF writes, except that SendToMF starts at 0.
            int startPos = 12;
            bShowLaser = BRASAREL.MSG.MSG_Manager.ReadBool(msg, ref startPos);
            LaserPara.xMin = BRASAREL.MSG.MSG_Manager.ReadFloat(msg, ref startPos);
            LaserPara.yMin = BRASAREL.MSG.MSG_Manager.ReadFloat(msg, ref startPos);
            LaserPara.width = BRASAREL.MSG.MSG_Manager.ReadFloat(msg, ref startPos);
            LaserPara.height = BRASAREL.MSG.MSG_Manager.ReadFloat(msg, ref startPos);

            bShowFrontCam = BRASAREL.MSG.MSG_Manager.ReadBool(msg, ref startPos);
            CamPara.xMin = BRASAREL.MSG.MSG_Manager.ReadFloat(msg, ref startPos);
            CamPara.yMin = BRASAREL.MSG.MSG_Manager.ReadFloat(msg, ref startPos);
            CamPara.width = BRASAREL.MSG.MSG_Manager.ReadFloat(msg, ref startPos);
            CamPara.height = BRASAREL.MSG.MSG_Manager.ReadFloat(msg, ref startPos);
        }

        /// <summary>
        /// Overwrites SendBuf from offset 0 with the current settings and queues them as
        /// MSG_ID_BotPara for this entity.
        /// </summary>
        public void SendToMF(int  EntityID, byte[] SendBuf)
        {
            int sendLen = 0;
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref sendLen, SendBuf, bShowLaser);
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref sendLen, SendBuf, LaserPara.xMin);
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref sendLen, SendBuf, LaserPara.yMin);
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref sendLen, SendBuf, LaserPara.width);
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref sendLen, SendBuf, LaserPara.height);

            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref sendLen, SendBuf, bShowFrontCam);
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref sendLen, SendBuf, CamPara.xMin);
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref sendLen, SendBuf, CamPara.yMin);
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref sendLen, SendBuf, CamPara.width);
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref sendLen, SendBuf, CamPara.height);

            BRASAREL.MSG.MSG_Manager.AddMSG(EntityID, (int)BRASAREL.MSG.MSG_ID_Def.MSG_ID_BotPara, SendBuf, sendLen);
        }
    }
}

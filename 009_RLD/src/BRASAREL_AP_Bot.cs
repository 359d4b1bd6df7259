/// <summary>
/// Drives a simulated two-wheel car from incoming messages and sends this entity's own messages
/// every physics step. Awake walks the object hierarchy to find the wheels and the BackLED
/// component by name. Start sets entity ID 4000 and registers the message handler. For command 130,
/// ReceiveMSG either resets the car's pose or applies the wheel speeds and the LED state. Awake
/// must find BackLED before any SetLED call, because SetLED uses the LED field directly.
/// </summary>
public class BRASAREL_AP_Bot : BRASAREL_Entity {
    protected CarControl CarController = new CarControl();
    protected BRASAREL_LEDColor LED;
    private int Disp_LED;

    protected override int ReceiveMSG(byte[] msg, ref int msgCmdID) {
        int recvLength = base.ReceiveMSG(msg, ref msgCmdID);
        if (recvLength <= 0) return recvLength;
        // Only command 130 carries drive data; any other command returns the base result
        // unchanged.
        if (msgCmdID != 130) return recvLength;

        // Fields are read from byte 12 in a fixed order, with each read advancing msgIndex: reset
        // flag, left speed, right speed, LED state, brake flag.
        int msgIndex = 12;

        bool Reset = BRASAREL.MSG.MSG_Manager.ReadBool(msg, ref msgIndex);
        int LeftSpeed = BRASAREL.MSG.MSG_Manager.ReadInt(msg, ref msgIndex);
        int RightSpeed = BRASAREL.MSG.MSG_Manager.ReadInt(msg, ref msgIndex);
        int LED_State = BRASAREL.MSG.MSG_Manager.ReadInt(msg, ref msgIndex);
        bool BrakeState = BRASAREL.MSG.MSG_Manager.ReadBool(msg, ref msgIndex);

        if (Reset) {
            // The reset pose is local position (0, 0, 1.44) with a 180-degree turn about Y.
            this.Reset(new UnityEngine.Vector3(0, 0, 1.44f), new UnityEngine.Vector3(0, 180, 0));
        }
        else {
            this.SetSpeed((float)LeftSpeed, (float)RightSpeed, BrakeState);
            // Turn LED on or off
            this.SetLED(1, LED_State);
        }

        // A handled command returns 0 rather than the received length.
        return 0;
    }

    public void Reset(UnityEngine.Vector3 pos, UnityEngine.Vector3 rot) {
        // Stops both wheels, moves the car to the given local pose and turns the LED to state 0.
        this.SetSpeed(0, 0, true);
        this.SetPose_Local(pos, rot);
        // Turn LED on or off
        this.SetLED(1, 0);
    }
    #region CSharp
    private void MSG_Manager_ReceiveMsgEvent(byte[] msg) {
        int IDIndex = 0;
        this.ReceiveMSG(msg, ref IDIndex);
    }
    #endregion Csharp

    private void FixedUpdate() {
        SendMSG();
    }

    public void SetSpeed(float leftSpeed, float RightSpeed, bool bRrake = false) {
        CarController.SetSpeed(leftSpeed, RightSpeed);
    }

    public void SetLED(int id, int state) {
        Disp_LED = state;
        LED.SetState(state);
    }

    void FindAllGOs(UnityEngine.Transform tr) {
        UnityEngine.GameObject go = tr.gameObject;

        if (go.name.Equals("LeftWheel")) {
            CarController.SetLeftWheel(go);
        }

        if (go.name.Equals("RightWheel")) {
            CarController.SetRightWheel(go);
        }

        if (go.name.Equals("BackLED")) {
            LED = go.GetComponent<BRASAREL_LEDColor>();
        }

        // Recursion visits every descendant, so if two objects share a matched name, the one
        // visited later wins.
        for (int n = 0; n < tr.transform.childCount; ++n) {
            UnityEngine.Transform ctr = tr.transform.GetChild(n);
            FindAllGOs(ctr);
        }
    }

    private void Awake() {
        FindAllGOs(transform);
        // Needs a Rigidbody on this object; the center of mass sits 0.1 above the origin.
        transform.GetComponent<UnityEngine.Rigidbody>().centerOfMass = new UnityEngine.Vector3(0, 0.1f, 0);
    }

    private void Start() {
        this.SetLED(1, 1);
        this.mEntityID = 4000;

        #region CSharp
        BRASAREL.MSG.MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);
        #endregion Csharp
    }
}

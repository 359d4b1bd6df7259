/*
 * Turns a camera into a networked entity with ID 1000 plus CamID. On each fixed step it sends the
 * base entity message, then command 102 with a point ten units ahead. Command 101 from the other
 * side moves the camera and aims it at a given point. OnGUI draws a 5-pixel frame around small
 * viewports.
 */
using System;
using BRASAREL.MSG;
using UnityEngine;

public class BRASAREL_MainCam : BRASAREL_Entity
{
    public int CamID;

    private Vector3 lastMCamPos;

    private Quaternion lastMCamRot;

    public bool bMyLookAt_ResetedbyAPP;

    private Camera myCam;

    public Texture2D Cam_Frame;

    protected void SetLookAt(Vector3 worldPos)
    {
        base.transform.LookAt(worldPos);
    }

    public void SetMyLastPos()
    {
        // Caches the pose so RestoreMyLastPos can return to it; command 101 refreshes the cache.
        lastMCamPos = base.transform.position;
        lastMCamRot = base.transform.rotation;
    }

    public void RestoreMyLastPos()
    {
        base.transform.position = lastMCamPos;
        base.transform.rotation = lastMCamRot;
    }

    protected override int ReceiveMSG(byte[] msg, ref int msgCmdID)
    {
        if (msg == null || msg.Length < 12)
        {
            return -1;
        }

        int num = BitConverter.ToInt32(msg, 0);
        msgCmdID = BitConverter.ToInt32(msg, 4);
        int num2 = BitConverter.ToInt32(msg, 8);
        if (num != mEntityID)
        {
            return -1;
        }

        // The length field must equal the bytes after the 12-byte header.
        if (num2 != msg.Length - 12)
        {
            return -1;
        }

        // Other commands for this ID are accepted untouched and return the payload length; 0 means
        // command 101 was applied.
        if (msgCmdID != 101)
        {
            return num2;
        }

        int start = 12;
        // The payload is the camera position, then the world point to look at.
        Vector3 position = MSG_Manager.ReadVector3D(msg, ref start);
        Vector3 worldPos = MSG_Manager.ReadVector3D(msg, ref start);
        SetPose(position);
        SetLookAt(worldPos);
        SetMyLastPos();
        return 0;
    }

    protected override void SendMSG()
    {
        base.SendMSG();
        int index = 0;
        // The look point goes through To_RDS_Pos so it uses the same frame as the pose sent by the
        // base class.
        Vector3 position = To_RDS_Pos(base.transform.position + 10f * base.transform.forward);
        MSG_Manager.AddToBuffer(ref index, _SendBuf, position);
        MSG_Manager.AddMSG(EntityID, 102, _SendBuf, index, true);
        // While Ctrl+H is held, command 8 carrying the integer 8 is sent on every fixed step.
        if ((Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)) && Input.GetKey(KeyCode.H))
        {
            index = 0;
            MSG_Manager.AddToBuffer(ref index, _SendBuf, 8);
            MSG_Manager.AddMSG(EntityID, 8, _SendBuf, index, true);
        }
    }

    private void MSG_Manager_ReceiveMsgEvent(byte[] msg)
    {
        int msgCmdID = 0;
        ReceiveMSG(msg, ref msgCmdID);
    }

    private void Start()
    {
        MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);
        // Handler registration and the ID are both set in Start, so messages arriving before Start
        // are not seen.
        mEntityID = 1000 + CamID;
    }

    private void FixedUpdate()
    {
        SendMSG();
    }

    private void Awake()
    {
        myCam = base.transform.GetComponent<Camera>();
    }

    private void DrawRect()
    {
        float num3 = myCam.rect.xMin * Screen.width;
        float num4 = myCam.rect.xMax * Screen.width;
        // Viewport y grows upward while GUI y grows downward, so top = height - yMax*height. For
        // example, rect (0.7, 0.7, 0.3, 0.3) on a 1000x800 screen gives left 700, right 1000, top
        // 0 and bottom 240.
        float num5 = Screen.height - myCam.rect.yMax * Screen.height;
        float num6 = Screen.height - myCam.rect.yMin * Screen.height;
        float num7 = myCam.rect.width * Screen.width;
        float num8 = myCam.rect.height * Screen.height;
        int num9 = 5;
        // The four strips sit outside the viewport; top and bottom are widened by the thickness on
        // each side to cover the corners.
        Rect position = new Rect(num3 - (float)num9, num5 - (float)num9, num7 + 2f * (float)num9, num9);
        Rect position2 = new Rect(num3 - (float)num9, num6, num7 + 2f * (float)num9, num9);
        Rect position3 = new Rect(num3 - (float)num9, num5, num9, num8);
        Rect position4 = new Rect(num4, num5, num9, num8);
        GUI.DrawTexture(position, Cam_Frame);
        GUI.DrawTexture(position2, Cam_Frame);
        GUI.DrawTexture(position3, Cam_Frame);
        GUI.DrawTexture(position4, Cam_Frame);
    }

    private void OnGUI()
    {
        if (Cam_Frame == null)
        {
            return;
        }

        if (!myCam.enabled)
        {
            return;
        }

        // Viewports wider than 80% of the screen get no frame.
        if (myCam.rect.width > 0.8)
        {
            return;
        }

        DrawRect();
    }
}

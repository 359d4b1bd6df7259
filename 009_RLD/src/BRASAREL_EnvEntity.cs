/*
 * Wraps a plain GameObject as a networked scene entity keyed by an integer ID. ReceiveMSG parses a
 * 12-byte header holding entity ID, command and payload length. It applies command 61 as a
 * visibility and pose update and command 140 as an on/off colour state. SendMSG reports the
 * object's pose as command 62. Outgoing poses pass through RDS_Pos and RDS_Quaternion, which
 * mirror the x axis and scale positions down by ten, while incoming poses are applied as received.
 */
using System;
using BRASAREL.MSG;
using UnityEngine;

public class BRASAREL_EnvEntity
{
    private GameObject mMyGO;

    private string mMeshName;

    protected int mEntityID;

    /// <summary>
    /// Reused for every outgoing message; SendMSG writes from index 0 each time.
    /// </summary>
    protected byte[] _SendBuf = new byte[1024];

    private Color CurColor;

    private Color OffColor = Color.white;

    private Color OnColor = Color.red;

    public GameObject MyGO => mMyGO;

    public string MeshName => mMeshName;

    public int EntityID => mEntityID;

    public Vector3 RDS_Pos
    {
        get
        {
            Vector3 position = mMyGO.transform.position;
            // Mirrors x and divides by ten: world (5, 2, -3) becomes (-0.5, 0.2, -0.3).
            return new Vector3(-position.x / 10f, position.y / 10f, position.z / 10f);
        }
    }

    public Vector4 RDS_Quaternion
    {
        get
        {
            Quaternion rotation = mMyGO.transform.rotation;
            // Negating y and z matches the x mirror applied to positions.
            return new Vector4(rotation.x, 0f - rotation.y, 0f - rotation.z, rotation.w);
        }
    }

    public BRASAREL_EnvEntity(string Mesh, int ID, GameObject go)
    {
        mMeshName = Mesh;
        mEntityID = ID;
        mMyGO = go;
    }

    public override string ToString()
    {
        if (MeshName != null)
        {
            return MeshName + "-" + mEntityID;
        }

        return base.ToString();
    }

    private void MSG_Manager_ReceiveMsgEvent(byte[] msg)
    {
        int msgCmdID = 0;
        ReceiveMSG(msg, ref msgCmdID);
    }

    /// <summary>
    /// Returns -1 when the message is rejected, 0 after command 61, and otherwise the payload
    /// length; msgCmdID is set only once the entity ID matches.
    /// </summary>
    public int ReceiveMSG(byte[] msg, ref int msgCmdID)
    {
        if (mMyGO == null)
        {
            return -1;
        }

        if (msg == null || msg.Length < 12)
        {
            return -1;
        }

        int num = BitConverter.ToInt32(msg, 0);
        if (num != mEntityID)
        {
            return -1;
        }

        msgCmdID = BitConverter.ToInt32(msg, 4);
        int num2 = BitConverter.ToInt32(msg, 8);
        // The length field must equal the bytes after the header: a 40-byte message needs 28 here.
        if (num2 != msg.Length - 12)
        {
            return -1;
        }

        int start = 12;
        // Payload order is the active flag, then position, then x, y, z, w rotation.
        if (msgCmdID == 61)
        {
            bool isValid = MSG_Manager.ReadBool(msg, ref start);
            mMyGO.SetActive(isValid);
            Vector3 position = MSG_Manager.ReadVector3D(msg, ref start);
            mMyGO.transform.position = position;
            Vector4 vector = MSG_Manager.ReadVector4D(msg, ref start);
            mMyGO.transform.rotation = new Quaternion(vector.x, vector.y, vector.z, vector.w);
            return 0;
        }

        if (msgCmdID == 140)
        {
            int num3 = MSG_Manager.ReadInt(msg, ref start);
            // This flag says whether two RGB colours follow, on first and then off; without it the
            // stored colours are kept.
            if (MSG_Manager.ReadBool(msg, ref start))
            {
                Vector3 vector2 = MSG_Manager.ReadVector3D(msg, ref start);
                OnColor = new Color(vector2.x, vector2.y, vector2.z);
                vector2 = MSG_Manager.ReadVector3D(msg, ref start);
                OffColor = new Color(vector2.x, vector2.y, vector2.z);
            }

            SetState(num3);
        }

        // Command 140 and unknown commands fall through and return the payload length.
        return num2;
    }

    private void SetColor(Color color)
    {
        OffColor = color;
        CurColor = color;
    }

    private void SetOnColor(Color color)
    {
        OnColor = color;
        CurColor = color;
    }

    /// <summary>
    /// Applies the colour without storing it, so the next SetState replaces it.
    /// </summary>
    private void SetOffColor(Color color)
    {
        CurColor = color;
        SetColor_inner();
    }

    public void SetState(int state)
    {
        // Any nonzero state counts as on.
        if (state == 0)
        {
            CurColor = OffColor;
        }
        else
        {
            CurColor = OnColor;
        }

        SetColor_inner();
    }

    private void SetColor_inner()
    {
        // The shared material is changed, so every renderer using that material changes colour
        // too. When the object itself has no renderer, only direct children are searched, not
        // deeper levels.
        Renderer component = mMyGO.GetComponent<Renderer>();
        if (component != null)
        {
            component.sharedMaterial.color = CurColor;
            return;
        }

        for (int i = 0; i < mMyGO.transform.childCount; i++)
        {
            Transform child = mMyGO.transform.GetChild(i);
            if (child != null)
            {
                component = child.gameObject.GetComponent<Renderer>();
                if (component != null)
                {
                    component.sharedMaterial.color = CurColor;
                }
            }
        }
    }

    public void SendMSG()
    {
        int index = 0;
        MSG_Manager.AddToBuffer(ref index, _SendBuf, mMyGO.activeSelf);
        MSG_Manager.AddToBuffer(ref index, _SendBuf, RDS_Pos);
        MSG_Manager.AddToBuffer(ref index, _SendBuf, RDS_Quaternion);
        MSG_Manager.AddMSG(mEntityID, 62, _SendBuf, index, true);
    }

    public void SetPose_Local(Vector3 pos, Quaternion qrot)
    {
        mMyGO.transform.localRotation = qrot;
        mMyGO.transform.localPosition = pos;
    }

    public void SetPose_Local(Vector3 pos, Vector3 rot)
    {
        mMyGO.transform.localRotation = Quaternion.Euler(rot);
        mMyGO.transform.localPosition = pos;
    }

    public void SetPose(Vector3 pos, Vector3 rot)
    {
        mMyGO.transform.rotation = Quaternion.Euler(rot);
        mMyGO.transform.position = pos;
    }

    public void SetPose(Vector3 pos)
    {
        mMyGO.transform.position = pos;
    }

    public void SetPose(Vector3 pos, Quaternion qrot)
    {
        mMyGO.transform.rotation = qrot;
        mMyGO.transform.position = pos;
    }
}

/*
 * Mirrors a Unity object's pose to and from an external simulator through the BRASAREL message
 * manager. Incoming messages are checked against a 12-byte header of entity ID, command ID and
 * payload length, and command 61 sets the active state, position and rotation. On every physics
 * step FixedUpdate calls SendMSG, which queues the active flag, position and rotation as command
 * 62. Before sending, these values are converted to the RDS frame, where x is mirrored, positions
 * are divided by 10 and scales are multiplied by 10. Subclasses can override ReceiveMSG and
 * SendMSG, and ReceiveMSG returns the payload length for commands the base does not handle.
 */
using UnityEngine;

public class BRASAREL_Entity : MonoBehaviour
{
    string mMeshName;

    public string MeshName
    {
        get
        {
            return mMeshName;
        }
    }

    protected int mEntityID;

    public int EntityID
    {
        get
        {
            return mEntityID;
        }
    }

    /// <summary>
    /// Returns -1 in three cases: the message is shorter than the header, it is addressed to
    /// another entity, or its declared length differs from the bytes after the header. It returns 0
    /// after handling command 61 and otherwise returns the payload length, with msgCmdID set so an
    /// override can dispatch it. For example, a 40-byte message declaring 28 passes the length
    /// check.
    /// </summary>
    protected virtual int ReceiveMSG(byte[] msg, ref int msgCmdID)
    {
        if (msg == null || msg.Length < 12)
        {
            return -1;
        }
        if (System.BitConverter.ToInt32(msg, 0) != mEntityID)
        {
            return -1;
        }

        msgCmdID = System.BitConverter.ToInt32(msg, 4);
        int myLen = System.BitConverter.ToInt32(msg, 8);
        if (myLen != msg.Length - 12)
        {
            return -1;
        }

        // Payload fields are read in order (active flag, position, then quaternion), starting
        // right after the 12-byte header.
        int readPoint = 12;
        switch (msgCmdID)
        {
            case 61:
                {
                    //set pose
                    bool bActive = BRASAREL.MSG.MSG_Manager.ReadBool(msg, ref readPoint);
                    this.gameObject.SetActive(bActive);

                    Vector3 tvector = BRASAREL.MSG.MSG_Manager.ReadVector3D(msg, ref readPoint);
                    iTeleport_ForReplaceRobot = 6;
                    // With physics auto-simulation on, the position is raised 0.06 units on y and
                    // both counters are set to 6. With it off, the pose is applied exactly and the
                    // counters are cleared.
                    if (Physics.autoSimulation == true)
                    {
                        transform.position = new Vector3(tvector.x, tvector.y + 0.06f, tvector.z);
                        TelePos = transform.position;
                        iTeleport_ForReplaceRobot = 6;
                        ResetCounter_ForRigidBody = 6;
                    }
                    else
                    {
                        transform.position = new Vector3(tvector.x, tvector.y, tvector.z);
                        TelePos = transform.position;
                        iTeleport_ForReplaceRobot = 0;
                        ResetCounter_ForRigidBody = 0;
                    }

                    Vector4 tQuar = BRASAREL.MSG.MSG_Manager.ReadVector4D(msg, ref readPoint);
                    transform.rotation = new Quaternion(tQuar.x, tQuar.y, tQuar.z, tQuar.w);
                    TeleRot = transform.rotation;
                }
                return 0;
            default:
                return myLen;
        }
    }

    protected int iTeleport_ForReplaceRobot = 0;
    protected int ResetCounter_ForRigidBody = 0;

    public Vector3 RDS_Pos
    {
        get
        {
            Vector3 p = transform.position;
            // Converts a Unity position to RDS by negating x and scaling every axis by 1/10, so
            // (5, 2, 3) becomes (-0.5, 0.2, 0.3).
            return new Vector3(-p.x / 10, p.y / 10, p.z / 10);
        }
    }

    public Vector4 RDS_Quaternion
    {
        get
        {
            Quaternion q = transform.rotation;
            // Negating y and z matches the x-axis mirror applied to positions, and w is unchanged.
            return new Vector4(q.x, -q.y, -q.z, q.w);
        }
    }

    public Vector3 RDS_Rotation
    {
        get
        {
            Quaternion q = transform.rotation;
            return QuaternionToEuler(new Vector4(q.x, -q.y, -q.z, q.w));
        }
    }

    public static Vector3 QuaternionToEuler(Vector4 quat)
    {
        double sqx = (double)quat.x * quat.x;
        double sqy = (double)quat.y * quat.y;
        double sqz = (double)quat.z * quat.z;
        double test; double heading; double bank; double attitude;

        heading = System.Math.Atan2(2.0 * quat.y * quat.w - 2.0 * quat.x * quat.z, 1 - 2 * sqy - 2 * sqz);
        test = 2.0 * quat.x * quat.y + 2.0 * quat.z * quat.w;
        // Rounding can push test slightly past ±1, which would make Asin return NaN, so it is
        // clamped.
        if (test < -1) test = -1.0f;
        if (test > 1) test = 1.0f;
        bank = System.Math.Asin(test);
        attitude = System.Math.Atan2(2.0 * quat.x * quat.w - 2.0 * quat.y * quat.z, 1 - 2 * sqx - 2 * sqz);
        // Radians become degrees through 57.2957795, and the result holds attitude, heading and
        // bank in x, y and z.
        return new Vector3((float)(attitude * 57.2957795), (float)(heading * 57.2957795), (float)(bank * 57.2957795));
    }

    //convert a unity coordinate to RDS coordinate
    public static Vector3 To_RDS_Pos(Vector3 v3)
    {
        return new Vector3(-v3.x / 10, v3.y / 10, v3.z / 10);
    }

    public static Vector4 To_RDS_Quaternion(Quaternion qt)
    {
        return new Vector4(qt.x, -qt.y, -qt.z, qt.w);
    }

    public static Vector3 To_RDS_Scale(Vector3 sc)
    {
        // The Vector4 is implicitly converted to Vector3, dropping its zero w, so a scale of 0.1
        // becomes 1.
        return new Vector4(sc.x * 10, sc.y * 10, sc.z * 10);
    }

    protected byte[] _SendBuf = new byte[1 * 8192];

    protected virtual void SendMSG()
    {
        int readPoint = 0;
        BRASAREL.MSG.MSG_Manager.AddToBuffer(ref readPoint, _SendBuf, this.gameObject.activeSelf);
        BRASAREL.MSG.MSG_Manager.AddToBuffer(ref readPoint, _SendBuf, this.RDS_Pos);
        BRASAREL.MSG.MSG_Manager.AddToBuffer(ref readPoint, _SendBuf, this.RDS_Quaternion);
        // Queues the buffer as command 62 under this entity's ID.
        BRASAREL.MSG.MSG_Manager.AddMSG(mEntityID, 62, _SendBuf, readPoint, true);
        if (Physics.autoSimulation == false)
        {
            // readPoint is not reset, so this second command-62 message begins with the same
            // active, position and rotation fields and then appends position, rotation and scale.
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref readPoint, _SendBuf, this.RDS_Pos);
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref readPoint, _SendBuf, this.RDS_Quaternion);
            BRASAREL.MSG.MSG_Manager.AddToBuffer(ref readPoint, _SendBuf, To_RDS_Scale(transform.localScale));
            BRASAREL.MSG.MSG_Manager.AddMSG(mEntityID, 62, _SendBuf, readPoint, true);
        }
    }

    private void FixedUpdate()
    {
        SendMSG();
    }

    public void SetPose_Local(Vector3 pos, Quaternion qrot)
    {
        transform.localRotation = qrot;
        transform.localPosition = pos;
    }

    public void SetPose_Local(Vector3 pos, Vector3 rot)
    {
        transform.localRotation = Quaternion.Euler(rot);
        transform.localPosition = pos;
    }

    public void SetPose(Vector3 pos, Vector3 rot)
    {
        transform.rotation = Quaternion.Euler(rot);
        transform.position = pos;
    }

    public void SetPose(Vector3 pos)
    {
        transform.position = pos;
    }

    public void SetPose(Vector3 pos, Quaternion qrot)
    {
        transform.rotation = qrot;
        transform.position = pos;
    }

    protected Vector3 TelePos = Vector3.zero;
    protected Quaternion TeleRot = Quaternion.identity;
}

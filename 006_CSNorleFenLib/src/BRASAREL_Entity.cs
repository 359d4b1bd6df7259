using System;
using CS.Base.Doc;
using CS.Math3D;

namespace CS.NorleFen.Lib
{
    /// <summary>
    /// Control-side twin of a simulator object: creation (cmd 1/10001), pose out (61), pose in (62).
    /// </summary>
    public class BRASAREL_Entity
    {
        Vector3 mMeshScale = new Vector3(1f, 1f, 1f);
        Vector3 mMeshRotation = new Vector3(0f, 0f, 0f);
        Vector3 mPosition = new Vector3(0f, 0f, 0f);
        Vector4 mQRot = CMath.EulerToQuaternion(new Vector3(0f, 0f, 0f));
        string mMeshName = "MeshName";
        public string Name = "BRASAREL_Entity";
        bool mbActive = true;

        static int curEntityID = 1;
        protected int EntityID_Start = 7000;
        protected bool isInstant;
        protected byte[] _SendBuf = new byte[1024];

        bool bHidden = false;
        Vector3 _ShownPos;
        int mEntityID;

        public Vector3 MeshScale { get { return mMeshScale; } set { mMeshScale = value; } }
        public Vector3 MeshRotation { get { return mMeshRotation; } set { mMeshRotation = value; } }
        public string MeshName { get { return mMeshName; } }
        public int EntityID { get { return mEntityID; } }

        /// <summary>
        /// A real change sends a state message once the entity exists in the simulator.
        /// </summary>
        public Vector3 Position
        {
            get { return mPosition; }
            set
            {
                if (mPosition != value)
                {
                    mPosition = value;
                    Send_EnState();
                }
            }
        }

        public Vector3 Rotation
        {
            get { return CMath.QuaternionToEuler(mQRot); }
            set
            {
                Vector4 q = CMath.EulerToQuaternion(value);
                if (q != mQRot)
                {
                    mQRot = q;
                    Send_EnState();
                }
            }
        }

        public void SetPose(Vector3 pos, Vector3 rot)
        {
            Rotation = rot;
            Position = pos;
        }

        /// <summary>
        /// Hiding moves the object 2000 units away on X and Z; Show puts it back where it was.
        /// </summary>
        public void Hide()
        {
            if (!bHidden)
            {
                _ShownPos = mPosition;
                bHidden = true;
            }
            Position = new Vector3(_ShownPos.X + 2000, _ShownPos.Y + 0.01f, _ShownPos.Z + 2000);
        }

        public void Show()
        {
            if (!bHidden)
                return;
            bHidden = false;
            Position = _ShownPos;
        }

        /// <summary>
        /// Binds this object to an entity the simulator already has (robots, cameras); called
        /// again after a map reload has cleared the message handlers.
        /// </summary>
        public void CreateFixEntity(int entity_id)
        {
            MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);
            isInstant = true;
            mEntityID = entity_id;
        }

        /// <summary>
        /// Creates the object in the simulator with the next ID from EntityID_Start; with a scale
        /// the message is 10001 (ID and scale added), else 1 (the simulator scales by 10).
        /// </summary>
        public void Create(string u3d_mesh, string name, Vector3 pos, Vector3 rot, Vector3? scale = null)
        {
            Name = name;
            MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);
            isInstant = true;
            mEntityID = EntityID_Start + curEntityID++;
            mMeshName = u3d_mesh;
            mPosition = pos;
            mQRot = CMath.EulerToQuaternion(rot);
            int n = 0;
            if (scale.HasValue)
                MSG_Manager.AddToBuffer(ref n, _SendBuf, mEntityID);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mbActive);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, ToU3D_Position(mPosition));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, ToU3D_QRot(mQRot));
            if (scale.HasValue)
            {
                mMeshScale = scale.Value;
                MSG_Manager.AddToBuffer(ref n, _SendBuf, new Vector3(10 * mMeshScale.X, 10 * mMeshScale.Y, 10 * mMeshScale.Z));
            }
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mMeshName);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, GP_SYS.U3D_AssetBundle_Name);
            MSG_Manager.AddMSG(mEntityID, scale.HasValue ? 10001 : 1, _SendBuf, n, false);
        }

        void Send_EnState()
        {
            if (!isInstant)
                return;
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, mbActive);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, ToU3D_Position(mPosition));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, ToU3D_QRot(mQRot));
            MSG_Manager.AddMSG(mEntityID, 61, _SendBuf, n, true);
        }

        /// <summary>
        /// Simulator space is ten times larger with X mirrored.
        /// </summary>
        public static Vector3 ToU3D_Position(Vector3 v)
        {
            return new Vector3(-10 * v.X, 10 * v.Y, 10 * v.Z);
        }

        public static Vector4 ToU3D_QRot(Vector4 q)
        {
            return new Vector4(q.X, -q.Y, -q.Z, q.W);
        }

        void MSG_Manager_ReceiveMsgEvent(byte[] msg)
        {
            int cmd_id = 0;
            ReceiveMSG(msg, ref cmd_id);
        }

        /// <summary>
        /// Header: entity ID, command ID, data length. Returns -1 for a message not for this entity
        /// (or malformed), 0 when handled here (62: pose as the simulator sends it), else the length.
        /// </summary>
        protected virtual int ReceiveMSG(byte[] msg, ref int msgCmdID)
        {
            if (!isInstant)
                return -1;
            if (msg == null || msg.Length < 12)
                return -1;
            if (BitConverter.ToInt32(msg, 0) != mEntityID)
                return -1;
            msgCmdID = BitConverter.ToInt32(msg, 4);
            int nlen = BitConverter.ToInt32(msg, 8);
            if (nlen != msg.Length - 12)
                return -1;
            int index = 12;
            if (msgCmdID == 62)
            {
                mbActive = MSG_Manager.ReadBool(msg, ref index);
                mPosition = MSG_Manager.ReadVector3D(msg, ref index);
                Vector4 qrot = MSG_Manager.ReadVector4D(msg, ref index);
                if (Vector4.Distance(qrot, mQRot) > 0.000001)
                    mQRot = qrot;
                return 0;
            }
            return nlen;
        }
    }

    /// <summary>
    /// The simulator's main camera (ID 1000; its overhead camera is ID 1001): view out (101),
    /// look-at point in (102).
    /// </summary>
    public class BRASAREL_MainCamera : BRASAREL_Entity
    {
        Vector3 mLookAt;

        public MyVector3 GetMCLookAt()
        {
            return new MyVector3(mLookAt.X, mLookAt.Y, mLookAt.Z);
        }

        public MyVector3 GetMCPosition()
        {
            return new MyVector3(Position.X, Position.Y, Position.Z);
        }

        public void SetCamView(Vector3 eye, Vector3 look_at)
        {
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, ToU3D_Position(eye));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, ToU3D_Position(look_at));
            MSG_Manager.AddMSG(EntityID, 101, _SendBuf, n, true);
            Position = eye;
            mLookAt = look_at;
        }

        /// <summary>
        /// An eye at ground level (Y below 0.01) means the main camera's current view.
        /// </summary>
        public void SetOverheadCamView(Vector3 eye, Vector3 look_at)
        {
            if (eye.Y < 0.01f)
            {
                eye = Position;
                look_at = mLookAt;
            }
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, ToU3D_Position(eye));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, ToU3D_Position(look_at));
            MSG_Manager.AddMSG(EntityID + 1, 101, _SendBuf, n, true);
        }

        protected override int ReceiveMSG(byte[] msg, ref int msgCmdID)
        {
            int res = base.ReceiveMSG(msg, ref msgCmdID);
            if (res <= 0 || msgCmdID != 102)
                return res;
            int index = 12;
            mLookAt = MSG_Manager.ReadVector3D(msg, ref index);
            return 0;
        }
    }
}

/*
 * Keeps simulated objects in step with a remote 3D view. Each object writes its state into a byte
 * buffer and queues it with MSG_Manager.AddMSG, converting positions and quaternions with
 * ToU3D_Position and ToU3D_QRot. BRASAREL_Entity sends a creation message from Create, then a
 * command 61 update whenever Position, Rotation or bActive actually changes. It reads command 62
 * updates in the handler registered at creation, and that handler also runs Show_Update, which
 * shows and hides the object on a timed cycle and reports each change to two robot entities. The
 * camera subclass adds look-at messages, the field subclass sends its whole box list in one
 * creation message, and RE_GEM creates itself from its constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CS.Base.Doc;
using CS.Math3D;

namespace CS.Rescue.Lib
{
    #region BRASAREL_Entity
    /// <summary>
    /// Nothing is sent for an entity until Create or CreateFixEntity sets isInstant, registers the
    /// message handler and assigns the entity ID.
    /// </summary>
    public class BRASAREL_Entity
    {
        #region Variables

        /// <summary>
        /// While SetShowTime has not been called these stay at int.MaxValue, so the ShowSeconds
        /// &gt; 480 test in Show_Update returns at once and the object never cycles.
        /// </summary>
        private int ShowSeconds = int.MaxValue;
        private int HideSeconds = int.MaxValue;

        /// 3D模型的縮放比例
        Vector3 mMeshScale = new Vector3(1f, 1f, 1f);
        /// 3D模型移動
        Vector3 mMeshTranslation = new Vector3(0f, 0f, 0f);
        /// 3D模型旋轉
        Vector3 mMeshRotation = new Vector3(0f, 0f, 0f);

        /// 當前所在的位置
        Vector3 mPosition = new Vector3(0f, 0f, 0f);
        /// 物體當前的旋轉四元數
        Vector4 mQRot = CMath.EulerToQuaternion(new Vector3(0f, 0f, 0f));

        /// 物體3D模型的檔名
        string mMeshName = "MeshName";
        public string Name = "BRASAREL_Entity";

        bool mbActive = true;

        /// <summary>
        /// Added to the millisecond seed and incremented on each SetShowTime call, so two entities
        /// set up in the same millisecond still get different random times.
        /// </summary>
        static int tseed = 1;

        /// <summary>
        /// Both must be set through SetRobots before UpdateObjectInfo reports anything; the robots
        /// get told where the object is and whether it is showing.
        /// </summary>
        private DIY_WheelWithArm_RobotEntity _BlueBot;
        private DIY_WheelWithArm_RobotEntity _RedBot;

        /// <summary>
        /// Captured by Show_Init; Show and Show_Update put the object back here, and Hide and the
        /// hidden phase offset it from here.
        /// </summary>
        private Vector3 _initialPos;

        /// <summary>
        /// Shared by all entities: the first Create gets ID 7000 + 1 = 7001, the next 7002, and so
        /// on.
        /// </summary>
        static int curEntityID = 1;
        protected int EntityID_Start = 7000;

        /// <summary>
        /// Gate for every outgoing state message; false until Create or CreateFixEntity runs, so
        /// setters on a never-created entity only change local fields.
        /// </summary>
        protected bool isInstant;

        #endregion

        /// <summary>
        /// One buffer per entity reused for every message; each builder restarts its length counter
        /// at 0 and overwrites it from the start.
        /// </summary>
        protected byte[] _SendBuf = new byte[1024];

        /// <summary>
        /// 0 = hidden, 1 = shown, 2 = shown at the very start of the game; only changes are
        /// forwarded to the robots.
        /// </summary>
        private int cur_state = 0;

        /// <summary>
        /// Initial position in field coordinates from GonvertTo_PositionOnField, clamped to 0..999
        /// by Show_Init.
        /// </summary>
        private Vector3 ai_pos;
        public void SetRobots(DIY_WheelWithArm_RobotEntity red, DIY_WheelWithArm_RobotEntity blue)
        {
            _RedBot = red;
            _BlueBot = blue;
        }

        /// <summary>
        /// Each time is scaled by a random factor in [0.5, 1.5), e.g. AppearTime 40 gives a show
        /// time from 20 up to 59 seconds.
        /// </summary>
        public void SetShowTime(int AppearTime, int DisAppearTime)
        {
            Random rnd = new Random(DateTime.Now.Millisecond + tseed++);

            ShowSeconds = (int)((0.5 + rnd.NextDouble() * 1.0) * AppearTime);
            HideSeconds = (int)((0.5 + rnd.NextDouble() * 1.0) * DisAppearTime);
        }

        /// <summary>
        /// Forwards a visibility change to both robots with the object's field position, a 1/0
        /// visible flag and a time in seconds; repeated calls with the same state send nothing.
        /// </summary>
        private void UpdateObjectInfo(int new_state, int cur_second = 0)
        {
            if (_RedBot == null || _BlueBot == null)
                return;

            if (cur_state == new_state)
                return;

            // Going from the initial shown state to normal shown changes nothing visible, so the
            // robots are not told again and keep the time they got with state 2.
            if((cur_state == 2) && (new_state == 1))
            {
                cur_state = new_state;
                return;
            }


            cur_state = new_state;

            // Hidden reports the full hide time; shown reports what is left of the show time, e.g.
            // ShowSeconds 30 at cycle second 12 gives 18.
            int time = HideSeconds;
            if (cur_state >= 1)
                time = ShowSeconds - cur_second;

            // The field position is truncated to whole units; X and Z of ai_pos are sent, Y is not
            // used.
            _RedBot.UpdateObjectInfo((int)ai_pos.X, (int)ai_pos.Z, (cur_state > 0) ? 1 : 0, time);
            _BlueBot.UpdateObjectInfo((int)ai_pos.X, (int)ai_pos.Z, (cur_state > 0) ? 1 : 0, time);
        }

        public void Show()
        {
            Position = _initialPos;
        }

        /// <summary>
        /// Moves the object 2000 units away in X and Z rather than removing it, so it stays alive
        /// on the client and the position setter sends the change.
        /// </summary>
        public void Hide()
        {
            Position = new Vector3(_initialPos.X + 2000, _initialPos.Y + 0.01f, _initialPos.Z + 2000);
        }

        /// <summary>
        /// Called on every incoming message from ReceiveMSG, so it runs as often as messages arrive
        /// rather than on its own timer.
        /// </summary>
        public void Show_Update()
        {
            // Show times above 480 seconds, including the unset int.MaxValue, switch the cycle
            // off.
            if (ShowSeconds > 480)
                return;

            if (_BlueBot == null)
                return;

            if (ShowSeconds + HideSeconds == 0)
                return;

            int seconds = (int)GameInfo.elapse_time;
            // Position within one show+hide cycle, e.g. Show=30, Hide=20, elapsed 75 -> sec 25
            // (shown); elapsed 82 -> sec 32 (hidden). The sum is never zero when this line
            // runs, because the check above returns first.
            long sec = seconds % (ShowSeconds + HideSeconds);

            // Cycle second equal to ShowSeconds still counts as shown; from ShowSeconds + 1 to the
            // end of the cycle the object is parked away and state 0 is reported.
            if (sec > ShowSeconds)
            {
                Position = new Vector3(_initialPos.X + 2000, _initialPos.Y + 0.01f, _initialPos.Z + 2000);
                UpdateObjectInfo(0);
                return;
            }

            // The object only reappears once both robots are more than 0.33 units from its spot;
            // while either is closer it stays where it is and no state is reported.
            if ((_initialPos - _BlueBot.Position).magnitude > 0.33f)
            {
                if ((_initialPos - _RedBot.Position).magnitude > 0.33f)
                {
                    Position = _initialPos;

                    
                    // At elapsed time 0 the robots are given state 2 with the full ShowSeconds as
                    // the time.
                    if(seconds == 0)    //Initial state
                    {
                        UpdateObjectInfo(2);
                        return;
                    }

                    // The cycle second is passed so the robots receive the remaining show time.
                    UpdateObjectInfo(1, (int)sec);
                }
            }
        }

        /// <summary>
        /// Must run after the position is set; Create calls it last, so the initial position is the
        /// one given to Create.
        /// </summary>
        public void Show_Init()
        {
            _initialPos = Position;
            ai_pos = GonvertTo_PositionOnField(_initialPos);
            // Clamps to 0..999, e.g. a converted X of -35 becomes 0 and 1040 becomes 999.
            ai_pos.X = ai_pos.X < 0 ? 0.0f : ai_pos.X > 999 ? 999.0f : ai_pos.X;
            ai_pos.Z = ai_pos.Z < 0 ? 0.0f : ai_pos.Z > 999 ? 999.0f : ai_pos.Z;
        }

        /// <summary>
        /// Two field layouts split at Z = 5. Near field: X 0.2, Z 0.1 gives (1.2 - 0.2) * 100 = 100
        /// and (0.1 + 0.9) * 100 = 100. Far field: X 0.3, Z 9.0 gives 150 and 35. Y is returned
        /// unchanged.
        /// </summary>
        public Vector3 GonvertTo_PositionOnField(Vector3 pos)
        {
            if (pos.Z < 5.0f)
            {
                //自訂座標系: X順 -> 左方向,　Z順 -> 前方向
                pos.X = (1.2f - pos.X) * 100.0f;        //(負）往左邊，（正）往右邊
                pos.Z = (pos.Z + 0.9f) * 100.0f;         //（正) 往上(Red)，（負）  往下(Blue)
            }
            else
            {
                //自訂座標系: X順 -> 右方向,　Z順 -> 前方向
                pos.X = (1.8f - pos.X) * 100.0f;        //(負）往左邊，（正）往右邊
                pos.Z = (pos.Z - 8.65f) * 100.0f;       //（正) 往上(Red)，（負）  往下(Blue)
            }

            return pos;
        }

        /// <summary>
        /// The mesh scale, translation and rotation setters only store the value; unlike Position
        /// they send nothing to the client.
        /// </summary>
        public  Vector3 MeshScale { get { return mMeshScale; }
            set
            {
                if (mMeshScale != value)
                 mMeshScale = value;
            }
        }
        public  Vector3 MeshTranslation
        {
            get { return mMeshTranslation; }
            set
            {
                if (mMeshTranslation != value)
                    mMeshTranslation = value;
            }
        }
        public Vector3 MeshRotation
        {
            get { return mMeshRotation; }
            set
            {
                if (mMeshRotation != value)
                    mMeshRotation = value;
            }
        }
        /// <summary>
        /// Each real change queues a command 61 message at once, so moving an object every frame
        /// sends a message every frame; assigning the same value sends nothing.
        /// </summary>
        public Vector3 Position {
            get {return mPosition; }
            set
            {
                if (mPosition != value)
                {
                    mPosition = value;
                    Send_EnState();
                }
            }
        }

        /// <summary>
        /// Stored as a quaternion; the getter converts back to Euler angles on each read, and the
        /// setter compares quaternions so an equal orientation sends nothing.
        /// </summary>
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
        
        public string MeshName { get { return mMeshName; } }

        /// <summary>
        /// Zero until Create or CreateFixEntity assigns it; incoming messages are matched against
        /// it.
        /// </summary>
        public int EntityID { get { return mEntityID; } }

        private int mEntityID;

        /// 物體是否可被操作
        public bool bActive
        {
            get
            {
                return mbActive;
            }
            set
            {
                // Same rule as Position: only a real change is sent.
                if (mbActive != value)
                {
                    mbActive = value;
                    Send_EnState();
                }
            }
        }

        /// <summary>
        /// 設定物體的Pose: 位置與方位
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="rot"></param>
        public void SetPose(Vector3 pos, Vector3 rot)
        {
            // Each assignment may send its own command 61 message; because position goes second,
            // the last message carries both new values.
            Rotation = rot;
            Position = pos;
        }

        /// <summary>
        /// 以指定的 entity_id 建立固定物件，並註冊訊息處理
        /// </summary>
        /// <param name="entity_id"></param>
        public void CreateFixEntity(int entity_id)
        {
            // Unlike Create this sends no creation message and skips Show_Init; the caller builds
            // and sends its own creation packet.
            isInstant = true;
            MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);
            mEntityID = entity_id;
        }
        /// <summary>
        /// 在 Server 端建立 Client 端的物件; u3d_mesh 物件的3D模型；
        /// name，物件名稱
        /// </summary>
        /// <param name="u3d_mesh"></param>
        /// <param name="name"></param>
        public void Create(string u3d_mesh, string name, Vector3 pos, Vector3 rot)
        {
            Name = name;
            isInstant = true;
            MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);
            // The post-increment gives each created entity the next ID in the shared sequence.
            mEntityID = EntityID_Start + curEntityID++;

            // make MSG string
            mMeshName = u3d_mesh;
            // Fields are written directly so the setters do not send a command 61 update before
            // the creation message.
            mPosition = pos;
            mQRot = CMath.EulerToQuaternion(rot);
            int nBufLen = 0;
            // Command 1 payload order: active flag, converted position, converted quaternion, mesh
            // name, asset bundle name.
            MSG_Manager.AddToBuffer(ref nBufLen, this._SendBuf, mbActive); //物體是否可被操作
            MSG_Manager.AddToBuffer(ref nBufLen, this._SendBuf, ToU3D_Position(mPosition));//物體當前的位置
            MSG_Manager.AddToBuffer(ref nBufLen, this._SendBuf, ToU3D_QRot(mQRot));//物體當前的方位
            MSG_Manager.AddToBuffer(ref nBufLen, this._SendBuf, mMeshName);//物體3D模型的檔名
            MSG_Manager.AddToBuffer(ref nBufLen, this._SendBuf, RscSYS.U3D_AssetBundle_Name);//資源包名稱
           
            //送出封包
            MSG_Manager.AddMSG(mEntityID, 1, _SendBuf, nBufLen, true);
            // Records the creation position as the show position and computes ai_pos from it.
            Show_Init();
        }

        /// <summary>
        /// 物體狀態改變後，通知對方;座標軸要協調;
        /// </summary>
        private void Send_EnState()
        {
            const int CmdID = 61;//物體狀態改變
            // Before creation there is no client object to update, so changes stay local.
            if (!isInstant)
                return;           
            // set buffer
            int nBufLen = 0;
            MSG_Manager.AddToBuffer(ref nBufLen, this._SendBuf, mbActive); //物體是否可被操作
            MSG_Manager.AddToBuffer(ref nBufLen, this._SendBuf, ToU3D_Position(mPosition));//物體當前的位置
            MSG_Manager.AddToBuffer(ref nBufLen, this._SendBuf, ToU3D_QRot(mQRot));//物體當前的方位
            //送出封包
            MSG_Manager.AddMSG(mEntityID, CmdID, this._SendBuf, nBufLen, true);
        }

        /// <summary>
        /// Negates X and scales by 10, e.g. (1, 2, 3) becomes (-10, 20, 30).
        /// </summary>
        public static Vector3 ToU3D_Position(Vector3 v)
        {
            return new Vector3(-10 * v.X, 10 * v.Y, 10 * v.Z);
        }

        /// <summary>
        /// Negating the Y and Z quaternion components matches the X-axis flip in ToU3D_Position; W
        /// and X are kept.
        /// </summary>
        public static Vector4 ToU3D_QRot(Vector3 v)
        {
            Vector4 q4 = CMath.EulerToQuaternion(v);
            return new Vector4(q4.X, -q4.Y, -q4.Z, q4.W);
        }

        /// <summary>
        /// 轉換方位
        /// </summary>
        /// <param name="v4"></param>
        /// <returns></returns>
        public static Vector4 ToU3D_QRot(Vector4 v4)
        {
            return new Vector4(v4.X, -v4.Y, -v4.Z, v4.W);
        }

        /// <summary>
        /// The command ID read by ReceiveMSG is discarded here; the handler's work is the state
        /// update and the Show_Update call.
        /// </summary>
        void MSG_Manager_ReceiveMsgEvent(byte[] msg)
        {
            int cmd_id = 0;
            ReceiveMSG(msg, ref cmd_id);
        }

        /// <summary>
        /// msg的第一個 int 為 物件ID，第二個 int 為 指令ID，第三個 int 為 資料長度；
        /// 指令 62 的資料:
        /// 1 ： 物體是否可以操作
        /// 12: 位置
        /// 16: 方位
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="msgCmdID"></param>
        /// <returns></returns>
        protected virtual int ReceiveMSG(byte[] msg, ref int msgCmdID)
        {
            // Runs before any checks, so every message, even one meant for another entity,
            // advances the show/hide cycle.
            Show_Update();

            if (!isInstant)
                return -1; 
            // A valid message needs at least the 12-byte header: entity ID, command ID and data
            // length, each a 4-byte int.
            if (msg == null || msg.Length < 12)//封包的最小長度
                return -1;

            /// 檢查是否為給自己的封包
            if (BitConverter.ToInt32(msg, 0) != mEntityID)
                return -1;
            msgCmdID = BitConverter.ToInt32(msg, 4);

            /// 檢查資料長度是否如實
            int nlen = BitConverter.ToInt32(msg, 8);
            // The stated data length must equal the bytes after the header exactly, e.g. a 40-byte
            // message must say 28.
            if (nlen != msg.Length - 12)
                return -1;

            // 略過ID及 DataLen
            int index = 12;
            // Command 62 writes fields directly without the setters, so a received update is not
            // echoed back as command 61.
            if (msgCmdID == 62)//物體狀態改變
            {
                mbActive = MSG_Manager.ReadBool(msg, ref index); //物體是否可被操作
                mPosition = MSG_Manager.ReadVector3D(msg, ref index);//物體當前的位置
                Vector4 qrot = MSG_Manager.ReadVector4D(msg, ref index);//物體當前的方位
                // The quaternion is replaced only if it moved by more than 0.000001, which ignores
                // tiny differences in the received values.
                if (Vector4.Distance(qrot, mQRot) > 0.000001)
                    mQRot = qrot;
                return 0;
            }
          
            // Other valid commands return their data length so a subclass can tell them from
            // errors (-1) and handled messages (0).
            return nlen;
        }
    }
    #endregion

    #region BRASAREL_MainCamera
    /// <summary>
    /// Adds a look-at point to the entity and sends camera views as command 101 messages.
    /// </summary>
    public class BRASAREL_MainCamera : BRASAREL_Entity
    {

        /// <summary>
        /// Set locally by SetCamView and from command 102 messages; its setter, like the mesh
        /// setters, sends nothing.
        /// </summary>
        Vector3 mLookAt; // 目光看往的目標點
        public Vector3 LookAt
        {
            get { return mLookAt; }
            set
            {
                if (mLookAt != value)
                    mLookAt = value;
            }
        }
        /// <summary>
        /// Copies the look-at point into MyVector3 unconverted, in the same coordinates used
        /// locally.
        /// </summary>
        public MyVector3 GetMCLookAt()
        {
            MyVector3 lookat = new MyVector3(mLookAt.X, mLookAt.Y, mLookAt.Z);
            return lookat;
        }
        //position = 相机位置的向量坐标；  
        //look_at = 物体位置的向量坐标；  
        public MyVector3 GetMCPosition()
        {
            MyVector3 position = new MyVector3(Position.X, Position.Y, Position.Z);
            return position;
        }
        /// <summary>
        /// 設定相機觀看的位置與目標點；
        /// </summary>
        /// <param name="eye"></param>
        /// <param name="look_at"></param>
        public void SetCamView(Vector3 eye, Vector3 look_at)
        {
            // Sends eye and target converted with ToU3D_Position, then stores them; the Position
            // assignment may queue a second, command 61 message.
            int nBufLen = 0;
            MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, BRASAREL_Entity.ToU3D_Position(eye));
            MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, BRASAREL_Entity.ToU3D_Position(look_at));
            MSG_Manager.AddMSG(EntityID, 101, _SendBuf, nBufLen, true);
            Position = eye;
            mLookAt = look_at;
        }

        /// <summary>
        /// 設定相機觀看的俯視位置與目標點；
        /// </summary>
        /// <param name="eye"></param>
        /// <param name="look_at"></param>
        public void SetOverheadCamView(Vector3 eye, Vector3 look_at)
        {
            int nBufLen = 0;
            // An eye with Y below 0.01 means "reuse the current view": the stored camera position
            // and look-at are sent instead.
            if (eye.Y < 0.01f)
            {
                eye = Position;
                look_at = mLookAt;
            }

            MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, BRASAREL_Entity.ToU3D_Position(eye));
            MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, BRASAREL_Entity.ToU3D_Position(look_at));
            // The overhead view is addressed to the next entity ID, so it goes to a second camera
            // object rather than this one, and local state is left unchanged.
            MSG_Manager.AddMSG(EntityID+1, 101, _SendBuf, nBufLen, true);
        }


        /// <summary>
        /// 解析送來的訊息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="msgCmdID"></param>
        /// <returns></returns>
        protected override int ReceiveMSG(byte[] msg, ref int msgCmdID)
        {
            // The base already handles header checks and command 62; only its positive return, a
            // valid message with other data, reaches the look-at parsing below.
            int res = base.ReceiveMSG(msg, ref msgCmdID);
            if (res <= 0)
                return res;

            const int CmdID = 102; //相機目光看往的位置
            
            if (msgCmdID != CmdID)
                return res;

            // 略過ID及 DataLen
            int index = 12;
            // Read straight after the 12-byte header, with no coordinate conversion.
            mLookAt = MSG_Manager.ReadVector3D(msg, ref index);

            return 0;
        }
    }
    #endregion

    #region [ TreasureHuntField ]
    /// <summary>
    /// 場地
    /// </summary>
    public class TreasureHuntField : BRASAREL_Entity 
    {
        /// <summary>
        /// One box sent to the client: centre position, size along each axis and an RGBA colour.
        /// </summary>
        public struct BoxShape
        {
            public Vector3 Position;
            public Vector3 Dimemsion;
            public Vector4 DiffuseColor;

            public BoxShape(Vector3 pos, Vector3 dim, Vector4 color)
            {
                this.Position = pos;
                this.Dimemsion = dim;
                this.DiffuseColor = color;
            }
        }

        /// <summary>
        /// Filled by one of the layout builders chosen in the constructor, then sent by
        /// CreateField.
        /// </summary>
        List<BoxShape> BoxShapes;

        public int level;

        /// <summary>
        /// Old_Entry and New_Entry are aliases with the same values as Wall and YellowBoundary.
        /// </summary>
        public enum FieldType { Wall = 0, YellowBoundary, NoBoundary, Old_Entry = Wall, New_Entry = YellowBoundary, }

        /// <summary>
        /// Builds no boxes and creates no client object.
        /// </summary>
        public TreasureHuntField()
        {
        }

        /// <summary>
        /// Outer walls plus inner half-length walls at the quarter lines, a grey floor and every
        /// box from the field info placed on the floor.
        /// </summary>
        private void CreateMixedField(FieldInfo fi, Vector3 position)
        {
            this.BoxShapes = new List<BoxShape>();
            float field_thick = 0.02f;
            float field_width = fi.Dimension.X;
            float field_length = fi.Dimension.Y;

            float wall_height = 0.14f;
            // Centres each wall so its bottom starts halfway into the floor: 0.14/2 + 0.02/2 =
            // 0.08, bottom at 0.01, top at 0.15.
            float wall_pos_y = wall_height / 2 + field_thick / 2;
            float wall_depth = 0.02f;
            Vector3 dim1 = new Vector3(field_width, field_thick, field_length);
            Vector3 dim2 = new Vector3(field_width, wall_height, wall_depth);
            Vector3 dim2_1 = new Vector3((field_width / 2), wall_height, wall_depth);
            Vector3 dim3 = new Vector3(wall_depth, wall_height, field_length);
            Vector3 dim3_1 = new Vector3(wall_depth, wall_height, field_length / 2);
            Vector4 color = new Vector4(0.1f, 0.2f, 0.1f, 1.0f);

            BoxShape b = new BoxShape(new Vector3(field_width / 2 - field_thick / 2, wall_pos_y, 0), dim3, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(field_width / 4 - field_thick / 2, wall_pos_y, 0), dim3_1, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(-field_width / 2 + field_thick / 2, wall_pos_y, 0), dim3, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(-field_width / 4 + field_thick / 2, wall_pos_y, 0), dim3_1, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(0, wall_pos_y, field_length / 2 - field_thick / 2), dim2, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(0, wall_pos_y, field_length / 4 - field_thick / 2), dim2_1, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(0, wall_pos_y, -field_length / 2 + field_thick / 2), dim2, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(0, wall_pos_y, -field_length / 4 + field_thick / 2), dim2_1, color);
            this.BoxShapes.Add(b);

            color = new Vector4(0.76f, 0.76f, 0.76f, 1.0f);
            b = new BoxShape(new Vector3(0, field_thick / 2, 0), dim1, color);
            this.BoxShapes.Add(b);

            // Each box sits on the floor top: its centre is at floor thickness plus half its own
            // thickness.
            foreach (BoxInfo box in fi.all_Boxs)
            {
                Vector3 box_dim = new Vector3(box.width, box.thickness, box.height);
                Vector3 box_pos = new Vector3(box.cx, field_thick + box.thickness / 2, box.cz);
                color = new Vector4(box.red, box.green, box.blue, 1.0f);
                b = new BoxShape(box_pos, box_dim, color);
                this.BoxShapes.Add(b);
            }
        }

        #region "Virtual Field"
        /// <summary>
        /// Four full-length walls and a floor, all in the same colour, plus every box from the
        /// field info.
        /// </summary>
        private void CreateVirtualField_Frame(FieldInfo fi, Vector3 position)
        {
            this.BoxShapes = new List<BoxShape>();
            float field_thick = 0.02f;
            float field_width = fi.Dimension.X;
            float field_length = fi.Dimension.Y;

            float wall_height = 0.14f;
            float wall_pos_y = wall_height / 2 + field_thick / 2;
            float wall_depth = 0.02f;
            Vector3 dim_field = new Vector3(field_width, field_thick, field_length);

            Vector3 dim3 = new Vector3(wall_depth, wall_height, field_length);
            Vector4 color = new Vector4(0.1f, 0.3f, 0.2f, 1.0f);

            BoxShape b = new BoxShape(new Vector3(field_width / 2 - field_thick / 2, wall_pos_y, 0), dim3, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(-field_width / 2 + field_thick / 2, wall_pos_y, 0), dim3, color);
            this.BoxShapes.Add(b);

            Vector3 dim2 = new Vector3(field_width, wall_height, wall_depth);

            b = new BoxShape(new Vector3(0, wall_pos_y, field_length / 2 - field_thick / 2), dim2, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(0, wall_pos_y, -field_length / 2 + field_thick / 2), dim2, color);
            this.BoxShapes.Add(b);

            b = new BoxShape(new Vector3(0, field_thick / 2, 0), dim_field, color);
            this.BoxShapes.Add(b);

            foreach (BoxInfo box in fi.all_Boxs)
            {
                color = new Vector4(box.red, box.green, box.blue, 1.0f);
                // Box height grows by 0.002 while the centre stays put, so it reaches 0.001 into
                // the floor and 0.001 above its nominal top.
                Vector3 box_dim = new Vector3(box.width, box.thickness + 0.002f, box.height);
                Vector3 box_pos = new Vector3(box.cx, field_thick + box.thickness / 2, box.cz);
                b = new BoxShape(box_pos, box_dim, color);
                this.BoxShapes.Add(b);
            }
        }

        /// <summary>
        /// Flat coloured strips lie just outside the field edges instead of walls; the strip width
        /// comes from WallThick, and boxes are added only when bBlindArea is true.
        /// </summary>
        private void CreateVirtualField_NoFrame(FieldInfo fi, Vector3 position, float WallThick = 0.1f, bool bBlindArea = false)
        {
            this.BoxShapes = new List<BoxShape>();
            float field_thick = 0.02f;
            float field_width = fi.Dimension.X;
            float field_length = fi.Dimension.Y;

            float wall_height = 0.14f;
            float wall_pos_y = wall_height / 2 + field_thick / 2;
            float wall_depth = WallThick;
            // The floor extends 0.3 beyond each edge, e.g. a 2.4 × 1.8 field gets a 2.7 × 2.1
            // floor.
            Vector3 dim_field = new Vector3(field_width + 0.6f, field_thick, field_length + 0.6f);

            // End strips are lengthened by two strip widths so they cover the corners, e.g. width
            // 2.4 with 0.1 strips gives 2.6.
            Vector3 dim2 = new Vector3(field_width + 2 * wall_depth, 0.002f, wall_depth);
            Vector3 dim3 = new Vector3(wall_depth, 0.002f, field_length);
            Vector4 color = new Vector4(1.0f, 1.0f, 0.0f, 1.0f);

            // Strips are centred on the floor's top surface at height field_thick, half a strip
            // width beyond each edge, e.g. x = ±1.25 for width 2.4 and strip width 0.1.
            BoxShape b = new BoxShape(new Vector3(field_width / 2 + wall_depth / 2, field_thick, 0), dim3, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(-field_width / 2 - wall_depth / 2, field_thick, 0), dim3, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(0, field_thick, field_length / 2 + wall_depth / 2), dim2, color);
            this.BoxShapes.Add(b);
            b = new BoxShape(new Vector3(0, field_thick, -field_length / 2 - wall_depth / 2), dim2, color);
            this.BoxShapes.Add(b);

            color = new Vector4(0.82f, 0.82f, 0.82f, 1.0f);
            b = new BoxShape(new Vector3(0, field_thick / 2, 0), dim_field, color);
            this.BoxShapes.Add(b);
           
            if (bBlindArea)
            {
                foreach (BoxInfo box in fi.all_Boxs)
                {
                    color = new Vector4(box.red, box.green, box.blue, 1.0f);
                    Vector3 box_dim = new Vector3(box.width, box.thickness + 0.002f, box.height);
                    // Here the centre is raised by the whole box thickness, so these boxes sit
                    // higher than in the other layouts.
                    Vector3 box_pos = new Vector3(box.cx, field_thick + box.thickness, box.cz);
                    b = new BoxShape(box_pos, box_dim, color);
                    this.BoxShapes.Add(b);
                }
            }
        }
        #endregion

        /// <summary>
        /// 建構子: 選擇場地類型
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fi"></param>
        /// <param name="position"></param>
        public TreasureHuntField(FieldType type, FieldInfo fi, Vector3 position)
        {
            // Yellow strips 0.1 wide with no boxes, or thin 0.01 strips with the boxes included.
            switch(type)
            {
                case FieldType.Wall:
                    CreateVirtualField_Frame(fi, position);
                    break;
                case FieldType.YellowBoundary:
                    CreateVirtualField_NoFrame(fi, position);
                break;
                case FieldType.NoBoundary:
                    CreateVirtualField_NoFrame(fi, position, 0.01f, true);
                break;
                default:
                    break;
            }
            
            // Fields beyond Z = 6 get number 2 and entity ID 6030; others get number 1 and 6020.
            if (position.Z > 6.0f)
            {
                CreateField(2, 6030, position);
            }
            else {
                CreateField(1, 6020, position);
            }
            
        }
        
        /// <summary>
        /// 建立場地: 以 enID_ToCreate 建立物件，並送出場地上所有方塊的位置、尺寸與顏色
        /// </summary>
        /// <param name="id"></param>
        /// <param name="enID_ToCreate"></param>
        /// <param name="pos"></param>
        public void CreateField(int id, int enID_ToCreate, Vector3 pos)
        {
            // The client object is named "Background1" or "Background2" from the number.
            string name = "Background" + id.ToString();
            CreateFixEntity(enID_ToCreate);

            // The zero rotation gives the identity quaternion, which ToU3D_QRot leaves unchanged.
            Vector4 q4 = CMath.EulerToQuaternion(new Vector3(0, 0, 0));
            //送出封包
            int nBufLen = 0;
            MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, this.bActive);
            MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, BRASAREL_Entity.ToU3D_Position(pos));
            MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, BRASAREL_Entity.ToU3D_QRot(q4));
            
            MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, name);
            MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, RscSYS.U3D_AssetBundle_Name);
            // The box count precedes the boxes so the reader knows how many triples follow.
            MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, this.BoxShapes.Count);

            // Box positions go through ToU3D_Position; dimensions and colours are written as
            // stored.
            for (int i = 0; i < this.BoxShapes.Count; i++)
            {
                MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, BRASAREL_Entity.ToU3D_Position(this.BoxShapes[i].Position));
                MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, this.BoxShapes[i].Dimemsion);
                MSG_Manager.AddToBuffer(ref nBufLen, _SendBuf, this.BoxShapes[i].DiffuseColor);
            }

            // Sent as command 2, separate from command 1 used by Create.
            MSG_Manager.AddMSG(EntityID, 2, _SendBuf, nBufLen, true);
        }
    }
    #endregion

    #region [ RE_GEM ] class
    /// <summary>
    /// A gem entity whose client object is created from the given model file.
    /// </summary>
    public class RE_GEM : BRASAREL_Entity 
    {
        private GemType _gem_type;
        public string errorString;

        /// <summary>
        /// The gem type's name becomes the entity name, and the creation message goes out at once
        /// with the next shared entity ID.
        /// </summary>
        public RE_GEM(Vector3 intialPos, Vector3 rot, GemType type, string ObjFile)
        {
            this._gem_type = type;
            this.Create(ObjFile, type.ToString(), intialPos, rot);
        }
        /// <summary>
        /// Creates nothing on the client, so position changes stay local until Create is called.
        /// </summary>
        public RE_GEM()
        {

        }

        /// <summary>
        /// Changing the type afterwards alters neither the name nor anything sent to the client.
        /// </summary>
        public GemType gem_type { get { return this._gem_type; } set { this._gem_type = value; } }
        /// <summary>
        /// 設定物體的位置
        /// </summary>
        /// <param name="pos"></param>
        public void SetPose(Vector3 pos)
        {
            // Only the position is set, so one command 61 message at most is sent.
            Position = pos;
        }
    }
    #endregion
}

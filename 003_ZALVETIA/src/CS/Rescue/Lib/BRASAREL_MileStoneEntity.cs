/*
 * Keeps a named marker entity for the rescue task and sends its found flag and colours through
 * MSG_Manager as message 140. SetColor and the bFound setter both write into _SendBuf starting at
 * position 0 and put the found flag first. The bool that follows tells a colour update (true, with
 * two colours after it) from a flag-only update (false). SetColor reads mbFound, so once bFound
 * has been set, colour messages repeat that flag.
 */
using CS.Base;
using CS.Math3D;
using CS.Base.Doc;

namespace CS.Rescue.Lib
{
    /// <summary>
    /// 救援任务用的路标(立的)
    /// </summary>
    public class BRASAREL_MileStoneEntity : BRASAREL_Entity
    {
        private string _nickname; // 名称
        /// <summary>
        /// 路标名称
        /// </summary>
        public string nickname
        {
            get
            {
                return _nickname;
            }
            set
            {
                _nickname = value;
            }
        }
        private int _ObjType = 2;
        public int ObjType
        {
            set
            {
                _ObjType =value;
            }
            get
            {
                return _ObjType;
            }
        }
        
        CS.Math3D.Vector4 normal_color = new Vector4(0.2f, 0.2f, 0.2f, 0.2f);
        CS.Math3D.Vector4 stopped_color = new Vector4(0.2f, 0.2f, 0.2f, 0.2f);

        public BRASAREL_MileStoneEntity()
        {
            // Entity ids for markers start from 5000.
            EntityID_Start = 5000;
        }

        /// <summary>
        /// Matches the parameterless constructor but also sets the nickname; a null name is stored
        /// as given.
        /// </summary>
        public BRASAREL_MileStoneEntity(string Nickname)
        {
            this._nickname = Nickname;
            EntityID_Start = 5000;
        }
        public void SetColor(CS.Math3D.Vector4 normal, CS.Math3D.Vector4 stopped)
        {
            normal_color = normal;
            stopped_color = stopped;
            // pos is the write offset into _SendBuf; each AddToBuffer call advances it, and its
            // final value is passed to AddMSG as the message length.
            int pos;
            pos = 0;
            // Message 140 carries the found flag as 1/0, a bool, then the stopped colour and the
            // running colour; the alpha channels are not sent.
            if (mbFound) MSG_Manager.AddToBuffer(ref pos, _SendBuf, 1);
            else MSG_Manager.AddToBuffer(ref pos, _SendBuf, 0);
            MSG_Manager.AddToBuffer(ref pos, _SendBuf, true);
            CS.Math3D.Vector3 C1, C2;
            C2 = new Vector3(stopped.X, stopped.Y, stopped.Z); // 停止时的颜色
            C1 = new Vector3(normal.X, normal.Y, normal.Z); ; // 行驶时的颜色
            MSG_Manager.AddToBuffer(ref pos, _SendBuf, C2);
            MSG_Manager.AddToBuffer(ref pos, _SendBuf, C1);            
            MSG_Manager.AddMSG(EntityID, 140, _SendBuf, pos, true);
        }


        private bool mbFound;
        public bool bFound
        {
            get
            {
                return mbFound;
            }
            set
            {
                // Ignored, including the stored value, until the entity is instantiated.
                if (isInstant == false) return;
                int pos;
                pos = 0;
                // mbFound is updated before the message is built, so a later SetColor call sends
                // this same flag.
                mbFound = value;
                if (mbFound) MSG_Manager.AddToBuffer(ref pos, _SendBuf, 1);
                else MSG_Manager.AddToBuffer(ref pos, _SendBuf, 0);
                // false marks a flag-only message with no colours after it, unlike the true that
                // SetColor sends.
                MSG_Manager.AddToBuffer(ref pos, _SendBuf, false);                
                MSG_Manager.AddMSG(EntityID, 140, _SendBuf, pos, true);
            }
        }
    }
}

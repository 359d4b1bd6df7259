/*
 * Tracks a milestone's found flag and two colours, and reports changes by packing values into the
 * inherited _SendBuf and queueing message 140 for EntityID through MSG_Manager. Both SetColor and
 * the bFound setter write the found flag as 1 or 0 and then a bool; SetColor adds the stopped and
 * normal colours after it. SetColor sends in every case, but setting bFound has no effect unless
 * isInstant is true.
 */
using CS.Base.Doc;
using System.Windows.Forms;
using CS.Math3D;

namespace CS.NorleFen.Lib {
    public class BRASAREL_MileStoneEntity : BRASAREL_Entity {
        private string _nickname;
        public string nickname { get { return _nickname; } set { _nickname = value; } }
        public int ObjType { get { return _ObjType; } set { _ObjType = value; } }
        private int _ObjType = 2;// 1: board in hands, 2: floating marker at place
        private Vector4 normal_color = new Vector4(0.2f, 0.2f, 0.2f, 0.2f);
        private Vector4 stopped_color = new Vector4(0.2f, 0.2f, 0.2f, 0.2f);

        public BRASAREL_MileStoneEntity() {
            EntityID_Start = 5000;
        }
        public BRASAREL_MileStoneEntity(string Nickname) {
            _nickname = Nickname;
            EntityID_Start = 5000;
        }
        public void SetColor(Vector4 normal, Vector4 stopped) {
            normal_color = normal;
            stopped_color = stopped;
            int n0 = 0;
            if (mbFound) MSG_Manager.AddToBuffer(ref n0, _SendBuf, 1);
            else MSG_Manager.AddToBuffer(ref n0, _SendBuf, 0);
            // This flag is true when the two colours follow and false in the bFound setter, where
            // nothing follows.
            MSG_Manager.AddToBuffer(ref n0, _SendBuf, true);
            // Only X, Y and Z are sent, so the alpha of each colour is dropped.
            Vector3 normal1 = new Vector3(normal.X, normal.Y, normal.Z);
            Vector3 stopped1 = new Vector3(stopped.X, stopped.Y, stopped.Z);
            MSG_Manager.AddToBuffer(ref n0, _SendBuf, stopped1);//stopped
            MSG_Manager.AddToBuffer(ref n0, _SendBuf, normal1);//normal
            MSG_Manager.AddMSG(EntityID, 140, _SendBuf, n0, true);

        }
        private bool mbFound = false;
        public bool bFound {
            get { return mbFound; }
            set {
                // Returning before the assignment means that, when isInstant is false, the stored
                // flag is left unchanged as well and no message is sent.
                if (!isInstant) return;
                int n0 = 0;
                mbFound = value;
                if (mbFound) MSG_Manager.AddToBuffer(ref n0, _SendBuf, 1);
                else MSG_Manager.AddToBuffer(ref n0, _SendBuf, 0);
                MSG_Manager.AddToBuffer(ref n0, _SendBuf, false);
                MSG_Manager.AddMSG(EntityID, 140, _SendBuf, n0, true);
            }
        }
    }
}

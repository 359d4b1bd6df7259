using System;
using System.Drawing;
using System.IO;
using CS.Base.Doc;

namespace CS.NorleFen.Lib
{
    /// <summary>
    /// The action-preview robot of the AI editor (entity 4000, cmd 130: reset, left, right, LED, brake).
    /// </summary>
    public class BRASAREL_AP_Bot : BRASAREL_Entity
    {
        int _L, _R, _LED;

        /// <summary>
        /// All stored values are sent in this fixed order: reset, left, right, LED, brake. Every
        /// call resends all of them.
        /// </summary>
        void Send(bool bReset, bool bBrake)
        {
            int n = 0;
            MSG_Manager.AddToBuffer(ref n, _SendBuf, bReset);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, _L);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, _R);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, _LED);
            MSG_Manager.AddToBuffer(ref n, _SendBuf, bBrake);
            MSG_Manager.AddMSG(EntityID, 130, _SendBuf, n, !bReset);
        }

        public void Reset()
        {
            // The reset message carries zero speeds and a zero LED state, with brake set.
            _L = _R = _LED = 0;
            Send(true, true);
        }

        public void SetSpeed(int left, int right, bool bBrake = false)
        {
            _L = left;
            _R = right;
            Send(false, bBrake);
        }

        /// <summary>
        /// The LED argument is not stored. Only the state is stored, and it is sent with the last
        /// speeds.
        /// </summary>
        public void SetLED(int LED, int state)
        {
            _LED = state;
            Send(false, false);
        }
    }

    /// <summary>
    /// The action-preview camera (entity 4020): JPEG frames (cmd 120) go to the AI editor's
    /// background while the editor is active.
    /// </summary>
    public class BRASAREL_AP_Cam : BRASAREL_Entity
    {
        public event Delegate_AppCamUpdate Update_AP_BKBMP;
        bool bActive = false;

        public void StateMachineFormUpdate(bool bActiveForm)
        {
            bActive = bActiveForm;
        }

        protected override int ReceiveMSG(byte[] msg, ref int msgCmdID)
        {
            int len = base.ReceiveMSG(msg, ref msgCmdID);
            if (len <= 0 || msgCmdID != 120)
                return len;
            // While the editor is inactive or has no handler, frames are consumed and dropped.
            if (!bActive || Update_AP_BKBMP == null)
                return 0;
            // A frame that cannot be decoded is dropped.
            try
            {
                // The image data starts at byte 12 of the message. The new Bitmap copies the
                // frame, so the stream and decoded image can be disposed.
                using (MemoryStream ms = new MemoryStream(msg, 12, len))
                using (Image img = Image.FromStream(ms))
                    Update_AP_BKBMP(new Bitmap(img), false);
            }
            catch (ArgumentException)
            {
            }
            return 0;
        }
    }

    /// <summary>
    /// The action-preview picture (entity 4010, cmd 110: language 0 English / 1 Chinese, picture index).
    /// </summary>
    public class BRASAREL_AP_Pic : BRASAREL_Entity
    {
        public void SetPicture(short index)
        {
            int n = 0;
            // Sent as a short: 0 for English, 1 for any other language.
            MSG_Manager.AddToBuffer(ref n, _SendBuf, (short)(CBase.LanHelp.iLanShow == CBase.LanguageID.English ? 0 : 1));
            MSG_Manager.AddToBuffer(ref n, _SendBuf, index);
            MSG_Manager.AddMSG(EntityID, 110, _SendBuf, n, true);
        }
    }
}

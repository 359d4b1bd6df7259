/*
 * Shows an explanatory picture by swapping this object's renderer material when command 110
 * arrives. The message names a language and a picture index. Six materials cover English or
 * Chinese combined with none, purpose or solution. Start sets entity ID 4010 and registers the
 * handler, and FixedUpdate sends messages every physics step.
 */
using UnityEngine;

class BRASAREL_AP_Pic : BRASAREL_Entity {
    public Material CN_F1P;
    public Material CN_F1S;
    public Material CN_FS;
    public Material EN_F1P;
    public Material EN_F1S;
    public Material EN_FS;

    protected override int ReceiveMSG(byte[] msg, ref int msgCmdID) {
        int recvLength = base.ReceiveMSG(msg, ref msgCmdID);
        if (recvLength <= 0) return recvLength;
        // Other commands return the base result without changing the material.
        if (msgCmdID != 110) return recvLength;

        // The payload holds two shorts from byte 12: the language, then the picture index.
        int msgIndex = 12;

        short language = BRASAREL.MSG.MSG_Manager.ReadShort(msg, ref msgIndex);
        short picIndex = BRASAREL.MSG.MSG_Manager.ReadShort(msg, ref msgIndex);

        // NONE maps to the FS material, PURPOSE to F1P and SOLUTION to F1S. An unknown language or
        // index leaves the material as it is.
        if (language == (short)LanguageType.ENGLISH) {
            if (picIndex == (short)PictureIndex.NONE) {
                GetComponent<Renderer>().material = EN_FS;
            }

            if (picIndex == (short)PictureIndex.PURPOSE) {
                GetComponent<Renderer>().material = EN_F1P;
            }

            if (picIndex == (short)PictureIndex.SOLUTION) {
                GetComponent<Renderer>().material = EN_F1S;
            }
        }
        else if (language == (short)LanguageType.CHINESE) {
            if (picIndex == (short)PictureIndex.NONE) {
                GetComponent<Renderer>().material = CN_FS;
            }

            if (picIndex == (short)PictureIndex.PURPOSE) {
                GetComponent<Renderer>().material = CN_F1P;
            }

            if (picIndex == (short)PictureIndex.SOLUTION) {
                GetComponent<Renderer>().material = CN_F1S;
            }
        }

        // Returns the received length even after handling the command.
        return recvLength;
    }

    private void FixedUpdate() {
        this.SendMSG();
    }
    #region CSharp
    /// <summary>
    /// Starts the command ID at 0 and passes the raw message to ReceiveMSG, which checks the ID
    /// after the base call.
    /// </summary>
    private void MSG_Manager_ReceiveMsgEvent(byte[] msg) {
        int IDIndex = 0;
        this.ReceiveMSG(msg, ref IDIndex);
    }
    #endregion Csharp

    void Start() {
        this.mEntityID = 4010;

        #region CSharp
        BRASAREL.MSG.MSG_Manager.AddMsgHandler(MSG_Manager_ReceiveMsgEvent);
        #endregion Csharp
    }
}

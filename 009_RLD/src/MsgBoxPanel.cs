/*
 * Modal message box that shows text with either one OK button or an OK/Cancel pair, then waits for
 * an answer. Show resets the result, shows or hides buttons by scaling them, and polls every 0.2 s
 * until OnButtonClicked sets bClicked. It then hides the panel. The caller reads GetResult after
 * yielding on Show: true for any button id other than 0, false for id 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MsgBoxPanel : MonoBehaviour
{
    private GameObject panel_MsgBox;
    private Text txt_Msg;
    private Button bt_OK1;
    private Button bt_OK2;
    private Button bt_Cancel2;

    // Called before Start, after all component have been instantiated
    void Awake()
    {
        try
        {
            // The panel is shown and hidden by scaling its transform rather than by deactivating
            // it.
            panel_MsgBox = GameObject.Find("Panel_MsgBox");

            GameObject GO = GameObject.Find("Text_Msg");
            if (GO != null)
            {
                txt_Msg = GO.GetComponent<Text>();
            }
            GO = GameObject.Find("Bt_OK1");
            if (GO != null)
            {
                bt_OK1 = GO.GetComponent<Button>();
            }
            GO = GameObject.Find("Bt_OK2");
            if (GO != null)
            {
                bt_OK2 = GO.GetComponent<Button>();
            }
            GO = GameObject.Find("Bt_Cancel2");
            if (GO != null)
            {
                bt_Cancel2 = GO.GetComponent<Button>();
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("error at Digital Panel : Awake." + e.Message);
        }
    }


    private bool bClicked = false;
    private bool bDialogResult = false;

    public IEnumerator Show(string message, int type)
    {
        bClicked = false;
        // Reset so that an answer from an earlier dialog is not returned.
        bDialogResult = false;

        panel_MsgBox.transform.localScale = new Vector3(1, 1, 1);

        txt_Msg.text = message;
        // Type 1 shows only OK; any other value shows OK and Cancel.
        if (type == 1)
        {
            bt_OK1.transform.localScale = new Vector3(1, 1, 1);
            bt_OK2.transform.localScale = new Vector3(0, 0, 0);
            bt_Cancel2.transform.localScale = new Vector3(0, 0, 0);
        }
        else
        {
            bt_OK1.transform.localScale = new Vector3(0, 0, 0);
            bt_OK2.transform.localScale = new Vector3(1, 1, 1);
            bt_Cancel2.transform.localScale = new Vector3(1, 1, 1);
        }


        // Polls every 0.2 s, so the box closes up to 0.2 s after a click.
        while (!bClicked)
        {
            yield return new WaitForSeconds(0.2f);
        }

        // hide
        panel_MsgBox.transform.localScale = new Vector3(0, 0, 0);
    }

    public bool GetResult()
    {
        return bDialogResult;
    }


    public void OnButtonClicked(int btID)
    {
        // Id 0 means cancel and gives false; any other id gives true.
        if (btID == 0)
        {
            bDialogResult = false;
        }
        else
        {
            bDialogResult = true;
        }

        bClicked = true;
    }
}

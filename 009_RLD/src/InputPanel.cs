/*
 * Modal text-entry prompt. Awake finds the panel, title, input field and OK button by name. Show
 * fills in the title and current name, scales the panel visible and polls every 0.2 s until
 * OnButtonClicked is called, then hides the panel. GetResult returns the field text captured at
 * the click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InputPanel : MonoBehaviour
{
    /// <summary>
    /// Holds the initial name until a click copies the field text over it.
    /// </summary>
    private string InputName = "";

    private GameObject panel_Input;
    private Text txt_Title;
    private InputField inputFld;
    private Button bt_OK;

    // Called before Start, after all component have been instantiated
    void Awake()
    {
        try
        {
            panel_Input = GameObject.Find("Panel_Input");

            GameObject GO = null;
            GO = GameObject.Find("Text_Input_Title");
            if (GO != null)
            {
                txt_Title = GO.GetComponent<Text>();
            }
            GO = GameObject.Find("IF_Input_Name");
            if (GO != null)
            {
                inputFld = GO.GetComponent<InputField>();
            }
            GO = GameObject.Find("Bt_Input_OK");
            if (GO != null)
            {
                bt_OK = GO.GetComponent<Button>();
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("error at Digital Panel : Awake." + e.Message);
        }
    }

    private bool bClicked = false;
    /// <summary>
    /// Callers should yield on this coroutine before reading GetResult.
    /// </summary>
    public IEnumerator Show(string inTitle, string inName)
    {
        panel_Input.transform.localScale = new Vector3(1, 1, 1);

        bClicked = false;
        InputName = inName;
        inputFld.text = inName;
        txt_Title.text = inTitle;

        while (!bClicked)
        {
            yield return new WaitForSeconds(0.2f);
        }

        // hide
        panel_Input.transform.localScale = new Vector3(0, 0, 0);
    }


    public string GetResult()
    {
        return InputName;
    }



    /// <summary>
    /// btID is ignored; any button accepts the current field text.
    /// </summary>
    public void OnButtonClicked(int btID)
    {
        InputName = inputFld.text;
        bClicked = true;
    }

}

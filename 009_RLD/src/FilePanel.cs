/*
 * Modal panel for choosing one of nine named AI program slots, numbered 1 to 9. Awake restores the
 * ten comma-joined names from PlayerPrefs, finds each slot's button and label by name, and wires
 * the click handlers. ShowFilePanel scales the panel visible, marks the starting slot and polls
 * until OK or Cancel sets bClicked, then hides the panel. Callers read GetAIID and GetAIName
 * afterwards. Renaming runs through the InputPanel coroutine, and OK writes the names back only if
 * one changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FilePanel : MonoBehaviour
{
    // current selected ai
    private string[] FileNames = { "", "CoSpace Robot", "CoSpace Robot", "CoSpace Robot", "CoSpace Robot", "CoSpace Robot",
                                 "CoSpace Robot", "CoSpace Robot", "CoSpace Robot", "CoSpace Robot" };
    /// <summary>
    /// Selected slot: 1 to 9 after a click, 0 to 9 as clamped by ShowFilePanel, or -1 after Cancel.
    /// </summary>
    private int cur_AIF_ID = 0;

    /// <summary>
    /// Ten entries so slot numbers index directly; entry 0 has no matching scene object and stays
    /// null.
    /// </summary>
    private Text[] FTexts = new Text[10];
    private Button[] FButtons = new Button[10];

    public InputPanel panelInput;
    /// <summary>
    /// Its transform is scaled to 1 or 0 to show or hide the panel.
    /// </summary>
    public FilePanel filePanel;

    /// <summary>
    /// Set only when a rename actually changes a name; it gates saving in OnOK.
    /// </summary>
    private bool bFNameChanged = false;
    private Text text_Title;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    // Called before Start, after all component have been instantiated
    void Awake()
    {
        try
        {
            string btn_Name = "Bt_File_Prog";
            string txt_Name = "Text_File_Prog";

            GameObject GO;

            string SaveStr = PlayerPrefs.GetString("BRASAREL_FileNames", "CoSpace Robot,CoSpace Robot,CoSpace Robot,CoSpace Robot,CoSpace Robot,CoSpace Robot,CoSpace Robot,CoSpace Robot,CoSpace Robot,CoSpace Robot");
            string[] delimiterString = { "," };
            string[] FileNameStrs = SaveStr.Split(delimiterString, StringSplitOptions.None);
            // The saved value is used only if it splits into exactly ten parts; a name containing
            // a comma, for example, makes eleven parts, so the defaults stay.
            if (FileNameStrs != null && FileNameStrs.Length == 10)
            {
                FileNames = FileNameStrs;
            }

            for (int i = 1; i < 10; i++)
            {
                GO = GameObject.Find(btn_Name + i.ToString());
                if (GO != null)
                {
                    FButtons[i] = GO.GetComponent<Button>();
                }

                GO = GameObject.Find(txt_Name + i.ToString());
                if (GO != null)
                {
                    FTexts[i] = GO.GetComponent<Text>();
                    // Label format, e.g. slot 3 named "X" shows "AI-3 : X".
                    FTexts[i].text = "AI-" + i.ToString() + " : " + FileNames[i];
                }
            }


            // If any slot button was not found this throws, and the catch below skips wiring the
            // title, rename, OK and Cancel buttons.
            FButtons[1].onClick.AddListener(() => { OnFileClick(1); });
            FButtons[2].onClick.AddListener(() => { OnFileClick(2); });
            FButtons[3].onClick.AddListener(() => { OnFileClick(3); });
            FButtons[4].onClick.AddListener(() => { OnFileClick(4); });
            FButtons[5].onClick.AddListener(() => { OnFileClick(5); });
            FButtons[6].onClick.AddListener(() => { OnFileClick(6); });
            FButtons[7].onClick.AddListener(() => { OnFileClick(7); });
            FButtons[8].onClick.AddListener(() => { OnFileClick(8); });
            FButtons[9].onClick.AddListener(() => { OnFileClick(9); });


            GO = GameObject.Find("Text_File_Title");
            if (GO != null)
            {
                text_Title = GO.GetComponent<Text>();
            }


            GameObject bt_ChangeName = GameObject.Find("Bt_File_ChangeName");
            if (bt_ChangeName != null)
            {
                bt_ChangeName.GetComponent<Button>().onClick.AddListener(() => { OnChangeName(); });
            }


            GameObject bt_OK = GameObject.Find("Bt_File_OK");
            if (bt_OK != null)
            {
                bt_OK.GetComponent<Button>().onClick.AddListener(() => { OnOK(); });
            }

            GameObject bt_Cancel = GameObject.Find("Bt_File_Cancel");
            if (bt_Cancel != null)
            {
                bt_Cancel.GetComponent<Button>().onClick.AddListener(() => { OnCancel(); });
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    private void OnOK()
    {
        if (bFNameChanged)
        {
            string SaveStr = "";
            // Joins all ten entries, slot 0 included, so the next Awake splits the string back
            // into exactly ten parts.
            for (int i = 0; i < 9; i++)
            {
                SaveStr += (FileNames[i] + ",");
            }
            SaveStr += FileNames[9];

            PlayerPrefs.SetString("BRASAREL_FileNames", SaveStr);
            PlayerPrefs.Save();
        }

        // Releases the wait loop in ShowFilePanel.
        bClicked = true;
    }
    private void OnCancel()
    {
        // not changed
        cur_AIF_ID = -1;

        bClicked = true;
    }

    private void OnFileClick(int id)
    {
        if (id < 1 || id > 9)
        {
            return;
        }

        // Restores and re-enables the old button, then colours and disables the new one, so the
        // selected slot cannot be clicked again.
        UnSlectedButtonColor(FButtons[cur_AIF_ID]);
        cur_AIF_ID = id;
        SlectedButtonColor(FButtons[cur_AIF_ID]);
    }

    private void OnChangeName()
    {
        // Runs as a coroutine because it must wait for the input panel to close.
        StartCoroutine(Inner_ChangeName());
    }

    IEnumerator Inner_ChangeName()
    {
        if (cur_AIF_ID < 0 || cur_AIF_ID > FileNames.Length)
        {
            yield break;
        }

        // Suspends until the InputPanel's Show coroutine finishes, i.e. until its button is
        // clicked.
        yield return StartCoroutine(panelInput.Show("Enter AI Program Name", FileNames[cur_AIF_ID]));
        string result = panelInput.GetResult();
        if (result == null)
        {
            result = "";
        }

        // An unchanged name leaves the label and the save flag untouched.
        if (!result.Equals(FileNames[cur_AIF_ID]))
        {
            FileNames[cur_AIF_ID] = result;
            FTexts[cur_AIF_ID].text = "AI-" + cur_AIF_ID.ToString() + " : " + FileNames[cur_AIF_ID];
            bFNameChanged = true;
        }
    }


    /// <summary>
    /// Sets every colour state; disabledColor matches normalColor, so the disabled, selected button
    /// keeps its selected look.
    /// </summary>
    private void SlectedButtonColor(Button button)
    {
        if (button == null)
        {
            return;
        }

        ColorBlock cb = button.colors;
        cb.normalColor = new Color(0, 0.3137255f, 0, 1f);
        cb.pressedColor = new Color(0, 0.3137255f, 0, 1f);
        cb.selectedColor = new Color(0, 0.3137255f, 0, 1f);

        cb.highlightedColor = new Color(0.1882353f, 0.5019608f, 0.1882353f, 1f);
        cb.disabledColor = new Color(0, 0.3137255f, 0, 1f);
        button.colors = cb;

        // disable button
        button.interactable = false;
    }
    private void UnSlectedButtonColor(Button button)
    {
        if (button == null)
        {
            return;
        }

        ColorBlock cb = button.colors;
        cb.normalColor = new Color(0.2509804f, 0.07058824f, 0.03137255f, 1f);
        cb.pressedColor = new Color(0.2509804f, 0.07058824f, 0.03137255f, 1f);
        cb.selectedColor = new Color(0.2509804f, 0.07058824f, 0.03137255f, 1f);

        cb.highlightedColor = new Color(0.5019608f, 0.1882353f, 0.0627451f, 1f);
        cb.disabledColor = new Color(0.2509804f, 0.07058824f, 0.03137255f, 1f);
        button.colors = cb;

        // enable button
        button.interactable = true;
    }


    /// <summary>
    /// Returns -1 after Cancel; otherwise the last selected slot.
    /// </summary>
    public int GetAIID()
    {
        return cur_AIF_ID;
    }

    public string GetAIName()
    {
        // Out-of-range ids, such as -1 after Cancel, fall back to the default name.
        if (FileNames == null || cur_AIF_ID <0 || cur_AIF_ID >= FileNames.Length)
        {
            return "CoSpace Robot";
        }

        return FileNames[cur_AIF_ID];
    }

    private bool bClicked = false;
    public IEnumerator ShowFilePanel(string title, int ID)
    {
        bClicked = false;

        filePanel.transform.localScale = new Vector3(1, 1, 1);
        text_Title.text = title;

        // The ID is clamped to 0 to 9; 0 has no button, so nothing shows as selected.
        cur_AIF_ID = ID;
        if (cur_AIF_ID < 0)
        {
            cur_AIF_ID = 0;
        }
        if (cur_AIF_ID > 9)
        {
            cur_AIF_ID = 9;
        }

        // set default buttton color
        for (int i = 1; i < 10; i++)
        {
            UnSlectedButtonColor(FButtons[i]);
        }
        // set seleted button color
        SlectedButtonColor(FButtons[cur_AIF_ID]);


        // Polls every 0.2 s, so the panel closes up to 0.2 s after the click.
        while (!bClicked)
        {
            yield return new WaitForSeconds(0.2f);
        }
        // hide
        filePanel.transform.localScale = new Vector3(0, 0, 0);
    }
}

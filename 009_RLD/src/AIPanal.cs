/*
 * Drives a Unity UI panel for editing an AI program held by dranebexAI as a list of statements,
 * where each statement pairs sensor ranges with actuator values. Awake finds the scene buttons by
 * name, wires their click handlers and loads the sprites. UpdateButtons then decides which
 * controls are usable from the current node and clipboard state. Edits stay in the button items
 * until UpdateSTData_FromGUI writes them into the current node, and UpdateSTData_ToGUI copies a
 * node back into the buttons, so statement operations write first, act on dranebexAI, then redraw.
 * Actions that need a dialog run as coroutines that wait on the digit, message, input or file
 * panels, and bAIModified decides whether New and Open offer to save first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.UI;



using System.Linq;

/// <summary>
/// MonoBehaviour whose panel and dranebexAI references are set from outside; the arrays below index
/// controls by fixed position, and the GUI/node copy methods depend on those positions.
/// </summary>
public class AIPanal : MonoBehaviour {

    /// <summary>
    /// Sensor/actuator value buttons, indexed by SA_Enum; a slot stays null if its named scene
    /// object is not found.
    /// </summary>
    Button_Item[] SA_BTs = new Button_Item[8];
    /// <summary>
    /// Six infrared condition toggles, filled in Awake in the order IRL3, IRL2, IRL1, IRR1, IRR2,
    /// IRR3; each holds 0 black, 1 either or 2 white.
    /// </summary>
    IR_Item[] IRs = new IR_Item[6];
    /// <summary>
    /// File-level buttons New, Open, Save and Play, enabled together by UpdateButtons.
    /// </summary>
    Button[] AI_BTs = new Button[4];
    /// <summary>
    /// Statement buttons in the order Add, Del, MoveUp, MoveDown, Copy, Paste, Rename.
    /// </summary>
    Button[] AIST_BTs = new Button[7];

    public DRANEBEX_AI dranebexAI;
    public AIPanal PanalAI;
    public DigitPanel panelDP;
    public MsgBoxPanel panelMSG;
    public InputPanel panelInput;
    public FilePanel panelFile;
    public TeldenoPanel panelTELDENO;

    /// <summary>
    /// Positions in SA_BTs. US_Min through SpeedR open the numeric editor, while LED is cycled by
    /// clicks. UpdateSTData_FromGUI maps positions 0-3 to sensor ranges and 4-7 to Actuators[0..3].
    /// </summary>
    enum SA_Enum
    {
        US_Min = 0,
        US_Max = 1,
        Time_Min = 2,
        Time_Max = 3,
        Duration = 4,
        SpeedL = 5,
        SpeedR = 6,
        LED = 7,
    };

    /// <summary>
    /// One IR toggle; the button image shows the state held in val (0, 1 or 2).
    /// </summary>
    class IR_Item
    {
        public Button button;
        public int val;
    };

    /// <summary>
    /// Pairs a value button with its label; val is the stored value and def_val the default used to
    /// color the label.
    /// </summary>
    public class Button_Item
    {
        public Button button;
        public Text text;
        public int val;
        public int def_val;
        
        /// <summary>
        /// When false, val is kept in thousandths and shown divided by 1000.
        /// </summary>
        public bool bInteger = true;
        public string unit_str = "";
        /// <summary>
        /// Stores num and redraws the label. For Duration (bInteger false, unit " sec"), num 2500
        /// shows "2.5 sec" and the default 25 shows "0.025 sec"; an integer item with num 255 shows
        /// "255".
        /// </summary>
        public void SetValue(int num)
        {
            val = num;
            if (bInteger == true)
                text.text = string.Format("{0}", val);
            else
            {
                float fval;
                fval = ((float)val) / 1000;
                text.text = string.Format("{0}", fval);
            }

            // The suffix is appended in both branches; only Duration sets a non-empty unit_str.
            text.text += unit_str;
        }
        /// <summary>
        /// Recolors the label: gray while the button is not interactable, white when val equals
        /// def_val, green when it differs, so changed values stand out. Items without a label are
        /// skipped.
        /// </summary>
        public void Update()
        {
            if (text == null)
                return;

            // The disabled check comes first, so a changed value still shows gray while the panel
            // is locked.
            if (button.GetComponent<Button>().interactable == false)
            {
                text.color = Color.gray;
                return;
            }

            if (val == def_val)
                text.color = Color.white;
            else
                text.color = Color.green;
        }
    }

    /// <summary>
    /// Named references to the AI and statement buttons; Awake fills them and copies them into
    /// AI_BTs and AIST_BTs.
    /// </summary>
    Button btAINew;
    Button btAIOPen;
    Button btAISave;
    Button btAIPlay;
    Button btAIClose;
    Button btAISTAdd;
    Button btAISTDel;
    Button btAISTMoveUp;
    Button btAISTMoveDown;
    Button btAISTCopy;
    Button btAISTPaste;
    Button btAISTRename;


    /// <summary>
    /// Images for the IR toggle states: black (0), white (2) and either (1).
    /// </summary>
    Sprite IR_Black_Sprite;
    Sprite IR_White_Sprite;
    Sprite IR_All_Sprite;

    /// <summary>
    /// Images for LED states 0 off, 1 flash, 2 on.
    /// </summary>
    Sprite LED_ON;
    Sprite LED_OFF;
    Sprite LED_FLASH;

    /// <summary>
    /// File slot of the loaded or last saved program. A value of -1 means none yet, which makes the
    /// save prompts ask for a slot.
    /// </summary>
    int curAIID = -1;

    /// <summary>
    /// Set by each edit handler and read by New and Open to decide whether to offer a save first.
    /// </summary>
    bool bAIModified;

    /// <summary>
    /// Runs once all Awake calls have finished, so the button state is refreshed after any other
    /// object has set up dranebexAI.
    /// </summary>
    void Start()
    {
        UpdateButtons();
    }
    

    /// <summary>
    /// Hides the four dialog panels, then binds each named scene object to its slot, handler and
    /// default. Every other method uses the arrays set up here. The whole body sits in one try
    /// block, so the first exception is logged and the remaining setup is skipped.
    /// </summary>
    void Awake()
    {
        try
        {
            // Zero scale makes the dialog objects invisible while leaving them active.
            panelDP.transform.localScale = new Vector3(0, 0, 0);
            panelMSG.transform.localScale = new Vector3(0, 0, 0);
            panelInput.transform.localScale = new Vector3(0, 0, 0);
            panelFile.transform.localScale = new Vector3(0, 0, 0);

            GameObject tmp;

            // Each block creates the item if it is absent, takes the Button and its label Text,
            // wires a click that passes a constant index, and sets the default that
            // Button_Item.Update compares against.
            tmp = GameObject.Find("Bt_USMin");
            if (tmp != null)
            {
                if (SA_BTs[(int)SA_Enum.US_Min] == null)
                    SA_BTs[(int)SA_Enum.US_Min] = new AIPanal.Button_Item();

                SA_BTs[(int)SA_Enum.US_Min].button = tmp.GetComponent<Button>();
                tmp = GameObject.Find("Text_USMin");
                if (tmp != null)
                    SA_BTs[(int)SA_Enum.US_Min].text = tmp.GetComponent<Text>();

                // The lambda captures a constant, so each listener always reports its own slot.
                SA_BTs[(int)SA_Enum.US_Min].button.GetComponent<Button>().onClick.AddListener(() => { OnSAButtonClick((int)SA_Enum.US_Min); });
                SA_BTs[(int)SA_Enum.US_Min].def_val = 0;
            }

            tmp = GameObject.Find("Bt_USMax");
            if (tmp != null)
            {
                if (SA_BTs[(int)SA_Enum.US_Max] == null)
                    SA_BTs[(int)SA_Enum.US_Max] = new AIPanal.Button_Item();

                SA_BTs[(int)SA_Enum.US_Max].button = tmp.GetComponent<Button>();
                tmp = GameObject.Find("Text_USMax");
                if (tmp != null)
                    SA_BTs[(int)SA_Enum.US_Max].text = tmp.GetComponent<Text>();

                SA_BTs[(int)SA_Enum.US_Max].button.GetComponent<Button>().onClick.AddListener(() => { OnSAButtonClick((int)SA_Enum.US_Max); });
                // 255 matches the max that OnSAButtonClick passes to the editor for ultrasonic
                // values.
                SA_BTs[(int)SA_Enum.US_Max].def_val = 255;
            }

            tmp = GameObject.Find("Bt_TimeMin");
            if (tmp != null)
            {
                if (SA_BTs[(int)SA_Enum.Time_Min] == null)
                    SA_BTs[(int)SA_Enum.Time_Min] = new AIPanal.Button_Item();

                SA_BTs[(int)SA_Enum.Time_Min].button = tmp.GetComponent<Button>();
                tmp = GameObject.Find("Text_TimeMin");
                if (tmp != null)
                    SA_BTs[(int)SA_Enum.Time_Min].text = tmp.GetComponent<Text>();

                // Time values are stored in thousandths and shown as decimals.
                SA_BTs[(int)SA_Enum.Time_Min].bInteger = false;
                SA_BTs[(int)SA_Enum.Time_Min].button.GetComponent<Button>().onClick.AddListener(() => { OnSAButtonClick((int)SA_Enum.Time_Min); });
                SA_BTs[(int)SA_Enum.Time_Min].def_val = 0;
            }

            tmp = GameObject.Find("Bt_TimeMax");
            if (tmp != null)
            {
                if (SA_BTs[(int)SA_Enum.Time_Max] == null)
                    SA_BTs[(int)SA_Enum.Time_Max] = new AIPanal.Button_Item();

                SA_BTs[(int)SA_Enum.Time_Max].button = tmp.GetComponent<Button>();
                tmp = GameObject.Find("Text_TimeMax");
                if (tmp != null)
                    SA_BTs[(int)SA_Enum.Time_Max].text = tmp.GetComponent<Text>();

                SA_BTs[(int)SA_Enum.Time_Max].bInteger = false;
                SA_BTs[(int)SA_Enum.Time_Max].button.GetComponent<Button>().onClick.AddListener(() => { OnSAButtonClick((int)SA_Enum.Time_Max); });
                // Shown as 1000 because bInteger is false (1000000 / 1000).
                SA_BTs[(int)SA_Enum.Time_Max].def_val = 1000000;
            }

            tmp = GameObject.Find("Bt_Duration");
            if (tmp != null)
            {
                if (SA_BTs[(int)SA_Enum.Duration] == null)
                    SA_BTs[(int)SA_Enum.Duration] = new AIPanal.Button_Item();

                SA_BTs[(int)SA_Enum.Duration].button = tmp.GetComponent<Button>();
                tmp = GameObject.Find("Text_Duration");
                if (tmp != null)
                    SA_BTs[(int)SA_Enum.Duration].text = tmp.GetComponent<Text>();

                SA_BTs[(int)SA_Enum.Duration].unit_str = " sec";
                SA_BTs[(int)SA_Enum.Duration].bInteger = false;
                SA_BTs[(int)SA_Enum.Duration].button.GetComponent<Button>().onClick.AddListener(() => { OnSAButtonClick((int)SA_Enum.Duration); });
                // 25 thousandths, shown as "0.025 sec"; OnSAButtonClick passes the same default as
                // 25/1000.
                SA_BTs[(int)SA_Enum.Duration].def_val = 25;
            }

            tmp = GameObject.Find("Bt_SpeedL");
            if (tmp != null)
            {
                if (SA_BTs[(int)SA_Enum.SpeedL] == null)
                    SA_BTs[(int)SA_Enum.SpeedL] = new AIPanal.Button_Item();

                SA_BTs[(int)SA_Enum.SpeedL].button = tmp.GetComponent<Button>();
                tmp = GameObject.Find("Text_SpeedL");
                if (tmp != null)
                    SA_BTs[(int)SA_Enum.SpeedL].text = tmp.GetComponent<Text>();

                SA_BTs[(int)SA_Enum.SpeedL].button.GetComponent<Button>().onClick.AddListener(() => { OnSAButtonClick((int)SA_Enum.SpeedL); });
                SA_BTs[(int)SA_Enum.SpeedL].def_val = 0;
            }

            tmp = GameObject.Find("Bt_SpeedR");
            if (tmp != null)
            {
                if (SA_BTs[(int)SA_Enum.SpeedR] == null)
                    SA_BTs[(int)SA_Enum.SpeedR] = new AIPanal.Button_Item();

                SA_BTs[(int)SA_Enum.SpeedR].button = tmp.GetComponent<Button>();
                tmp = GameObject.Find("Text_SpeedR");
                if (tmp != null)
                    SA_BTs[(int)SA_Enum.SpeedR].text = tmp.GetComponent<Text>();

                SA_BTs[(int)SA_Enum.SpeedR].button.GetComponent<Button>().onClick.AddListener(() => { OnSAButtonClick((int)SA_Enum.SpeedR); });
                SA_BTs[(int)SA_Enum.SpeedR].def_val = 0;
            }

            tmp = GameObject.Find("Bt_LED");
            if (tmp != null)
            {
                if (SA_BTs[(int)SA_Enum.LED] == null)
                    SA_BTs[(int)SA_Enum.LED] = new AIPanal.Button_Item();

                SA_BTs[(int)SA_Enum.LED].button = tmp.GetComponent<Button>();
                tmp = GameObject.Find("Text_LED");
                if (tmp != null)
                    SA_BTs[(int)SA_Enum.LED].text = tmp.GetComponent<Text>();

                // LED starts at 0 (off) and uses OnLEDClick instead of the numeric editor.
                SA_BTs[(int)SA_Enum.LED].val = 0;
                SA_BTs[(int)SA_Enum.LED].def_val = 0;

                SA_BTs[(int)SA_Enum.LED].button.GetComponent<Button>().onClick.AddListener(() => { OnLEDClick(); });
            }

            // Restyles indices 0 to 6 only; the LED slot keeps its sprite look.
            for (int i = 0; i < (int)SA_Enum.LED; i++)
                ChangeSensorActutatorButtonColor(SA_BTs[i]);

            // IR slots 0..5 follow the order IRL3, IRL2, IRL1, IRR1, IRR2, IRR3, which is also the
            // order of the node's Sensors[2..7] in the copy methods.
            tmp = GameObject.Find("Bt_IRL3");
            if (tmp != null)
            {
                if (IRs[0] == null)
                    IRs[0] = new IR_Item();

                IRs[0].button = tmp.GetComponent<Button>();
            }

            tmp = GameObject.Find("Bt_IRL2");
            if (tmp != null)
            {
                if (IRs[1] == null)
                    IRs[1] = new IR_Item();

                IRs[1].button = tmp.GetComponent<Button>();
            }

            tmp = GameObject.Find("Bt_IRL1");
            if (tmp != null)
            {
                if (IRs[2] == null)
                    IRs[2] = new IR_Item();

                IRs[2].button = tmp.GetComponent<Button>();
            }

            tmp = GameObject.Find("Bt_IRR1");
            if (tmp != null)
            {
                if (IRs[3] == null)
                    IRs[3] = new IR_Item();

                IRs[3].button = tmp.GetComponent<Button>();
            }

            tmp = GameObject.Find("Bt_IRR2");
            if (tmp != null)
            {
                if (IRs[4] == null)
                    IRs[4] = new IR_Item();

                IRs[4].button = tmp.GetComponent<Button>();
            }

            tmp = GameObject.Find("Bt_IRR3");
            if (tmp != null)
            {
                if (IRs[5] == null)
                    IRs[5] = new IR_Item();

                IRs[5].button = tmp.GetComponent<Button>();
            }

            // These listener lines sit outside the null checks, so all six IR objects are expected
            // to exist.
            IRs[0].button.GetComponent<Button>().onClick.AddListener(() => { OnIRClick(0); });
            IRs[1].button.GetComponent<Button>().onClick.AddListener(() => { OnIRClick(1); });
            IRs[2].button.GetComponent<Button>().onClick.AddListener(() => { OnIRClick(2); });
            IRs[3].button.GetComponent<Button>().onClick.AddListener(() => { OnIRClick(3); });
            IRs[4].button.GetComponent<Button>().onClick.AddListener(() => { OnIRClick(4); });
            IRs[5].button.GetComponent<Button>().onClick.AddListener(() => { OnIRClick(5); });


            // The AI and statement buttons follow the same pattern; the listener line after each
            // lookup expects the object to exist.
            tmp = GameObject.Find("Bt_AI_New");
            if (tmp != null)
                btAINew = tmp.GetComponent<Button>();
            btAINew.GetComponent<Button>().onClick.AddListener(() => { OnNewAI(); });

            tmp = GameObject.Find("Bt_AI_Open");
            if (tmp != null)
                btAIOPen = tmp.GetComponent<Button>();
            btAIOPen.GetComponent<Button>().onClick.AddListener(() => { OnOPenAI(); });

            tmp = GameObject.Find("Bt_AI_Save");
            if (tmp != null)
                btAISave = tmp.GetComponent<Button>();
            btAISave.GetComponent<Button>().onClick.AddListener(() => { OnSaveAI(); });

            // Close is wired only when it is found. Its Button goes into btAIPlay, which the Play
            // lookup below reassigns, so AI_BTs[3] holds the Play button when both exist.
            tmp = GameObject.Find("Bt_AI_Close");
            if (tmp != null)
            {
                btAIPlay = tmp.GetComponent<Button>();
                btAIPlay.GetComponent<Button>().onClick.AddListener(() => { OnAIClose(); });
            }

            tmp = GameObject.Find("Bt_AI_Play");
            if (tmp != null )
            {
                btAIPlay = tmp.GetComponent<Button>();
                btAIPlay.GetComponent<Button>().onClick.AddListener(() => { OnAIPlay(true); });
            }

            tmp = GameObject.Find("Bt_AI_ST_Add");
            if (tmp != null)
                btAISTAdd = tmp.GetComponent<Button>();
            btAISTAdd.GetComponent<Button>().onClick.AddListener(() => { OnSTAdd(); });

            tmp = GameObject.Find("Bt_AI_ST_Del");
            if (tmp != null)
                btAISTDel = tmp.GetComponent<Button>();
            btAISTDel.GetComponent<Button>().onClick.AddListener(() => { OnSTDelete(); });

            tmp = GameObject.Find("Bt_AI_ST_MoveUp");
            if (tmp != null)
                btAISTMoveUp = tmp.GetComponent<Button>();
            btAISTMoveUp.GetComponent<Button>().onClick.AddListener(() => { OnSTMoveUp(); });

            tmp = GameObject.Find("Bt_AI_ST_MoveDown");
            if (tmp != null)
                btAISTMoveDown = tmp.GetComponent<Button>();
            btAISTMoveDown.GetComponent<Button>().onClick.AddListener(() => { OnSTMoveDown(); });

            tmp = GameObject.Find("Bt_AI_ST_Copy");
            if (tmp != null)
                btAISTCopy = tmp.GetComponent<Button>();
            btAISTCopy.GetComponent<Button>().onClick.AddListener(() => { OnSTCopy(); });

            tmp = GameObject.Find("Bt_AI_ST_Paste");
            if (tmp != null)
                btAISTPaste = tmp.GetComponent<Button>();
            btAISTPaste.GetComponent<Button>().onClick.AddListener(() => { OnSTPaste(); });

            tmp = GameObject.Find("Bt_AI_ST_Rename");
            if (tmp != null)
                btAISTRename = tmp.GetComponent<Button>();
            btAISTRename.GetComponent<Button>().onClick.AddListener(() => { OnSTRename(); });

            // The order here must match the counts used by the loops in UpdateButtons (7 and 4).
            AIST_BTs[0] = btAISTAdd;
            AIST_BTs[1] = btAISTDel;
            AIST_BTs[2] = btAISTMoveUp;
            AIST_BTs[3] = btAISTMoveDown;
            AIST_BTs[4] = btAISTCopy;
            AIST_BTs[5] = btAISTPaste;
            AIST_BTs[6] = btAISTRename;

            AI_BTs[0] = btAINew;
            AI_BTs[1] = btAIOPen;
            AI_BTs[2] = btAISave;
            AI_BTs[3] = btAIPlay;

            // Loaded from a Resources folder; a missing asset makes Resources.Load return null.
            IR_All_Sprite = Resources.Load<Sprite>("Sprite/LED_HL_ALL");
            IR_Black_Sprite = Resources.Load<Sprite>("Sprite/LED_HL_BLACK");
            IR_White_Sprite = Resources.Load<Sprite>("Sprite/LED_HL_WHITE");

            LED_ON = Resources.Load<Sprite>("Sprite/LED_ON");
            LED_OFF = Resources.Load<Sprite>("Sprite/LED_OFF");
            LED_FLASH = Resources.Load<Sprite>("Sprite/LED_FLASH");


            // All IR toggles start at 1, the either state, which UpdateSTData_FromGUI writes as
            // Min 0, Max 1.
            for (int i = 0; i < 6; i++)
            {
                IRs[i].val = 1;
                IRs[i].button.GetComponent<Image>().sprite = this.IR_All_Sprite;
            }

            UpdateButtons();
        }
        catch (Exception e)
        {
            Debug.Log("Error at AI Panel : Awake." + e.Message);
        }
    }

    // Update is called once per frame
    void Update () {

    }

    /// <summary>
    /// Gives the normal, pressed, selected and disabled states one fixed color and the highlight a
    /// lighter one, then makes the label white at size 14. Button.colors returns a struct copy, so
    /// the copy is edited and assigned back.
    /// </summary>
    void ChangeSensorActutatorButtonColor(Button_Item bi)
    {
        ColorBlock cb = bi.button.GetComponent<Button>().colors;

        cb.normalColor = new Color(66.0f / 255.0f, 26.0f / 255.0f, 6.0f / 255.0f, 255.0f / 255.0f);
        cb.pressedColor = new Color(66.0f / 255.0f, 26.0f / 255.0f, 6.0f / 255.0f, 255.0f / 255.0f);
        cb.selectedColor = new Color(66.0f / 255.0f, 26.0f / 255.0f, 6.0f / 255.0f, 255.0f / 255.0f);
        cb.highlightedColor = new Color(96.0f / 255.0f, 42.0f / 255.0f, 12.0f / 255.0f, 255.0f / 255.0f);
        cb.disabledColor = new Color(66.0f / 255.0f, 26.0f / 255.0f, 6.0f / 255.0f, 255.0f / 255.0f);

        bi.button.GetComponent<Button>().colors = cb;
        bi.text.GetComponent<Text>().color = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
        bi.text.fontSize = 14;                     //default Font Size
    }

    /// <summary>
    /// Opens the numeric editor for value button btID; the LED id and out-of-range ids return
    /// early. The panel is locked and pending GUI values are written into the current node first,
    /// so the editor starts from the node's field. Each case passes a title, the item, the current
    /// value, the max, the default, whether negatives are allowed and whether the value is an
    /// integer.
    /// </summary>
    public void OnSAButtonClick(int btID)
    {
        if (btID > (int)SA_Enum.SpeedR || btID < 0)
            return;

        UpdateButtons(true);
        UpdateSTData_FromGUI();

        // UpdateButtons enables SA buttons only when GetCurNode is non-null, so a node is expected
        // here.
        AI_Node ai = dranebexAI.GetCurNode();

        if (btID == (int)SA_Enum.US_Min)
        {
            StartCoroutine(Inner_EditAIBValue("Ultrasonic Min", SA_BTs[btID], ai.Sensors[0].Min, 255, 0, false, true));
        }

        if (btID == (int)SA_Enum.US_Max)
        {
            StartCoroutine(Inner_EditAIBValue("Ultrasonic Max", SA_BTs[btID], ai.Sensors[0].Max, 255, 255, false, true));
        }

        if (btID == (int)SA_Enum.Time_Min)
        {
            // Time fields are edited as decimals (bInteger false) with a max of 1000 and a default
            // of 0 or 1000.
            StartCoroutine(Inner_EditAIBValue("Time Min", SA_BTs[btID], ai.Sensors[1].Min, 1000, 0, false, false));
        }

        if (btID == (int)SA_Enum.Time_Max)
        {
            StartCoroutine(Inner_EditAIBValue("Time Max", SA_BTs[btID], ai.Sensors[1].Max, 1000, 1000, false, false));
        }

        if (btID == (int)SA_Enum.Duration)
        {
            StartCoroutine(Inner_EditAIBValue("Duration", SA_BTs[btID], ai.Actuators[0], 1000, 25.0f / 1000.0f, false, false));
        }

        if (btID == (int)SA_Enum.SpeedL)
        {
            // Wheel speeds are the only fields edited with negatives allowed, with a limit of 100.
            StartCoroutine(Inner_EditAIBValue("Left_Wheel Speed", SA_BTs[btID], ai.Actuators[1], 100, 0, true, true));
        }

        if (btID == (int)SA_Enum.SpeedR)
        {
            StartCoroutine(Inner_EditAIBValue("Right Wheel Speed", SA_BTs[btID], ai.Actuators[2], 100, 0, true, true));
        }

    }

    /// <summary>
    /// Waits until the digit panel coroutine ends, then marks the program modified and calls
    /// UpdateButtons to unlock the controls and recolor the labels.
    /// </summary>
    IEnumerator Inner_EditAIBValue(string VarName, Button_Item button, int cur_ival, int max, float def_val, bool bNegative = false, bool bInteger = true)
    {
        yield return StartCoroutine(panelDP.OnClick_AIBt(VarName, button, cur_ival, max, def_val, bNegative, bInteger));

        bAIModified = true;
        UpdateButtons();
    }

    /// <summary>
    /// Steps the IR state down with wrap-around: 1 either, then 0 black, then 2 white, then back to
    /// 1. Only the GUI changes; the node gets the new state at the next UpdateSTData_FromGUI.
    /// </summary>
    public void OnIRClick(int ir_id)
    {
        if (ir_id < 0 || ir_id > 5)
            return;

        IR_Item ir = IRs[ir_id];
        ir.val--;
        ir.val = ir.val < 0 ? 2 : ir.val;

        if (ir.val == 0)
            ir.button.GetComponent<Image>().sprite = this.IR_Black_Sprite;
        if (ir.val == 1)
            ir.button.GetComponent<Image>().sprite = this.IR_All_Sprite;
        if (ir.val == 2)
            ir.button.GetComponent<Image>().sprite = this.IR_White_Sprite;

        bAIModified = true;
    }

    /// <summary>
    /// Sets an IR state without marking the program modified; UpdateSTData_ToGUI uses it when
    /// showing a node. Ids outside 0..5 and values outside 0..2 are ignored.
    /// </summary>
    void SetValue_IR(int ir_id, int val)
    {
        if (ir_id < 0 || ir_id > 5)
            return;
        if (val < 0 || val > 2)
            return;

        IR_Item ir = IRs[ir_id];
        ir.val = val;

        if (ir.val == 0)
            ir.button.GetComponent<Image>().sprite = this.IR_Black_Sprite;
        if (ir.val == 1)
            ir.button.GetComponent<Image>().sprite = this.IR_All_Sprite;
        if (ir.val == 2)
            ir.button.GetComponent<Image>().sprite = this.IR_White_Sprite;
    }

    /// <summary>
    /// Cycles the LED value 0, 2, 1, 0 (off, on, flash, off) and shows the matching sprite. Like
    /// the IR toggles, it changes only the GUI until UpdateSTData_FromGUI runs.
    /// </summary>
    public void OnLEDClick()
    {
        SA_BTs[(int)SA_Enum.LED].val--;
        if (SA_BTs[(int)SA_Enum.LED].val < 0)
            SA_BTs[(int)SA_Enum.LED].val = 2;

        int led_val = SA_BTs[(int)SA_Enum.LED].val;
        if( led_val == 0)
            SA_BTs[(int)SA_Enum.LED].button.GetComponent<Image>().sprite = this.LED_OFF;
        if (led_val == 1)
            SA_BTs[(int)SA_Enum.LED].button.GetComponent<Image>().sprite = this.LED_FLASH;
        if (led_val == 2)
            SA_BTs[(int)SA_Enum.LED].button.GetComponent<Image>().sprite = this.LED_ON;

        bAIModified = true;
    }

    /// <summary>
    /// Sets the LED without marking the program modified. There is no range check, so a value other
    /// than 0, 1 or 2 is stored but the current sprite stays as it is.
    /// </summary>
    void SetValue_LED(int val)
    {
        SA_BTs[(int)SA_Enum.LED].val = val;

        if (val == 0)
            SA_BTs[(int)SA_Enum.LED].button.GetComponent<Image>().sprite = this.LED_OFF;
        if (val == 1)
            SA_BTs[(int)SA_Enum.LED].button.GetComponent<Image>().sprite = this.LED_FLASH;
        if (val == 2)
            SA_BTs[(int)SA_Enum.LED].button.GetComponent<Image>().sprite = this.LED_ON;
    }


    /// <summary>
    /// Sets all five state colors of a button at once; the ColorBlock is a struct, so the copy is
    /// edited and assigned back.
    /// </summary>
    void ChangeButtonColor(Button bt,
        Color normal,
        Color highlighted,
        Color selected,
        Color pressed,
        Color disabled)
    {
        ColorBlock cb = bt.GetComponent<Button>().colors;
        cb.normalColor = normal;
        cb.pressedColor = pressed;
        cb.selectedColor = selected;
        cb.highlightedColor = highlighted;
        cb.disabledColor = disabled;
        bt.GetComponent<Button>().colors = cb;
    }


    /// <summary>
    /// Sets whether each control can be used. With bOnDialog true it disables everything, including
    /// dranebexAI's own controls through SetIntractable(false), while a dialog is open. Otherwise
    /// the AI buttons are enabled, and the statement, IR and value buttons depend on whether a
    /// current node exists. Labels are recolored last, and any exception is logged with the rest
    /// skipped.
    /// </summary>
    public void UpdateButtons(bool bOnDialog = false)
    {
        try
        {
            
            // Without a dranebexAI, all controls are left as they are.
            if (dranebexAI == null)
                return;

            if (bOnDialog == true)
            {
                for (int i = 0; i < 6; i++)
                    IRs[i].button.GetComponent<Button>().interactable = false;

                for (int i = 0; i < 8; i++)
                    SA_BTs[i].button.GetComponent<Button>().interactable = false;

                for (int i = 0; i < 4; i++)
                    AI_BTs[i].GetComponent<Button>().interactable = false;

                for (int i = 0; i < 7; i++)
                    AIST_BTs[i].GetComponent<Button>().interactable = false;

                if (dranebexAI != null)
                    dranebexAI.SetIntractable(false);
                return;
            }


            dranebexAI.SetIntractable(true);

            for (int i = 0; i < 4; i++)
                AI_BTs[i].GetComponent<Button>().interactable = true;

            // With no current statement, only Add stays usable, plus Paste when CanPaste reports
            // something to paste.
            if (dranebexAI.GetCurNode() == null)
            {
                for (int i = 0; i < 6; i++)
                    IRs[i].button.GetComponent<Button>().interactable = false;

                for (int i = 0; i < 8; i++)
                    SA_BTs[i].button.GetComponent<Button>().interactable = false;

                for (int i = 0; i < 7; i++)
                    AIST_BTs[i].GetComponent<Button>().interactable = false;

                btAISTAdd.interactable = true;
                if (dranebexAI.CanPaste() == true)
                    btAISTPaste.interactable = true;

            }
            else
            {

                // With a statement selected, everything is enabled, then Paste, MoveUp and
                // MoveDown are turned off when dranebexAI reports they cannot apply. Del, Copy and
                // Rename stay enabled.
                for (int i = 0; i < 6; i++)
                    IRs[i].button.GetComponent<Button>().interactable = true;

                for (int i = 0; i < 8; i++)
                    SA_BTs[i].button.GetComponent<Button>().interactable = true;

                for (int i = 0; i < 7; i++)
                    AIST_BTs[i].GetComponent<Button>().interactable = true;

                if (dranebexAI.CanPaste() == false)
                    btAISTPaste.interactable = false;

                if (dranebexAI.CanMoveUp() == false)
                    btAISTMoveUp.interactable = false;

                if (dranebexAI.CanMoveDown() == false)
                    btAISTMoveDown.interactable = false;
            }

            // Runs after interactability is settled, because Button_Item.Update reads it to choose
            // gray.
            for (int i = 0; i < 8; i++)
                SA_BTs[i].Update();
        }
        catch (Exception e)
        {
            Debug.Log("Error at Update Buttons : AI Panel" + e.Message);
        }

    }

    /// <summary>
    /// Runs as a coroutine because the add flow waits on the input panel.
    /// </summary>
    public void OnSTAdd()
    {
        StartCoroutine(Inner_AddStatement("Enter Statement Name"));
    }

    /// <summary>
    /// Saves pending GUI edits into the current node and locks the panel while the name dialog is
    /// open. It then inserts a statement with the entered name and shows whichever node dranebexAI
    /// reports as current.
    /// </summary>
    IEnumerator Inner_AddStatement(string title)
    {
        if (dranebexAI == null)
            yield break;

        UpdateSTData_FromGUI();

        UpdateButtons(true);

        yield return StartCoroutine(panelInput.Show(title, ""));

        string res;
        res = panelInput.GetResult();

        dranebexAI.Insert(res);

        // UpdateButtons at the end recomputes these two from the new state.
        btAISTAdd.interactable = true;
        btAISTDel.interactable = true;

        UpdateSTData_ToGUI();

        bAIModified = true;
        UpdateButtons();
    }

    /// <summary>
    /// Deletes the current statement without first writing the GUI back, so its unsaved edits go
    /// with it. The GUI is then redrawn from whichever node is current afterwards.
    /// </summary>
    public void OnSTDelete()
    {
        if(dranebexAI == null)
            return;

        dranebexAI.Delete();
        UpdateButtons();

        UpdateSTData_ToGUI();

        bAIModified = true;
    }

    /// <summary>
    /// Writing the GUI first keeps edits to the current node before it changes position; after
    /// MoveUp, UpdateButtons re-checks whether more moves are possible.
    /// </summary>
    public void OnSTMoveUp()
    {
        if (dranebexAI == null)
            return;

        UpdateSTData_FromGUI();

        dranebexAI.MoveUp();
        UpdateButtons();

        UpdateSTData_ToGUI();

        bAIModified = true;
    }

    /// <summary>
    /// Same order as OnSTMoveUp: save the GUI, move, refresh the buttons, redraw.
    /// </summary>
    public void OnSTMoveDown()
    {
        if (dranebexAI == null)
            return;

        UpdateSTData_FromGUI();

        dranebexAI.MoveDown();
        UpdateButtons();

        UpdateSTData_ToGUI();

        bAIModified = true;
    }

    /// <summary>
    /// Writes the GUI first so the copy carries unsaved edits, then UpdateButtons re-checks
    /// CanPaste to enable Paste. bAIModified is not set because the program itself is unchanged.
    /// </summary>
    public void OnSTCopy()
    {
        if (dranebexAI == null)
            return;

        UpdateSTData_FromGUI();
        dranebexAI.Copy();
        UpdateButtons();
    }

    public void OnSTPaste()
    {
        StartCoroutine(InnerPaste());
    }

    /// <summary>
    /// If nothing can be pasted, a message is shown and awaited, and the paste steps still run
    /// afterwards. Otherwise GUI edits are saved, dranebexAI pastes, and the panel is refreshed
    /// from the current node.
    /// </summary>
    IEnumerator InnerPaste()
    {
        if (dranebexAI == null)
            yield break;

        if (dranebexAI.CanPaste() == false)
        {
            yield return StartCoroutine(panelMSG.Show("Please copy a statement!", 1));
        }

        UpdateSTData_FromGUI();
        dranebexAI.Paste();

        UpdateButtons();
        UpdateSTData_ToGUI();

        bAIModified = true;
    }

    public void OnSTRename()
    {
        StartCoroutine(InnerSTRename());
    }

    /// <summary>
    /// Asks for a new name and applies it to the current statement. The panel is not locked during
    /// the dialog, and no GUI data is written or redrawn.
    /// </summary>
    IEnumerator InnerSTRename()
    {
        if (dranebexAI == null)
            yield break;

        yield return StartCoroutine(panelInput.Show("Enter Statement Name", ""));

        string res;
        res = panelInput.GetResult();

        dranebexAI.SetCurNodeName(res);

        bAIModified = true;
    }

    /// <summary>
    /// Copies GUI values into the current node: SA_BTs 0/1 to Sensors[0] Min/Max, 2/3 to Sensors[1]
    /// Min/Max, IR slot i to Sensors[i+2] as a 0/1 range, and SA_BTs 4..7 to Actuators[0..3]. It
    /// does nothing without dranebexAI or a current node. Most statement operations call it before
    /// the current node changes so edits are not lost.
    /// </summary>
    public void UpdateSTData_FromGUI()
    {
        if (dranebexAI == null)
            return;

        AI_Node ai = dranebexAI.GetCurNode();
        if (ai == null)
            return;

        //Sensors

        ai.Sensors[0].Min = SA_BTs[0].val;
        ai.Sensors[0].Max = SA_BTs[1].val;

        ai.Sensors[1].Min = SA_BTs[2].val;
        ai.Sensors[1].Max = SA_BTs[3].val;

        // Each IR state becomes an allowed reading range: black 0..0, either 0..1, white 1..1.
        for (int i = 0; i < 6; i++)
        {
            if (IRs[i].val == 0)    //BLACK
            {
                ai.Sensors[i + 2].Min = 0;
                ai.Sensors[i + 2].Max = 0;
            }

            if (IRs[i].val == 1)    //ALL(Doesnt Matter)
            {
                ai.Sensors[i + 2].Min = 0;
                ai.Sensors[i + 2].Max = 1;
            }

            if (IRs[i].val == 2)    //WHITE
            {
                ai.Sensors[i + 2].Min = 1;
                ai.Sensors[i + 2].Max = 1;
            }
        }

        //Actuators
        ai.Actuators[0] = SA_BTs[4].val;
        ai.Actuators[1] = SA_BTs[5].val;
        ai.Actuators[2] = SA_BTs[6].val;
        ai.Actuators[3] = SA_BTs[7].val;
    }

    /// <summary>
    /// Reverse of UpdateSTData_FromGUI. Without a current node, a fresh AI_Node is shown, so the
    /// buttons display its default values. The setters used here do not mark the program modified.
    /// </summary>
    public void UpdateSTData_ToGUI()
    {
        if (dranebexAI == null)
            return;

        AI_Node ai = dranebexAI.GetCurNode();
        if (ai == null)
            ai = new AI_Node();

        SA_BTs[0].SetValue(ai.Sensors[0].Min);
        SA_BTs[1].SetValue(ai.Sensors[0].Max);
        SA_BTs[2].SetValue(ai.Sensors[1].Min);
        SA_BTs[3].SetValue(ai.Sensors[1].Max);

        SA_BTs[4].SetValue(ai.Actuators[0]);
        SA_BTs[5].SetValue(ai.Actuators[1]);
        SA_BTs[6].SetValue(ai.Actuators[2]);
        SetValue_LED(ai.Actuators[3]);

        // Decodes ranges: Min 0/Max 1 is either, Min 1/Max 1 is white, and any other pair,
        // including 0/0, shows as black.
        for (int i = 0; i < 6; i++)
        {
            int ir = 0;

            if (ai.Sensors[i + 2].Min == 0 && ai.Sensors[i + 2].Max == 1)
                ir = 1;
            if (ai.Sensors[i + 2].Min == 1 && ai.Sensors[i + 2].Max == 1)
                ir = 2;

            SetValue_IR(i, ir);
        }
    }


#region Filter_Events
    public void OnNewAI()
    {
        StartCoroutine(Inner_NewAI());
    }

    /// <summary>
    /// Offers to save unsaved changes, then clears the program. If the user agrees and no slot has
    /// been used yet, the file panel picks one. Saving happens only for slot ids 1 through 9, so a
    /// negative or out-of-range id drops the changes. Afterwards curAIID is -1, so the next save
    /// asks for a slot again.
    /// </summary>
    IEnumerator Inner_NewAI()
    {
        if (dranebexAI == null)
            yield break;

        int FID = curAIID;

        if (bAIModified == true)
        {
            UpdateSTData_FromGUI();

            yield return StartCoroutine(panelMSG.Show("Save current modification?", 2));

            if (panelMSG.GetResult() == true)
            {
                if (FID < 0)
                {
                    yield return StartCoroutine(panelFile.ShowFilePanel("Save AI Program to", curAIID));

                    FID = panelFile.GetAIID();
                }
                if (FID > 0 && FID < 10)
                    dranebexAI.SaveAI_GUI(FID);
            }
        }

        dranebexAI.NewAI_GUI();
        this.curAIID = -1;

        UpdateSTData_ToGUI();
    }

    public void OnSaveAI()
    {
        StartCoroutine(Inner_SaveAI());
    }

    /// <summary>
    /// Writes GUI edits into the node, asks for a slot starting from the current one, and returns
    /// on a negative id. Otherwise the slot becomes curAIID, the name from the file panel is set as
    /// the title, the GUI is redrawn, and the program is saved to that slot.
    /// </summary>
    IEnumerator Inner_SaveAI()
    {
        if (dranebexAI == null)
            yield break;

        UpdateSTData_FromGUI();

        yield return StartCoroutine(panelFile.ShowFilePanel("Save AI Program to", curAIID));

        int FID = panelFile.GetAIID();
        if (FID < 0)
            yield break;

        curAIID = FID;
        dranebexAI.SetAITitle(curAIID, panelFile.GetAIName());

        UpdateSTData_ToGUI();

        dranebexAI.SaveAI_GUI(curAIID);
    }

    public void OnOPenAI()
    {
        StartCoroutine(Inner_OpenAI());
    }

    /// <summary>
    /// Uses the same save prompt as Inner_NewAI, then the file panel picks a slot to load from,
    /// starting at 1. A negative id leaves the current program and curAIID unchanged. A failed
    /// LoadAI_GUI shows an error, and the GUI is redrawn from whatever node is current either way.
    /// </summary>
    IEnumerator Inner_OpenAI()
    {
        int FID = curAIID;

        if (dranebexAI == null)
            yield break;

        if (bAIModified == true)
        {
            UpdateSTData_FromGUI();

            yield return StartCoroutine(panelMSG.Show("Save current modification?", 2));

            if (panelMSG.GetResult() == true)
            {
                if (FID < 0)
                {
                    yield return StartCoroutine(panelFile.ShowFilePanel("Save AI Program to", curAIID));

                    FID = panelFile.GetAIID();
                }

                if (FID > 0 && FID < 10)
                    dranebexAI.SaveAI_GUI(FID);
            }
        }

        yield return StartCoroutine(panelFile.ShowFilePanel("Load AI Program from", 1));

        FID = panelFile.GetAIID();
        if (FID < 0)
            yield break;

        // curAIID is set before the load result is known, so a failed load still records this
        // slot.
        curAIID = FID;
        if (dranebexAI.LoadAI_GUI(curAIID) == false)
            yield return panelMSG.Show("Error in Loading AI!", 1);

        UpdateSTData_ToGUI();
    }

    /// <summary>
    /// Forwards to panelTELDENO; Awake wires the Play button to call this with bTest true.
    /// </summary>
    public void OnAIPlay(bool bTest)
    {
        panelTELDENO.OnGamePlayClick(bTest);
    }

    /// <summary>
    /// Forwards to panelTELDENO.OnGameReady; Awake wires the Close button to this.
    /// </summary>
    public void OnAIClose()
    {
        panelTELDENO.OnGameReady();
    }

#endregion Filter_Events
}

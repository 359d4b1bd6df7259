/*
 * Runs an on-screen numeric keypad that edits one value for an AIPanal.Button_Item and writes the
 * result back to it. A caller runs the coroutine OnClick_AIBt, which shows the two panels, stores
 * the limits for this session and then polls bOK until Enter, Default or Close sets it. Keys typed
 * on the keyboard are mapped in OnGUI onto the same ids and passed to OnClick_NumBt, the public
 * handler that edits the text in curValue, redraws it and asks CanInput which digits and the dot
 * may come next. Update then repaints each listed button label to match its interactable state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DigitPanel : MonoBehaviour
{

    /// <summary>
    /// Ids passed to OnClick_NumBt. N0 to N9 must keep the values 0 to 9, because OnGUI gets a
    /// digit id as a key code offset from Alpha0 or Keypad0, and OnClick_NumBt turns an id into its
    /// character as '0' plus the id.
    /// </summary>
    enum ButtonID
    {
        N0 = 0,
        N1, N2, N3, N4, N5, N6, N7, N8, N9,
        NDot, NP, NN, BackSpace, Clear,
        Enter,
        Default, Close
    };

    Button btDefault, btClose;
    Button btValue;
    GameObject panelNP;
    GameObject panelDP;

    Button btN1, btN2, btN3, btN4, btN5, btN6, btN7, btN8, btN9;
    Button btN0, btNDot, btClear, btEnter;
    Button btNP, btNN;
    Text txtVarName;
    Text txtValue;
    /// <summary>
    /// Text typed so far in this session: an optional leading '-', digits and at most one '.'. A
    /// leading '+' is stripped by the sign handling, and an empty string means nothing has been
    /// typed yet.
    /// </summary>
    string curValue;
    /// <summary>
    /// True until the first key of a session; that key replaces the grey preview of the old value
    /// with curValue.
    /// </summary>
    bool bFirstEnter = true;
    /// <summary>
    /// Limit on the absolute value of the typed number, compared in the units typed, not in the
    /// stored thousandths: in decimal mode a max of 2 allows 2.000, and the stored value then
    /// becomes 2000.
    /// </summary>
    int AIB_MaxVal;
    float AIB_DefVal;
    bool AIB_bInteger;
    bool AIB_bNegative;
    bool AIB_bZeroBase;

    /// <summary>
    /// Item that receives the result on Enter or Default: its text gets the typed string plus its
    /// unit_str, and its val gets the number.
    /// </summary>
    AIPanal.Button_Item AIB_Button;

    GameObject svStateList;

    /// <summary>
    /// Digit, sign and dot buttons, and below them Enter, Clear and Default; Update recolors only
    /// labels in these two lists, so Close keeps its label color.
    /// </summary>
    List<Button> NormalButtons;
    List<Button> SpecialButtons;

    // Use this for initialization
    void Start()
    {

    }

    /**
     * Wake function : init value
     */
    void Awake()
    {
        // Every lookup is by scene object name, and an exception anywhere here is logged, skipping
        // the remaining lookups and the lists. The panels are shrunk to zero scale so they stay
        // hidden until OnClick_AIBt scales them back to 1.
        try
        {
            panelDP = GameObject.Find("Panel_DP");
            panelNP = GameObject.Find("Panel_NP");

            panelDP.transform.localScale = new Vector3(0, 0, 0);
            panelNP.transform.localScale = new Vector3(0, 0, 0);

            GameObject go_p = GameObject.Find("Bt_Value");
            if (null != go_p)
            {
                btValue = go_p.GetComponent<Button>();
            }

            // The value display is a button, made non-clickable here.
            btValue.interactable = false;

            go_p = GameObject.Find("Text_Value");
            if (null != go_p)
            {
                txtValue = go_p.GetComponent<Text>();
            }

            // find button and value related objects
            go_p = GameObject.Find("Bt_Default");
            if (null != go_p)
            {
                btDefault = go_p.GetComponent<Button>();
            }

            go_p = GameObject.Find("Bt_Close");
            if (null != go_p)
            {
                btClose = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Text_VarName");
            if (null != go_p)
            {
                txtVarName = go_p.GetComponent<Text>();
            }
            go_p = GameObject.Find("Bt_N1");
            if (null != go_p)
            {
                btN1 = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_N2");
            if (null != go_p)
            {
                btN2 = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_N3");
            if (null != go_p)
            {
                btN3 = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_N4");
            if (null != go_p)
            {
                btN4 = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_N5");
            if (null != go_p)
            {
                btN5 = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_N6");
            if (null != go_p)
            {
                btN6 = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_N7");
            if (null != go_p)
            {
                btN7 = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_N8");
            if (null != go_p)
            {
                btN8 = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_N9");
            if (null != go_p)
            {
                btN9 = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_N0");
            if (null != go_p)
            {
                btN0 = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_NN");
            if (null != go_p)
            {
                btNN = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_NP");
            if (null != go_p)
            {
                btNP = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_NDot");
            if (null != go_p)
            {
                btNDot = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_Enter");
            if (null != go_p)
            {
                btEnter = go_p.GetComponent<Button>();
            }
            go_p = GameObject.Find("Bt_Clear");
            if (null != go_p)
            {
                btClear = go_p.GetComponent<Button>();
            }

            /// normal buttons that need to be added
            NormalButtons = new List<Button>();
            // These lists drive only the label recoloring in Update; a button that was not found
            // is added as null and skipped there.
            NormalButtons.Add(btN0);
            NormalButtons.Add(btN1);
            NormalButtons.Add(btN2);
            NormalButtons.Add(btN3);
            NormalButtons.Add(btN4);
            NormalButtons.Add(btN5);
            NormalButtons.Add(btN6);
            NormalButtons.Add(btN7);
            NormalButtons.Add(btN8);
            NormalButtons.Add(btN9);
            NormalButtons.Add(btNN);
            NormalButtons.Add(btNP);
            NormalButtons.Add(btNDot);

            /// special buttons
            SpecialButtons = new List<Button>();
            SpecialButtons.Add(btEnter);
            SpecialButtons.Add(btClear);
            SpecialButtons.Add(btDefault);

        }
        catch (Exception e)
        {
            Debug.Log("error at Digital Panel : Awake." + e.Message);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Recolored every frame because OnClick_NumBt and OnClick_AIBt toggle interactable without
        // touching the labels; an interactable label gets the bright color, a disabled one a
        // darker shade of it.
        foreach (var item in NormalButtons)
        {
            if (item == null) continue;
            var child_txt = item.GetComponentInChildren<Text>();
            if (child_txt == null) continue;
            if (item.interactable == true)
            {
                child_txt.color = new Color(1, 0.785f, 0.235f);
            }
            else
            {
                child_txt.color = new Color(0.5f, 0.36f, 0.12f);
            }
        }

        // Enter, Clear and Default use a second, lighter pair of colors.
        foreach (var item in SpecialButtons)
        {
            if (item == null) continue;
            var child_txt = item.GetComponentInChildren<Text>();
            if (child_txt == null) continue;
            if (item.interactable == true)
            {
                child_txt.color = new Color(1f, 0.86f, 0.5f);
            }
            else
            {
                child_txt.color = new Color(0.5f, 0.46f, 0.22f);
            }
        }
    }

    private void OnGUI()
    {
        // Keyboard input is accepted only while a session opened by OnClick_AIBt is running; Enter
        // and Close clear the flag.
        if (bCanKeyIn == false)
        {
            return;
        }
        Event e = Event.current;
        ButtonID id = ButtonID.N0;

        if (e.isKey)
        {
            if (e.type == EventType.KeyDown)
            {
                // Top-row and keypad digits are both accepted. Each run of KeyCode values is
                // contiguous, so subtracting Alpha0 or Keypad0 gives 0 to 9, the matching
                // ButtonID: Keypad7 minus Keypad0 is 7, so id becomes N7.
                if (e.keyCode >= KeyCode.Keypad0 && e.keyCode <= KeyCode.Keypad9 ||
                    e.keyCode >= KeyCode.Alpha0 && e.keyCode <= KeyCode.Alpha9)
                {
                    if (e.keyCode >= KeyCode.Alpha0 && e.keyCode <= KeyCode.Alpha9)
                    {
                        id = (((ButtonID)(e.keyCode - KeyCode.Alpha0)));
                    }
                    else
                    {
                        id = (((ButtonID)(e.keyCode - KeyCode.Keypad0)));
                    }

                    bool b_break = false;

                    // A typed digit is dropped when its button is disabled, so the keyboard obeys
                    // the same CanInput rules as the on-screen buttons.
                    if (id == ButtonID.N0 && btN0.interactable == false)
                    {
                        b_break = true;
                    }
                    if (id == ButtonID.N1 && btN1.interactable == false)
                    {
                        b_break = true;
                    }
                    if (id == ButtonID.N2 && btN2.interactable == false)
                    {
                        b_break = true;
                    }
                    if (id == ButtonID.N3 && btN3.interactable == false)
                    {
                        b_break = true;
                    }
                    if (id == ButtonID.N4 && btN4.interactable == false)
                    {
                        b_break = true;
                    }
                    if (id == ButtonID.N5 && btN5.interactable == false)
                    {
                        b_break = true;
                    }
                    if (id == ButtonID.N6 && btN6.interactable == false)
                    {
                        b_break = true;
                    }
                    if (id == ButtonID.N7 && btN7.interactable == false)
                    {
                        b_break = true;
                    }
                    if (id == ButtonID.N8 && btN8.interactable == false)
                    {
                        b_break = true;
                    }
                    if (id == ButtonID.N9 && btN9.interactable == false)
                    {
                        b_break = true;
                    }
                    if (b_break == true)
                    {
                        return;
                    }

                    // The id then goes through the same handler as a button press.
                    OnClick_NumBt((int)id);
                }
                else if (e.keyCode == KeyCode.Period || e.keyCode == KeyCode.KeypadPeriod)
                {
                    if (btNDot.interactable == true)
                    {
                        OnClick_NumBt((int)ButtonID.NDot);
                    }
                }
                else if (e.keyCode == KeyCode.Plus || e.keyCode == KeyCode.KeypadPlus)
                {
                    if (btNP.interactable == true)
                    {
                        OnClick_NumBt((int)ButtonID.NP);
                    }
                }

                // Minus, Backspace, C, Return, D and Q are tested in separate ifs rather than in
                // the else chain, but each key code matches only one of them. Backspace has no
                // button check and is passed on unconditionally.
                if (e.keyCode == KeyCode.Minus || e.keyCode == KeyCode.KeypadMinus)
                {
                    if (btNN.interactable == true)
                    {
                        OnClick_NumBt((int)ButtonID.NN);
                    }
                }

                if (e.keyCode == KeyCode.Backspace)
                {
                    OnClick_NumBt((int)ButtonID.BackSpace);
                }


                if (e.keyCode == KeyCode.C)
                {
                    if (btClear.interactable == true)
                    {
                        OnClick_NumBt((int)ButtonID.Clear);
                    }
                }

                if (e.keyCode == KeyCode.Return || e.keyCode == KeyCode.KeypadEnter)
                {
                    if (btEnter.interactable == true)
                    {
                        OnClick_NumBt((int)ButtonID.Enter);
                    }
                }

                // D enters the default value and Q closes without saving, both through
                // OnClick_NumBt.
                if (e.keyCode == KeyCode.D)
                {
                    if (btDefault.interactable == true)
                    {
                        OnClick_NumBt((int)ButtonID.Default);
                    }
                }

                if (e.keyCode == KeyCode.Q)
                {
                    if (btClose.interactable == true)
                    {
                        OnClick_NumBt((int)ButtonID.Close);
                    }
                }
            }
        }
    }

    /// <summary>
    /// bOK is polled by the OnClick_AIBt coroutine and set by Enter or Close to end it; bCanKeyIn
    /// gates OnGUI keyboard handling for the same session.
    /// </summary>
    bool bOK;
    bool bCanKeyIn;

    /**
     * Public method : provide interface
     * VarName  : target valuable name
     * button   : the menu item button
     * cur_ival : current value of the target valuable
     * max      : max value
     * def_val  : default value
     * bNegative/bInteger : bool value about negative number and integer number
     * return   : coroutine that waits until the value is entered or the panel is closed
     */
    public IEnumerator OnClick_AIBt(string VarName, AIPanal.Button_Item button, int cur_ival, int max, float def_val, bool bNegative = false, bool bInteger = true)
    {
        // Opens an input session. The caller should run this as a coroutine and wait on it, since
        // it finishes only after bOK turns true. If panelDP was not found, it ends at once.
        bCanKeyIn = true;
        if (panelDP == null) yield break;

        panelDP.transform.localScale = new Vector3(1, 1, 1);
        panelNP.transform.localScale = new Vector3(1, 1, 1);

        txtVarName.text = VarName;
        AIB_MaxVal = max;
        AIB_DefVal = def_val;
        AIB_Button = button;
        AIB_bInteger = bInteger;

        // A zero default allows 0.0-style decimals; with a nonzero default, a value below 1 must
        // have 2, 5 or 7 as its second decimal, so 0.025 is the smallest.
        if (AIB_DefVal == 0)
        {
            AIB_bZeroBase = true;
        }
        else
        {
            AIB_bZeroBase = false;
        }
        AIB_bNegative = bNegative;
        curValue = "";

        bFirstEnter = true;

        // A decimal item's stored value is in thousandths, so it is shown divided by 1000:
        // cur_ival 1250 shows as 1.25. The preview is grey and is cleared by the first key.
        if (bInteger)
        {
            txtValue.text = cur_ival.ToString();
        }
        else
        {
            float t_ret = (float)cur_ival / 1000.0f;
            txtValue.text = t_ret.ToString();
        }

        txtValue.color = Color.grey;

        // All digits start enabled, including 0; CanInput later blocks any digit after a leading
        // 0. Then the sign keys are disabled when negatives are not allowed, and the dot is
        // disabled for integers.
        btNDot.interactable = true;
        btN0.interactable = true;
        btN1.interactable = true;
        btN2.interactable = true;
        btN3.interactable = true;
        btN4.interactable = true;
        btN5.interactable = true;
        btN6.interactable = true;
        btN7.interactable = true;
        btN8.interactable = true;
        btN9.interactable = true;

        btNN.interactable = true;
        btNP.interactable = true;
        btNDot.interactable = true;

        if (AIB_bNegative == false)
        {
            btNN.interactable = false;
            btNP.interactable = false;
        }

        if (AIB_bInteger)
        {
            btNDot.interactable = false;
        }

        // Enter stays disabled until something has been typed; OnClick_NumBt re-evaluates it on
        // every key.
        btEnter.interactable = false;

        bOK = false;
        // Polls every 0.2 s instead of every frame, so the coroutine, and anything yielding on it,
        // resumes within 0.2 s after Enter, Default or Close.
        while (!bOK)
        {
            yield return new WaitForSeconds(0.2f);
        }
    }

    /**
     * Private method
     * checks whether the character may be appended to the current value.
     */
    private bool CanInput(char ch)
    {
        // Decides whether ch could be appended to curValue by trying the longer string. t_val is
        // the absolute value of curValue + ch, or 0 if that string does not parse, and it is
        // tested against AIB_MaxVal with a 0.0001 margin for float error. Any exception gives
        // false.
        try
        {
            // After a lone sign, only a digit is allowed.
            if (curValue == "+" || curValue == "-")
            {
                if (ch < '0' || ch > '9')
                {
                    return false;
                }
                return true;
            }

            string t_line = curValue + ch;
            float t_val = 0;

            try
            {
                t_val = Convert.ToSingle(t_line);
                t_val = t_val >= 0 ? t_val : -t_val;
            }
            catch
            {
                t_val = 0;
            }

            // A leading 0, signed or not, may be followed only by the dot, and only in decimal
            // mode, so leading zeros such as 05 can't be built.
            if ((curValue.Length == 1 && curValue[0] == '0') ||
                (curValue.Length == 2 && (curValue[0] == '+' || curValue[0] == '-') && curValue[1] == '0')
                )
            {
                if (ch == '.' && AIB_bInteger == false)
                {
                    return true;
                }
                return false;
            }

            if (AIB_bInteger == true)
            {
                //all are the digitals
                if (ch < '0' || ch > '9')
                {
                    return false;
                }

                // Max check on the value after appending: with max 100 and curValue 10, '0' gives
                // 100 and passes, while '1' gives 101 and fails. The sign is ignored, so the same
                // limit bounds negatives.
                if (t_val - 0.0001 > AIB_MaxVal) return false;
                return true;
            }
            else
            {
                //input character must be the digital and dot
                if (ch == '.')
                {
                    // Only one dot is allowed. The dot adds no value, so it skips the max check.
                    if (curValue.Contains("."))
                    {
                        return false;
                    }
                    return true;
                }
                else if (ch < '0' || ch > '9')
                {
                    return false;
                }
                else if (curValue.Contains(".") == false)
                {
                    if (t_val - 0.0001 > AIB_MaxVal) return false;
                    return true;
                }
                else
                {
                    // n_cutLen is one more than the number of decimals already typed: 1 after 3.,
                    // 2 after 3.2, 3 after 3.27. A value with three decimals gives 4 and falls
                    // through to false, so nothing may follow it.
                    int pos = curValue.IndexOf('.');
                    int n_cutLen = curValue.Length - pos;

                    if (t_val - 0.0001 > AIB_MaxVal) return false;

                    if (n_cutLen == 1)
                    {
                        return true;
                    }
                    else if (n_cutLen == 2)
                    {
                        //if the integer part is 0 and the default is not 0, the second decimal must be 2, 5 or 7
                        if ((int)(t_val + 0.0001f) == 0 && AIB_bZeroBase == false)
                        {
                            if (ch == '2' || ch == '5' || ch == '7')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        // The second decimal is limited to 0, 2, 5 or 7 so that, with the third digit
                        // OnClick_NumBt adds, only 25 ms steps (.x00, .x25, .x50, .x75) can be built.
                        if (ch == '0' || ch == '2' || ch == '5' || ch == '7')
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (n_cutLen == 3)
                    {
                        // The third decimal is fixed by the second: 0 or 5 require 0, and 2 or 7
                        // require 5.
                        char chc = curValue[curValue.Length - 1];

                        if (chc == '0' || chc == '5')
                        {
                            if (ch == '0')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else if (chc == '2' || chc == '7')
                        {
                            if (ch == '5')
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        return false;
                    }
                    return false;
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
            return false;
        }
    }

    private void UpdatePanel()
    {

    }

    /**
     * Public method
     * 0~9 : binary number to 0~9 figure
     * 10 : point('.')
     * 11 : positive value
     * 12 : negative value
     * 13 : backspace
     * 14 : clear all
     * 15 : enter
     * 16 : default
     * 17 : close
     */
    public void OnClick_NumBt(int buttonID)
    {
        // Applies one key to curValue, then refreshes the display, the sign and Enter buttons and,
        // through CanInput, every digit and the dot, so the buttons show what may come next. The
        // dot key returns early when a dot is already present and skips that refresh. Exceptions
        // are logged and end the update.
        try
        {
            // The first key of a session clears the grey preview of the old value.
            if (bFirstEnter == true)
            {
                bFirstEnter = false;
                txtValue.text = curValue;
            }

            // Only meaningful for ids 0 to 9, where it gives the digit character.
            char ch = (char)('0' + buttonID);
            if (buttonID == 15)
            {
                // Enter writes the text with the item's unit to its label and the number to val.
                // Decimal values are stored in thousandths, with 0.1 added before truncating so
                // float error can't drop one: 1.275 becomes 1275 even if the product comes out as
                // 1274.9999.
                AIB_Button.text.text = curValue + AIB_Button.unit_str;
                if (AIB_bInteger)
                {
                    AIB_Button.val = Convert.ToInt32(curValue);
                }
                else
                {
                    AIB_Button.val = (int)(Convert.ToSingle(curValue) * 1000.0f + 0.1f);
                }
                panelDP.transform.localScale = new Vector3(0, 0, 0);
                panelNP.transform.localScale = new Vector3(0, 0, 0);

                // Setting bOK lets the OnClick_AIBt loop end; clearing bCanKeyIn stops keyboard
                // input.
                bOK = true;
                bCanKeyIn = false;
            }
            else if (buttonID == 13)
            {

                if (curValue.Length > 0)
                {
                    // Backspace can also remove a third decimal that was appended automatically:
                    // 1.275 becomes 1.27.
                    curValue = curValue.Remove(curValue.Length - 1);
                }
            }
            else if (buttonID == 14)
            {
                curValue = "";
            }
            else if (buttonID >= 0 && buttonID <= 9)
            {
                // In decimal mode, typing the second decimal also appends the third: 0 or 5 add 0,
                // and 2 or 7 add 5, so 1.2 then 7 becomes 1.275, and 1.5 then 0 becomes 1.500.
                // Without a dot pos is -1, and n_cutLen is forced to -1 so a two-character integer
                // can't match 3.
                curValue += ch;

                if (AIB_bInteger == false)
                {
                    int pos = curValue.IndexOf('.');
                    int n_cutLen = curValue.Length - pos;

                    if (pos < 0)
                    {
                        n_cutLen = -1;
                    }
                    if (n_cutLen == 3)
                    {
                        if (ch == '0' || ch == '5')
                        {
                            curValue += '0';
                        }
                        else
                        {
                            curValue += '5';
                        }
                    }
                }
            }
            else if (buttonID == (int)ButtonID.NP || buttonID == (int)ButtonID.NN)
            {
                // Plus and minus set or replace a leading sign, and then a leading '+' is removed
                // again, so only a minus stays: minus on 12 gives -12, plus on -12 gives 12, and
                // plus on an empty value leaves it empty.
                string netcodeSign = "+";

                if (buttonID == (int)ButtonID.NN)
                {
                    netcodeSign = "-";
                }

                if (curValue.Length == 0)
                {
                    curValue += netcodeSign;
                }
                else if (curValue[0] != '+' && curValue[0] != '-')
                {
                    curValue = curValue.Insert(0, netcodeSign);
                }
                else
                {
                    curValue = curValue.Remove(0, 1);
                    curValue = curValue.Insert(0, netcodeSign);
                }

                if (curValue[0] == '+')
                {
                    curValue = curValue.Remove(0, 1);
                }
            }
            else if (buttonID == ((int)ButtonID.NDot))
            {
                // A second dot is ignored; this returns before the display and buttons are
                // refreshed.
                if (curValue.Contains("."))
                {
                    return;
                }

                // An empty value or a lone sign gets '0.' so the number stays parseable: '-'
                // becomes '-0.'.
                if (curValue.Length == 0)
                {
                    curValue += "0.";
                }
                else
                {
                    if (curValue.Length == 1 && (curValue[0] == '+' || curValue[0] == '-'))
                    {
                        curValue += "0.";
                    }
                    else
                    {
                        curValue += ".";
                    }
                }
            }
            else if (buttonID == ((int)ButtonID.Default))
            {
                // Default uses the default's ToString text as the typed value and then runs the
                // Enter branch, so it closes the session like Enter. The refresh below then runs
                // once more on the hidden panel.
                curValue = AIB_DefVal.ToString();
                OnClick_NumBt((int)ButtonID.Enter);
            }
            else if (buttonID == ((int)ButtonID.Close))
            {
                // Close hides the panels and ends the session without touching the item.
                panelDP.transform.localScale = new Vector3(0, 0, 0);
                panelNP.transform.localScale = new Vector3(0, 0, 0);

                bOK = true;
                bCanKeyIn = false;
            }

            // An empty value is displayed as a grey 0, anything else in green.
            if (curValue.Length == 0)
            {
                txtValue.text = "0";
                txtValue.color = UnityEngine.Color.grey;
            }
            else
            {
                txtValue.text = curValue;
                txtValue.color = Color.green;
            }

            // you can't input more negative value.
            if (curValue.Length == 1 && curValue[0] == '0' && AIB_bInteger)
            {
                btNN.interactable = false;
                btNP.interactable = false;
            }
            else if (AIB_bNegative == true)
            {
                // With negatives allowed, the sign buttons come back once the value is not a lone
                // integer 0; with negatives disallowed, nothing here enables them.
                btNN.interactable = true;
                btNP.interactable = true;
            }

            // Enter needs at least one digit, so empty and sign-only values keep it disabled.
            if (curValue == null || curValue.Length == 0)
            {
                btEnter.interactable = false;
            }
            else if (curValue.Equals("+") || curValue.Equals("-"))
            {
                btEnter.interactable = false;
            }
            //a duration shorter than 0.024 can't be entered.
            else if (null != txtVarName.text && txtVarName.text.Equals("Duration"))
            {
                // The check is keyed on the label text in txtVarName. A value of 0.02 is refused
                // and 0.025 accepted, while text that fails to parse leaves Enter enabled.
                try
                {
                    if (Convert.ToSingle(curValue) < 0.024f)
                    {
                        btEnter.interactable = false;
                    }
                    else
                    {
                        btEnter.interactable = true;
                    }
                }
                catch
                {
                    btEnter.interactable = true;
                }
            }
            else
            {
                btEnter.interactable = true;
            }

            // Each button is enabled only if CanInput accepts its character after the current
            // text, which is also what OnGUI checks before passing a typed digit.
            btNDot.interactable = CanInput('.');

            btN0.interactable = CanInput('0');
            btN1.interactable = CanInput('1');
            btN2.interactable = CanInput('2');
            btN3.interactable = CanInput('3');
            btN4.interactable = CanInput('4');
            btN5.interactable = CanInput('5');
            btN6.interactable = CanInput('6');
            btN7.interactable = CanInput('7');
            btN8.interactable = CanInput('8');
            btN9.interactable = CanInput('9');
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }
}

/*
 * Edits, stores and runs an ordered list of rule nodes for a robot. Each AI_Node holds eight
 * inclusive sensor ranges and four actuator values. DRANEBEX_AI shows the nodes as buttons in
 * GUI_Nodes and reuses removed nodes from UnUsed_Nodes. Insert, delete, move, copy and paste all
 * act on the selection in CurNode. Nodes are saved to PlayerPrefs as comma-separated records, each
 * ending in ';'. For play, LoadAI_Game or TestAI_Game fill Game_Nodes, and each ExeAI call picks
 * the first node whose ranges match the readings and holds its actuators for a duration counted in
 * steps of 25.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Sensor
{
    /// <summary>
    /// Inclusive bounds that CheckNode compares one sensor reading against.
    /// </summary>
    public int Min;
    public int Max;

    public Sensor(int min, int max)
    {
        Min = min;
        Max = max;
    }
}
public class AI_Node
{
    /// <summary>
    /// These counts fix both array sizes and the field count of a serialized record: 1 name + 8 * 2
    /// bounds + 4 actuators = 21 fields.
    /// </summary>
    static int SensorNum = 8;
    static int ActuatorNum = 4;
    /// <summary>
    /// Position of the node in GUI_Nodes, rewritten by UpdateIndexs; Insert, Delete and the move
    /// methods read it.
    /// </summary>
    public int index;
    public Button NodeButton;
    Text NodeText;
    public string Name;

    /// <summary>
    /// The Sensor objects are created once in Init and then changed in place by ParserAIString and
    /// CopyData, so these slots must be filled before either runs.
    /// </summary>
    public Sensor[] Sensors = new Sensor[SensorNum];
    public int[] Actuators = new int[ActuatorNum];

    public AI_Node()
    {
        Init();
    }
    /// <summary>
    /// Resets ranges and actuators to defaults, also when a node is recycled, but leaves Name,
    /// NodeButton and index alone. Actuators[0] is the hold duration in ExeAI, and 25 rounds to a
    /// single step with no hold.
    /// </summary>
    public void Init()
    {
        Sensors[0] = new Sensor(0, 255);
        Sensors[1] = new Sensor(0, 1000000);
        Sensors[2] = new Sensor(0, 1);
        Sensors[3] = new Sensor(0, 1);
        Sensors[4] = new Sensor(0, 1);
        Sensors[5] = new Sensor(0, 1);
        Sensors[6] = new Sensor(0, 1);
        Sensors[7] = new Sensor(0, 1);
        Actuators[0] = 25;
        Actuators[1] = 0;
        Actuators[2] = 0;
        Actuators[3] = 0;
    }

    /// <summary>
    /// The label is looked up once from the button's child named "Text" and cached; a node without
    /// a button only keeps the name.
    /// </summary>
    public void SetName(string name)
    {
        Name = name;
        if (NodeButton == null)
            return;
        if (NodeText == null)
            NodeText = NodeButton.transform.Find("Text").GetComponent<Text>();
        if (NodeText == null)
            return;
        NodeText.text = Name;
    }
    /// <summary>
    /// Expects one record without its ';', e.g. "Name,min0,max0,…,min7,max7,a0,a1,a2,a3". A field
    /// count other than 21 leaves the node unchanged. Empty entries are dropped, so an empty name
    /// shifts the count and fails. A non-numeric field throws, the exception is logged, and any
    /// fields already assigned stay set.
    /// </summary>
    public void ParserAIString(string str)
    {
        try
        {
            string[] arr1 = { "," };
            string[] arrStr;
            arrStr = str.Split(arr1, System.StringSplitOptions.RemoveEmptyEntries);
            if (arrStr.Length != SensorNum * 2 + ActuatorNum + 1)
                return;
            Name = arrStr[0];
            int index = 1;
            for (int i = 0; i < SensorNum; i++)
            {
                Sensors[i].Min = System.Convert.ToInt32(arrStr[index]);
                Sensors[i].Max = System.Convert.ToInt32(arrStr[index + 1]);
                index += 2;
            }

            for (int i = 0; i < ActuatorNum; i++)
            {
                Actuators[i] = System.Convert.ToInt32(arrStr[index]);
                index++;
            }
            SetName(Name);
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }

    /// <summary>
    /// Produces the format ParserAIString reads, with ';' after the last actuator so records can be
    /// concatenated. A Name containing ',' or ';' will not parse back.
    /// </summary>
    public string ToAIString()
    {
        string strAI = "";

        strAI += Name + ",";

        for (int i = 0; i < SensorNum; i++)
        {
            strAI += Sensors[i].Min.ToString() + "," + Sensors[i].Max.ToString() + ",";
        }

        for (int i = 0; i < ActuatorNum; i++)
        {
            if (i == ActuatorNum - 1)
                strAI += Actuators[i].ToString() + ";";
            else
                strAI += Actuators[i].ToString() + ",";
        }

        return strAI;
    }

    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Copies values into this node's existing arrays and keeps its own button and index. It does
    /// not refresh the label, because SetName is not called.
    /// </summary>
    public void CopyData(AI_Node node)
    {
        if (node == null)
            return;
        Name = node.Name;
        for (int i = 0; i < Sensors.Length; i++)
        {
            this.Sensors[i].Min = node.Sensors[i].Min;
            this.Sensors[i].Max = node.Sensors[i].Max;
        }
        for (int i = 0; i < Actuators.Length; i++)
        {
            this.Actuators[i] = node.Actuators[i];
        }
    }

    /// <summary>
    /// Matches only if every reading lies inside its node's range, e.g. a reading of 300 against
    /// 0..255 fails. The node's actuators are written into the caller's array only on a match, so a
    /// failed check leaves that array as it was.
    /// </summary>
    public bool CheckNode(int[] sensors, int[] actuators)
    {
        if (sensors == null || sensors.Length != Sensors.Length)
            return false;

        if (actuators == null || Actuators.Length != actuators.Length)
            return false;

        for (int i = 0; i < Sensors.Length; i++)
        {
            if (sensors[i] < Sensors[i].Min || sensors[i] > Sensors[i].Max)
                return false;
        }

        for (int i = 0; i < Actuators.Length; i++)
        {
            actuators[i] = Actuators[i];
        }

        return true;
    }

}

public class DRANEBEX_AI : MonoBehaviour
{
    public AIPanal PanalAI;
    GameObject SL_Content;
    Button Bt_SL_ST1;
    Button Bt_SL_Root;
    Text Text_SL_Root;
    /// <summary>
    /// GUI_Nodes is the display order. UnUsed_Nodes is a pool of nodes whose buttons are hidden,
    /// reused by NewNode before any new button is cloned.
    /// </summary>
    List<AI_Node> GUI_Nodes = new List<AI_Node>();
    List<AI_Node> UnUsed_Nodes = new List<AI_Node>();

    /// <summary>
    /// A null CurNode means the root entry is selected. CopyNode may point at a live node until
    /// that node is recycled; it is then replaced by a detached copy.
    /// </summary>
    AI_Node CurNode;
    AI_Node CopyNode;

    void Start()
    {

    }
    /// <summary>
    /// Looks up the UI by object name. The first statement button becomes the clone template for
    /// CreateButton and the button of the first pooled node, and starts hidden. A click on the root
    /// button passes null, which selects the root.
    /// </summary>
    void Awake()
    {
        {
            GameObject GO_Bt_SL_ST1 = GameObject.Find("Bt_SL_FirstStMt");
            if (GO_Bt_SL_ST1 != null)
            {
                Bt_SL_ST1 = GO_Bt_SL_ST1.GetComponent<Button>();
            }
            GameObject GO_Bt_SL_Root = GameObject.Find("Bt_SL_Root");
            if (GO_Bt_SL_Root != null)
            {
                Bt_SL_Root = GO_Bt_SL_Root.GetComponent<Button>();
            }
        }
        {
            GameObject GO_Content = GameObject.Find("SL_Content");
            if (GO_Content != null)
            {
                SL_Content = GO_Content;
            }
        }
        {
            GameObject GO_TEXT_Root = GameObject.Find("Text_SL_Root");
            if (GO_TEXT_Root != null)
            {
                Text_SL_Root = GO_TEXT_Root.GetComponent<Text>();
            }
        }

        {
            AI_Node node = new AI_Node();
            node.NodeButton = Bt_SL_ST1;
            GUI_Nodes.Clear();
            Bt_SL_ST1.gameObject.SetActive(false);
            Bt_SL_ST1.onClick.AddListener(delegate ()
            {
                OnStatementClick(Bt_SL_ST1);
            });
            Bt_SL_Root.onClick.AddListener(delegate ()
            {
                OnStatementClick(null);
            });

            UnUsed_Nodes.Add(node);
        }
        CurNode = null;

        // Starts with the root highlighted, matching the null CurNode.
        ChangeButtonColor(Bt_SL_Root,
            new Color(0.5411765f, 0.023529412f, 0.3764706f, 1f),
            new Color(0.65882355f, 0.023529412f, 0.3764706f, 1f),
            new Color(0.5411765f, 0.023529412f, 0.3764706f, 1f),
            new Color(0.5411765f, 0.023529412f, 0.3764706f, 1f),
            new Color(0.4627451f, 0.023529412f, 0.3137255f, 1f));
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// ColorBlock is a struct, so it is changed on a copy and assigned back to the button.
    /// </summary>
    void ChangeButtonColor(Button bt, Color normal, Color highlighted, Color selected, Color pressed, Color disabled)
    {
        ColorBlock col = bt.colors;
        col.normalColor = normal;
        col.pressedColor = pressed;
        col.selectedColor = selected;
        col.highlightedColor = highlighted;
        col.disabledColor = disabled;
        bt.colors = col;
    }

    void RootButton_HighlightColor()
    {
        ChangeButtonColor(Bt_SL_Root,
            new Color(0.5411765f, 0.023529412f, 0.3764706f, 1f),
            new Color(0.65882355f, 0.023529412f, 0.3764706f, 1f),
            new Color(0.5411765f, 0.023529412f, 0.3764706f, 1f),
            new Color(0.5411765f, 0.023529412f, 0.3764706f, 1f),
            new Color(0.4627451f, 0.023529412f, 0.3137255f, 1f));
    }

    void RootButton_NormalColor()
    {
        ChangeButtonColor(Bt_SL_Root,
            new Color(0.3764706f, 0.023529412f, 0.3137255f, 1f),
            new Color(0.65882355f, 0.023529412f, 0.3137255f, 1f),
            new Color(0.3764706f, 0.023529412f, 0.3137255f, 1f),
            new Color(0.3764706f, 0.023529412f, 0.3137255f, 1f),
            new Color(0.34509805f, 0.023529412f, 0.23529412f, 1f));
    }

    void NodeButton_HighlightColor(AI_Node node)
    {
        ChangeButtonColor(node.NodeButton,
            new Color(0.5411765f, 0.14117648f, 0.0627451f, 1f),
            new Color(0.65882355f, 0.18039216f, 0.0627451f, 1f),
            new Color(0.5411765f, 0.14117648f, 0.0627451f, 1f),
            new Color(0.5411765f, 0.14117648f, 0.0627451f, 1f),
            new Color(0.3372549f, 0.11764706f, 0.023529412f, 1f));
    }
    void NodeButton_NormalColor(AI_Node node)
    {
        ChangeButtonColor(node.NodeButton,
            new Color(0.3764706f, 0.14117648f, 0.023529412f, 1f),
            new Color(0.65882355f, 0.18039216f, 0.0627451f, 1f),
            new Color(0.3764706f, 0.14117648f, 0.023529412f, 1f),
            new Color(0.3764706f, 0.14117648f, 0.023529412f, 1f),
            new Color(0.3372549f, 0.11764706f, 0.023529412f, 1f));
    }

    /// <summary>
    /// Resets every button to its normal colours first, so only the new selection stays
    /// highlighted.
    /// </summary>
    void SetCurNode(AI_Node node)
    {
        CurNode = node;
        RootButton_NormalColor();

        foreach (AI_Node nd in GUI_Nodes)
            NodeButton_NormalColor(nd);

        if (node == null)
        {
            RootButton_HighlightColor();
        }
        else
        {
            NodeButton_HighlightColor(node);
        }
        PanalAI.UpdateButtons(false);
    }

    /// <summary>
    /// Renumbers nodes from index onward and sets node i at sibling position i + 1 under the
    /// content. It then shows every used button and hides every pooled one. Example: inserting at 2
    /// in a list of five renumbers positions 2 to 5.
    /// </summary>
    void UpdateIndexs(int index)
    {
        for (int i = index; i < GUI_Nodes.Count; i++)
        {
            if (GUI_Nodes[i] != null && GUI_Nodes[i].NodeButton != null)
                GUI_Nodes[i].NodeButton.transform.SetSiblingIndex(i + 1);
            GUI_Nodes[i].index = i;
        }

        foreach (AI_Node nd in GUI_Nodes)
        {
            nd.NodeButton.gameObject.SetActive(true);
        }
        foreach (AI_Node nd in UnUsed_Nodes)
        {
            nd.NodeButton.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Clones the template under SL_Content. The listener captures newBt so that a click can find
    /// the owning node through GetNode.
    /// </summary>
    Button CreateButton()
    {
        if (Bt_SL_ST1 == null || SL_Content == null)
            return null;

        var newBt = GameObject.Instantiate<Button>(Bt_SL_ST1, SL_Content.transform);
        newBt.onClick.AddListener(delegate ()
        {
            OnStatementClick(newBt);
        });

        return newBt;
    }


    /// <summary>
    /// Takes the oldest pooled node, with its button, before creating a new node with a cloned
    /// button.
    /// </summary>
    AI_Node NewNode(string Name)
    {
        AI_Node node;
        if (UnUsed_Nodes.Count > 0)
        {
            node = UnUsed_Nodes[0];
            UnUsed_Nodes.RemoveAt(0);
        }
        else
        {
            node = new AI_Node();
            node.NodeButton = CreateButton();
            ChangeButtonColor(node.NodeButton,
                new Color(0.5411765f, 0.1254902f, 0.3764706f, 1f),
                new Color(0.65882355f, 0.1254902f, 0.3764706f, 1f),
                new Color(0.5411765f, 0.1254902f, 0.3764706f, 1f),
                new Color(0.5411765f, 0.1254902f, 0.3764706f, 1f),
                new Color(0.5411765f, 0.1254902f, 0.3764706f, 1f));
            Text text = node.NodeButton.transform.Find("Text").GetComponent<Text>();
        }
        node.SetName(Name);
        return node;
    }

    /// <summary>
    /// Clamps the position to 0..Count, so with 3 nodes index 7 becomes 3 and appends; the inserted
    /// node becomes the selection.
    /// </summary>
    void InsertAt(int index, AI_Node node)
    {
        if (index < 0)
            index = 0;
        if (index > GUI_Nodes.Count)
            index = GUI_Nodes.Count;
        GUI_Nodes.Insert(index, node);
        UpdateIndexs(index);
        SetCurNode(GUI_Nodes[index]);
    }

    public AI_Node GetCurNode()
    {
        return CurNode;
    }

    public bool CanPaste()
    {
        if (CopyNode == null)
            return false;

        return true;
    }

    public bool CanMoveUp()
    {
        if (CurNode.index == 0)
            return false;
        return true;
    }

    public bool CanMoveDown()
    {
        if (CurNode.index < GUI_Nodes.Count - 1)
            return true;
        return false;
    }

    public void SetCurNodeName(string Name)
    {
        CurNode.Name = Name;
        CurNode.SetName(Name);
    }

    /// <summary>
    /// Adds after the selected node, or at the top when the root is selected.
    /// </summary>
    public void Insert(string Name)
    {
        if (CurNode == null)//insert at root
        {
            InsertAt(0, NewNode(Name));
        }
        else
        {
            InsertAt(CurNode.index + 1, NewNode(Name));
        }
    }
    /// <summary>
    /// If the node being deleted is the copy source, a detached copy is made before Init wipes its
    /// data, so Paste still works. Selection then moves to the node now at the same position, or
    /// the last node, or the root if the list is empty.
    /// </summary>
    public void Delete()
    {
        if (CurNode == null)
        {
            return;
        }
        if (CurNode.index < 0 || CurNode.index > GUI_Nodes.Count - 1)
            return;
        int index = CurNode.index;

        if (CopyNode == CurNode)
        {
            CopyNode = new AI_Node();
            CopyNode.CopyData(CurNode);
        }
        CurNode.Init();
        UnUsed_Nodes.Add(CurNode);

        GUI_Nodes.RemoveAt(index);


        if (GUI_Nodes.Count == 0)
        {
            UpdateIndexs(0);
            SetCurNode(null);
        }
        else
        {
            if (index > GUI_Nodes.Count - 1)
                index = GUI_Nodes.Count - 1;
            UpdateIndexs(index);
            SetCurNode(GUI_Nodes[index]);
        }
    }
    /// <summary>
    /// Renumbering from index - 1 covers both swapped nodes.
    /// </summary>
    public void MoveUp()
    {
        if (CurNode == null)
            return;

        int index = CurNode.index;
        if (index < 1 || index > GUI_Nodes.Count - 1)
            return;

        AI_Node node = GUI_Nodes[index];
        GUI_Nodes.RemoveAt(index);

        GUI_Nodes.Insert(index - 1, node);

        UpdateIndexs(index - 1);
        SetCurNode(GUI_Nodes[index - 1]);
    }
    /// <summary>
    /// Renumbering from index covers both swapped nodes.
    /// </summary>
    public void MoveDown()
    {
        if (CurNode == null)
            return;

        int index = CurNode.index;
        if (index < 0 || index > GUI_Nodes.Count - 2)
            return;

        AI_Node node = GUI_Nodes[index];
        GUI_Nodes.RemoveAt(index);

        GUI_Nodes.Insert(index + 1, node);

        UpdateIndexs(index);
        SetCurNode(GUI_Nodes[index + 1]);
    }
    /// <summary>
    /// Stores a reference, not a copy, so edits made to that node before pasting are carried into
    /// the paste.
    /// </summary>
    public void Copy()
    {
        CopyNode = CurNode;
    }
    /// <summary>
    /// Insert creates and selects the new node after the current one, so CurNode is that new node
    /// when CopyData runs.
    /// </summary>
    public void Paste()
    {
        if (CopyNode == null)
            return;
        Insert(CopyNode.Name);
        CurNode.CopyData(CopyNode);
    }

    /// <summary>
    /// A null or unmatched button returns null, which SetCurNode treats as the root.
    /// </summary>
    AI_Node GetNode(Button bt)
    {
        if (bt == null)
            return null;

        foreach (AI_Node nd in GUI_Nodes)
        {
            if (bt == nd.NodeButton)
                return nd;
        }

        return null;
    }
    /// <summary>
    /// Panel data is written back into the old selection before the switch, then the panel is
    /// loaded from the new one.
    /// </summary>
    public void OnStatementClick(Button bt)
    {
        PanalAI.UpdateSTData_FromGUI();
        AI_Node node = GetNode(bt);
        SetCurNode(node);
        PanalAI.UpdateSTData_ToGUI();
        PanalAI.UpdateButtons(false);
    }

    /// <summary>
    /// Returns every shown node to the pool with defaults and selects the root.
    /// </summary>
    public void NewAI_GUI()
    {
        foreach (AI_Node nd in GUI_Nodes)
        {
            if (CopyNode == nd)
            {
                CopyNode = new AI_Node();
                CopyNode.CopyData(nd);
            }
            nd.Init();
        }
        UnUsed_Nodes.AddRange(GUI_Nodes);
        GUI_Nodes.Clear();
        SetCurNode(null);
        UpdateIndexs(0);
    }
    public string ToAIString(List<AI_Node> Nodes)
    {
        string strAI = "";
        for (int i = 0; i < Nodes.Count; i++)
        {
            strAI += Nodes[i].ToAIString();
        }

        return strAI;
    }
    /// <summary>
    /// The key is "BRASAREL_AI_" plus the id, e.g. id 3 gives "BRASAREL_AI_3".
    /// </summary>
    public void SaveAI_GUI(int id)
    {
        string strAI = ToAIString(GUI_Nodes);
        PlayerPrefs.SetString("BRASAREL_AI_" + id.ToString(), strAI);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Recycles the current nodes, then builds one node per ';'-separated record. A record that
    /// ParserAIString rejects is still added, with defaults and an empty name.
    /// </summary>
    public bool LoadAI_GUI(int id)
    {
        string strAI = PlayerPrefs.GetString("BRASAREL_AI_" + id.ToString(), "");
        if (strAI == null)
            return false;

        foreach (AI_Node nd in GUI_Nodes)
        {
            if (CopyNode == nd)
            {
                CopyNode = new AI_Node();
                CopyNode.CopyData(nd);
            }
            nd.Init();
        }
        UnUsed_Nodes.AddRange(GUI_Nodes);
        GUI_Nodes.Clear();

        {
            string[] arr1 = { ";" };
            string[] arrStr;
            arrStr = strAI.Split(arr1, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < arrStr.Length; i++)
            {
                AI_Node node = NewNode("");
                node.ParserAIString(arrStr[i]);
                if (node != null)
                    GUI_Nodes.Add(node);
            }
        }
        UpdateIndexs(0);
        SetCurNode(null);

        return true;
    }

    public void SetAITitle(int ai_id, string ai_name)
    {
        if (Text_SL_Root == null)
            return;
        Text_SL_Root.text = "AI-" + ai_id.ToString() + " : " + ai_name;
    }
    public void SetIntractable(bool val)
    {
        if (Bt_SL_Root == null)
            return;
        Bt_SL_Root.interactable = val;
        foreach (AI_Node nd in GUI_Nodes)
        {
            if (nd.NodeButton != null)
                nd.NodeButton.interactable = val;
        }
    }

    /// <summary>
    /// Run state for ExeAI: the last matched name, the actuators being held, and a step counter
    /// against the hold duration.
    /// </summary>
    string curState = "";
    List<AI_Node> Game_Nodes = new List<AI_Node>();
    int[] lastActuators = new int[4];
    int curActMS = 0;
    int curActDurMS = 0;
    public string GameTeamName = "CoSpace Robot";
    /// <summary>
    /// Builds button-less nodes straight from the saved string and resets the run state.
    /// </summary>
    public bool LoadAI_Game(int id)
    {
        curActMS = 0;
        curActDurMS = 0;


        curState = "";
        string strAI = PlayerPrefs.GetString("BRASAREL_AI_" + id.ToString(), "");
        if (strAI == null)
            return false;
        Game_Nodes.Clear();
        {
            string[] arr1 = { ";" };
            string[] arrStr;
            arrStr = strAI.Split(arr1, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < arrStr.Length; i++)
            {
                AI_Node node = new AI_Node();
                node.ParserAIString(arrStr[i]);
                if (node != null)
                    Game_Nodes.Add(node);
            }
        }
        return true;
    }
    /// <summary>
    /// Pulls pending panel edits first, then snapshots the editor's nodes into independent copies,
    /// so later edits do not change the run.
    /// </summary>
    public bool TestAI_Game()
    {
        curState = "";
        curActMS = 0;
        curActDurMS = 0;
        PanalAI.UpdateSTData_FromGUI();
        Game_Nodes.Clear();
        for (int i = 0; i < GUI_Nodes.Count; i++)
        {
            AI_Node node = new AI_Node();
            node.CopyData(GUI_Nodes[i]);
            Game_Nodes.Add(node);
        }
        return true;
    }

    /// <summary>
    /// While the counter is below the duration, repeats the held actuators without checking nodes.
    /// Otherwise the first matching node in list order wins. With no match, the held actuators are
    /// repeated and "NULL" is returned.
    /// </summary>
    public string ExeAI(int[] sensors, int[] actuators)
    {
        if (curActMS < curActDurMS)
        {
            for (int i = 0; i < 4; i++)
            {
                actuators[i] = lastActuators[i];
            }
            curActMS += 25;
            return curState;
        }
        for (int i = 0; i < Game_Nodes.Count; i++)
        {
            if (Game_Nodes[i].CheckNode(sensors, actuators))
            {
                int dur = actuators[0];
                // Actuator 0 is clamped to 0..100000 and rounded down to a multiple of 25.
                // Example: 130 gives 125, and the counter starts at 25, so the next four calls
                // repeat the actuators (25, 50, 75 and 100 are all below 125) before nodes are
                // checked again.
                if (dur < 0) dur = 0;
                if (dur > 100000) dur = 100000;
                dur = (dur / 25) * 25;
                curActMS = 25;
                curActDurMS = dur;
                for (int j = 0; j < 4; j++)
                {
                    lastActuators[j] = actuators[j];
                }
                curState = Game_Nodes[i].Name;

                return Game_Nodes[i].Name;
            }
        }
        for (int i = 0; i < 4; i++)
        {
            actuators[i] = lastActuators[i];
        }
        curActMS += 25;
        return "NULL";
    }
}

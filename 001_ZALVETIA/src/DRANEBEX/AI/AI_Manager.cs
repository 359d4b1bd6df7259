/*
 * Holds the AI being edited and one loaded from a file, keeps the editor's statement tree and the
 * seven per-game statement lists in step, and turns the model into C or Python source. _SourceType
 * is shared static state: every generator and checker reads it through Py, so it must be set
 * before calling them. GetAISource emits the globals, one State_i function per state, an Act_n
 * function per statement and a Game function per non-empty game. It then emits AILoop, which
 * dispatches on CurGame. CheckStatement and BuildAI write that source to disk and run gcc or
 * python3 on it, reporting compiler messages through err.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CS.Base.Doc;

namespace DRANEBEX.AI
{
    /// <summary>
    /// The language the AI source is generated in.
    /// </summary>
    public enum AI_SourceCodeType
    {
        /// <summary>
        /// Checked and built with gcc; the generated code uses braces, semicolons and else-if
        /// chains.
        /// </summary>
        ASCT_C,
        /// <summary>
        /// Generated functions declare every name global so that they can assign the module-level
        /// variables, and chains use elif.
        /// </summary>
        ASCT_PYTHON,
    }

    /// <summary>
    /// Holds the AI being edited (AI) and one being loaded (AI_T), maps the editor's statement tree
    /// to the node lists, and turns the model into C or Python source: a statement's condition is
    /// its sensor ranges joined by AndOr (plus its advanced condition), its action sets the
    /// actuators, runs the advanced action and holds for Duration ticks. Sub-statements are tried
    /// while their parent's condition holds; Super statements go first and cannot be interrupted;
    /// a Non-Interrupt statement repeats until its exit state holds.
    /// </summary>
    public static class AI_Manager
    {
        /// <summary>
        /// AI.Nodes is not a copy but points at one of Nodes0..Nodes6, so editing through Nodes
        /// changes that game's list.
        /// </summary>
        public static SM_AI AI = new SM_AI();
        /// <summary>
        /// Stays null when LoadAI_T fails, because any load exception resets it.
        /// </summary>
        public static SM_AI AI_T;
        public static List<ParameterDesp> Sensors = new List<ParameterDesp>();
        public static List<ParameterDesp> Actions = new List<ParameterDesp>();

        /// <summary>
        /// The time sensor is stored x100 in a condition.
        /// </summary>
        public const string TimePin = "Time";

        /// <summary>
        /// GetAISource(type) swaps this temporarily and then restores it.
        /// </summary>
        static AI_SourceCodeType _SourceType = AI_SourceCodeType.ASCT_C;

        public static AI_SourceCodeType SourceCodeType
        {
            get { return _SourceType; }
        }

        public static void Set_AI_SourceCodeType(AI_SourceCodeType type)
        {
            _SourceType = type;
        }

        /// <summary>
        /// Picks the source generation for the program language; Python stays chosen once a
        /// platform has set it.
        /// </summary>
        public static void LoadAISource(int iTemplate, int iProgLan, bool bReload)
        {
            // Any other language leaves the current type unchanged, so only Set_AI_SourceCodeType
            // switches back to C.
            if (iProgLan == (int)CBase.ProgramLan.Python)
            {
                _SourceType = AI_SourceCodeType.ASCT_PYTHON;
            }
        }

        /// <summary>
        /// Empties the statements, states and AI functions of the current AI; its project, team
        /// and interface settings stay.
        /// </summary>
        public static void NewAI()
        {
            AI.States.Clear();
            // The lists are cleared in place, so AI.Nodes and any tree references keep pointing at
            // the same list objects.
            foreach (List<SM_Node> list in GameLists(AI))
            {
                list.Clear();
            }
            // After a reset, game 0 is the selected game.
            AI.Nodes = AI.Nodes0;
            AI.funcGameStart = "";
            AI.funcLoopStart = "";
            AI.AdvFunction = "";
        }

        /// <summary>
        /// The array index is the game id: GameLists(ai)[g] becomes Game{g}() and "case g" in the
        /// generated AILoop.
        /// </summary>
        static List<SM_Node>[] GameLists(SM_AI ai)
        {
            return new List<SM_Node>[] { ai.Nodes0, ai.Nodes1, ai.Nodes2, ai.Nodes3, ai.Nodes4, ai.Nodes5, ai.Nodes6 };
        }

        /// <summary>
        /// Makes the statements of game (world or task) id the current ones (AI.Nodes).
        /// </summary>
        public static void SelectGame(int id)
        {
            List<SM_Node>[] lists = GameLists(AI);
            // Out-of-range ids are clamped rather than rejected: id 9 selects Nodes6 and id -2
            // selects Nodes0.
            AI.Nodes = lists[Math.Max(0, Math.Min(id, lists.Length - 1))];
        }

        /// <summary>
        /// Adds the current statements (AI.Nodes) under root, each TreeNode tagged with its SM_Node.
        /// </summary>
        public static void CreateTree(TreeNode root)
        {
            // Falls back to game 0 when no game list is selected.
            if (AI.Nodes == null)
            {
                AI.Nodes = AI.Nodes0;
            }
            AddTreeNodes(root, AI.Nodes);
        }

        /// <summary>
        /// Recursive and depth-first, so the tree mirrors the SubNodes nesting.
        /// </summary>
        static void AddTreeNodes(TreeNode parent, List<SM_Node> nodes)
        {
            foreach (SM_Node node in nodes)
            {
                TreeNode tn = new TreeNode(node.Name);
                // SaveTree reads Name back, not Text, so a rename in the tree must update Name to
                // persist.
                tn.Name = node.Name;
                tn.Tag = node;
                parent.Nodes.Add(tn);
                // Missing child lists are created here, so later code such as CloneTreeNode can
                // call SubNodes.Clear without a null check.
                if (node.SubNodes == null)
                {
                    node.SubNodes = new List<SM_Node>();
                }
                AddTreeNodes(tn, node.SubNodes);
            }
        }

        /// <summary>
        /// Writes the tree under root back into the current statements (AI.Nodes), in tree order.
        /// </summary>
        public static void SaveTree(TreeNode root)
        {
            if (AI.Nodes == null)
            {
                AI.Nodes = AI.Nodes0;
            }
            // Clears the list in place instead of replacing it, so AI.Nodes still refers to the
            // game list stored in AI.
            AI.Nodes.Clear();
            AI.Nodes.AddRange(GetTreeNodes(root));
        }

        static List<SM_Node> GetTreeNodes(TreeNode parent)
        {
            List<SM_Node> list = new List<SM_Node>();
            foreach (TreeNode tn in parent.Nodes)
            {
                SM_Node node = tn.Tag as SM_Node;
                // A tree node without an SM_Node tag is skipped together with its whole branch.
                if (node == null)
                {
                    continue;
                }
                node.Name = tn.Name;
                // Nesting and order come from the tree, replacing whatever sub-statements the
                // statement held before.
                node.SubNodes = GetTreeNodes(tn);
                list.Add(node);
            }
            return list;
        }

        /// <summary>
        /// A deep copy of a statement with its sub-statements.
        /// </summary>
        /// <summary>
        /// A copy of a tree branch whose statements are copies too (for copy and paste).
        /// </summary>
        public static TreeNode CloneTreeNode(TreeNode node)
        {
            TreeNode copy = new TreeNode(node.Text);
            copy.Name = node.Name;
            // CloneNode copies the SubNodes as well, so they are cleared and rebuilt from the
            // cloned child tree nodes; this keeps the statements and the tree in step. Tag must be
            // an SM_Node.
            copy.Tag = CloneNode((SM_Node)node.Tag);
            ((SM_Node)copy.Tag).SubNodes.Clear();
            foreach (TreeNode child in node.Nodes)
            {
                copy.Nodes.Add(CloneTreeNode(child));
            }
            return copy;
        }

        /// <summary>
        /// Levels of a branch, counting the node itself.
        /// </summary>
        public static int TreeDepth(TreeNode node)
        {
            // Example: a leaf returns 1, and a node whose child has one child returns 3.
            int depth = 0;
            foreach (TreeNode child in node.Nodes)
            {
                depth = Math.Max(depth, TreeDepth(child));
            }
            return depth + 1;
        }

        /// <summary>
        /// A round trip through XmlSerializer: only what the serializer writes and reads is copied,
        /// and the result shares no objects with the input.
        /// </summary>
        public static SM_Node CloneNode(SM_Node node)
        {
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(SM_Node));
            using (MemoryStream ms = new MemoryStream())
            {
                xs.Serialize(ms, node);
                ms.Position = 0;
                return (SM_Node)xs.Deserialize(ms);
            }
        }

        /// <summary>
        /// Saves the AI as XML (the project file, .smp).
        /// </summary>
        public static bool SaveAI(string path)
        {
            return BRASAREL.Archive.Save_XMLObj(AI, typeof(SM_AI), path);
        }

        /// <summary>
        /// Loads a project file into AI_T; false when it cannot be read.
        /// </summary>
        public static bool LoadAI_T(string path)
        {
            // Any exception during loading is treated as an unreadable file.
            try
            {
                AI_T = (SM_AI)BRASAREL.Archive.Load_XMLObj(path, typeof(SM_AI));
            }
            catch (Exception)
            {
                AI_T = null;
            }
            if (AI_T == null)
            {
                return false;
            }
            // The loaded AI starts with game 0 selected.
            AI_T.Nodes = AI_T.Nodes0;
            return true;
        }

        #region Source generation
        /// <summary>
        /// The sensor pins in condition-slot order: named input InOut pins, then named input pins.
        /// </summary>
        static List<ParameterDesp> SensorPins(SM_AI ai)
        {
            // The slot order matters, because Condition pairs state.sensors[i] with list[i].
            // Unnamed pins and Output pins take no slot, so later sensors shift down.
            List<ParameterDesp> list = new List<ParameterDesp>();
            foreach (ParameterDesp p in ai.MB_Interface.InOutPins)
            {
                if (p.Name != null && p.Name.Length > 0 && p.bInOut != InOut.Output) list.Add(p);
            }
            foreach (ParameterDesp p in ai.MB_Interface.InputPins)
            {
                if (p.Name != null && p.Name.Length > 0 && p.bInOut != InOut.Output) list.Add(p);
            }
            return list;
        }

        /// <summary>
        /// The actuator pins by action slot: InOut pins, then output pins (unnamed ones stay null).
        /// </summary>
        static List<ParameterDesp> ActuatorPins(SM_AI ai)
        {
            // Unlike SensorPins, unnamed pins keep their slot as null so that indices line up with
            // Action.actuators; Act skips the null slots.
            List<ParameterDesp> list = new List<ParameterDesp>();
            foreach (ParameterDesp p in ai.MB_Interface.InOutPins) list.Add(p.Name != null && p.Name.Length > 0 ? p : null);
            foreach (ParameterDesp p in ai.MB_Interface.OutputPins) list.Add(p.Name != null && p.Name.Length > 0 ? p : null);
            return list;
        }

        /// <summary>
        /// The names declared as globals: pins, then variables, then the five bookkeeping names
        /// used by the generated code. A duplicate keeps its first position.
        /// </summary>
        static List<string> AllNames(SM_AI ai)
        {
            List<string> names = new List<string>();
            foreach (ParameterDesp p in ai.MB_Interface.InOutPins) if (p.Name != null && p.Name.Length > 0 && !names.Contains(p.Name)) names.Add(p.Name);
            foreach (ParameterDesp p in ai.MB_Interface.InputPins) if (p.Name != null && p.Name.Length > 0 && !names.Contains(p.Name)) names.Add(p.Name);
            foreach (ParameterDesp p in ai.MB_Interface.OutputPins) if (p.Name != null && p.Name.Length > 0 && !names.Contains(p.Name)) names.Add(p.Name);
            foreach (VariableDesp v in ai.GVariables) if (v.Name != null && v.Name.Length > 0 && !names.Contains(v.Name)) names.Add(v.Name);
            foreach (string s in new string[] { "Duration", "SuperDuration", "CurAction", "CurGame", "KeyAction" }) if (!names.Contains(s)) names.Add(s);
            return names;
        }

        static bool Py { get { return _SourceType == AI_SourceCodeType.ASCT_PYTHON; } }

        /// <summary>
        /// A null AndOr means AND; only "||" or "or" gives OR. Example: "or" in C mode yields " ||
        /// ".
        /// </summary>
        static string Join(string andOr)
        {
            string s = (andOr ?? "&&").Trim();
            bool or = s == "||" || s == "or";
            if (Py) return or ? " or " : " and ";
            return or ? " || " : " && ";
        }

        /// <summary>
        /// The condition of a state: its limited sensor ranges and its advanced text joined by
        /// AndOr; "1"/"True" when nothing limits it.
        /// </summary>
        static string Condition(SM_AI ai, SM_State state)
        {
            List<string> terms = new List<string>();
            List<ParameterDesp> pins = SensorPins(ai);
            string and = Py ? " and " : " && ";
            // Only as many slots as both lists have are read; extra sensors or pins are ignored.
            for (int i = 0; i < pins.Count && i < state.sensors.Count; i++)
            {
                SM_Sensor s = state.sensors[i];
                // A range covering 0..FullMax limits nothing, so it adds no term.
                if (s.ValMin <= 0 && s.ValMax >= SM_Sensor.FullMax) continue;
                string min = s.ValMin.ToString(), max = s.ValMax.ToString();
                // Time is stored x100, so ValMin 150 and ValMax 300 give "(Time >= 1.5 && Time <=
                // 3)". The invariant culture keeps "." as the decimal point.
                if (pins[i].Name == TimePin)
                {
                    min = (s.ValMin / 100f).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    max = (s.ValMax / 100f).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                // Min and max inside a term are always joined by AND; AndOr applies only between
                // terms.
                terms.Add("(" + pins[i].Name + " >= " + min + and + pins[i].Name + " <= " + max + ")");
            }
            if (state.Adv_State != null && state.Adv_State.Trim().Length > 0)
            {
                terms.Add("(" + state.Adv_State.Trim() + ")");
            }
            if (terms.Count == 0) return Py ? "True" : "1";
            return string.Join(Join(state.AndOr), terms.ToArray());
        }

        /// <summary>
        /// Splits multi-line text, drops blank lines and indents each remaining line by four spaces
        /// per level. Null or empty text adds nothing, which is why Python bodies get a trailing
        /// "pass".
        /// </summary>
        static void Line(StringBuilder sb, int indent, string text)
        {
            foreach (string l in (text ?? "").Replace("\r", "").Split('\n'))
            {
                if (l.Trim().Length == 0) continue;
                sb.Append(' ', indent * 4).Append(l.TrimEnd()).Append('\n');
            }
        }

        /// <summary>
        /// Pre-order: a parent comes before its children. The position here plus the game's offset
        /// gives the statement's Act id.
        /// </summary>
        static void Numbering(List<SM_Node> nodes, List<SM_Node> all)
        {
            foreach (SM_Node n in nodes)
            {
                all.Add(n);
                if (n.SubNodes != null) Numbering(n.SubNodes, all);
            }
        }

        /// <summary>
        /// Returns the first state with a matching name, or -1 when none has it.
        /// </summary>
        static int StateIndex(SM_AI ai, string name)
        {
            for (int i = 0; i < ai.States.Count; i++) if (ai.States[i].Name == name) return i;
            return -1;
        }

        /// <summary>
        /// The AI source of the current AI in the current source type (C or Python).
        /// </summary>
        public static string GetAISource()
        {
            return GetAISource(AI);
        }

        /// <summary>
        /// The AI source of the current AI in the given source type; the current type stays.
        /// </summary>
        public static string GetAISource(AI_SourceCodeType type)
        {
            AI_SourceCodeType cur = _SourceType;
            _SourceType = type;
            string src = GetAISource(AI);
            _SourceType = cur;
            return src;
        }

        public static string GetAISource(SM_AI ai)
        {
            StringBuilder sb = new StringBuilder();
            List<string> names = AllNames(ai);
            // Python functions need this global statement to assign module-level variables.
            string glob = "global " + string.Join(", ", names.ToArray());
            string c = Py ? "# " : "// ";
            Line(sb, 0, c + "AI " + ai.ProjectName + " of team " + ai.TeamName + " (" + ai.AIVersion + ")");
            Header(sb, ai, names);
            // State_i uses the index in ai.States, which is the same index that StateIndex returns
            // for exit states.
            for (int i = 0; i < ai.States.Count; i++)
            {
                Line(sb, 0, c + "State " + ai.States[i].Name);
                if (Py) { Line(sb, 0, "def State_" + i + "():"); Line(sb, 1, "return " + Condition(ai, ai.States[i])); }
                else { Line(sb, 0, "int State_" + i + "(void)\n{\n    return " + Condition(ai, ai.States[i]) + ";\n}"); }
            }
            List<SM_Node>[] games = GameLists(ai);
            List<int> used = new List<int>();
            // Ids keep counting across games, so Act names are unique in the file. Example: game 0
            // with 3 statements uses Act_0..Act_2, and game 2 with 2 uses Act_3 and Act_4.
            int id = 0;
            for (int g = 0; g < games.Length; g++)
            {
                // An empty game gets no Game function and no dispatch entry.
                if (games[g].Count == 0) continue;
                used.Add(g);
                List<SM_Node> all = new List<SM_Node>();
                Numbering(games[g], all);
                // The Act functions are emitted before their Game function, so in C they are
                // defined before use.
                for (int k = 0; k < all.Count; k++) Act(sb, ai, all[k], id + k, glob);
                Game(sb, ai, g, games[g], all, id, glob);
                id += all.Count;
            }
            if (Py)
            {
                // The trailing pass keeps each function valid when the user text is empty.
                Line(sb, 0, "def GameStart():"); Line(sb, 1, glob); Line(sb, 1, ai.funcGameStart); Line(sb, 1, "pass");
                Line(sb, 0, "def AILoopStart():"); Line(sb, 1, glob); Line(sb, 1, ai.funcLoopStart); Line(sb, 1, "pass");
                Line(sb, 0, "def AILoop():"); Line(sb, 1, glob); Line(sb, 1, "AILoopStart()");
                foreach (int g in used) { Line(sb, 1, "if CurGame == " + g + ":"); Line(sb, 2, "Game" + g + "()"); }
            }
            else
            {
                Line(sb, 0, "void GameStart(void)\n{"); Line(sb, 1, ai.funcGameStart); Line(sb, 0, "}");
                Line(sb, 0, "void AILoopStart(void)\n{"); Line(sb, 1, ai.funcLoopStart); Line(sb, 0, "}");
                // A CurGame with no case falls through the switch, so only AILoopStart runs.
                Line(sb, 0, "void AILoop(void)\n{\n    AILoopStart();\n    switch (CurGame)\n    {");
                foreach (int g in used) Line(sb, 1, "case " + g + ": Game" + g + "(); break;");
                Line(sb, 0, "    }\n}");
            }
            return sb.ToString();
        }

        /// <summary>
        /// A name takes its initial value and array length from the GVariable of the same name,
        /// with the last match winning; otherwise it starts at 0. A C array "= {init}" sets only
        /// the first element to init, while Python "[init] * len" repeats it.
        /// </summary>
        static void Header(StringBuilder sb, SM_AI ai, List<string> names)
        {
            if (!Py)
            {
                Line(sb, 0, "#define true 1\n#define false 0");
            }
            foreach (string n in names)
            {
                string init = "0";
                int len = 0;
                foreach (VariableDesp v in ai.GVariables)
                {
                    if (v.Name == n) { init = v.InitialValue != null && v.InitialValue.Length > 0 ? v.InitialValue : "0"; len = v.ArraryLength; }
                }
                // Time is declared float in C because conditions compare it with decimal values.
                if (Py) Line(sb, 0, n + " = " + (len > 0 ? "[" + init + "] * " + len : init));
                else Line(sb, 0, (n == TimePin ? "float " : "int ") + n + (len > 0 ? "[" + len + "] = {" + init + "}" : " = " + init) + ";");
            }
        }

        static void Act(StringBuilder sb, SM_AI ai, SM_Node n, int id, string glob)
        {
            List<ParameterDesp> pins = ActuatorPins(ai);
            // The current tick counts as the first, so Duration 3 stores 2 and Game returns early
            // on the next two ticks. Max keeps durations of 0 or less at 0. A Super statement
            // holds through SuperDuration instead.
            string hold = (n.Action.type == ACTION_TYPE.Super ? "SuperDuration" : "Duration") + " = " + Math.Max(0, n.Action.Duration - 1);
            if (Py) { Line(sb, 0, "def Act_" + id + "():"); Line(sb, 1, glob); }
            else Line(sb, 0, "void Act_" + id + "(void)\n{");
            Line(sb, 1, (Py ? "# " : "// ") + n.Name);
            for (int i = 0; i < pins.Count && i < n.Action.actuators.Count; i++)
            {
                if (pins[i] == null) continue;
                int v = n.Action.actuators[i].val;
                // -1 on an InOut slot leaves that pin untouched; on an output slot, -1 is written
                // as a value.
                if (v == -1 && i < ai.MB_Interface.InOutPins.Count) continue; // -1 keeps the state
                Line(sb, 1, pins[i].Name + " = " + v + (Py ? "" : ";"));
            }
            Line(sb, 1, "KeyAction = " + (int)n.Action.KeyAction + (Py ? "" : ";"));
            Line(sb, 1, n.Action.Adv_Action);
            Line(sb, 1, hold + (Py ? "" : ";"));
            // CurAction records which statement ran, so the Non-Interrupt checks in Game can
            // repeat it.
            Line(sb, 1, "CurAction = " + id + (Py ? "" : ";"));
            if (!Py) Line(sb, 0, "}");
        }

        static void Game(StringBuilder sb, SM_AI ai, int g, List<SM_Node> top, List<SM_Node> all, int first, string glob)
        {
            string ret = Py ? "return" : "return;";
            if (Py) { Line(sb, 0, "def Game" + g + "():"); Line(sb, 1, glob); }
            else Line(sb, 0, "void Game" + g + "(void)\n{");
            // SuperDuration is checked before Duration, so a Super hold blocks everything. Each
            // tick of a hold decrements one counter and returns.
            Line(sb, 1, Py ? "if SuperDuration > 0:" : "if (SuperDuration > 0) { SuperDuration--; return; }");
            if (Py) { Line(sb, 2, "SuperDuration -= 1"); Line(sb, 2, ret); }
            Line(sb, 1, Py ? "if Duration > 0:" : "if (Duration > 0) { Duration--; return; }");
            if (Py) { Line(sb, 2, "Duration -= 1"); Line(sb, 2, ret); }
            for (int k = 0; k < all.Count; k++)
            {
                int st = StateIndex(ai, all[k].Action.ExitState);
                // Only Non-Interrupt statements whose exit state name resolves are checked. The
                // statement is repeated while it was the last one run and its exit state does not
                // hold.
                if (all[k].Action.type != ACTION_TYPE.NonInterupt || st < 0) continue;
                if (Py) { Line(sb, 1, "if CurAction == " + (first + k) + " and not State_" + st + "():"); Line(sb, 2, "Act_" + (first + k) + "()"); Line(sb, 2, ret); }
                else Line(sb, 1, "if (CurAction == " + (first + k) + " && !State_" + st + "()) { Act_" + (first + k) + "(); return; }");
            }
            // Only top-level Super statements go here. Each one gets its own if with a return, so
            // the first whose condition holds runs alone. A nested Super statement is handled as
            // an ordinary sub-statement.
            foreach (SM_Node n in top)
            {
                if (n.Action.type != ACTION_TYPE.Super) continue;
                If(sb, ai, 1, "if", n, all, first, true);
            }
            bool bFirst = true;
            // The other top-level statements form one if/else-if chain, so only the first that
            // matches acts.
            foreach (SM_Node n in top)
            {
                if (n.Action.type == ACTION_TYPE.Super) continue;
                If(sb, ai, 1, bFirst ? "if" : (Py ? "elif" : "else if"), n, all, first, false);
                bFirst = false;
            }
            if (Py) Line(sb, 1, "pass");
            else Line(sb, 0, "}");
        }

        static void If(StringBuilder sb, SM_AI ai, int indent, string key, SM_Node n, List<SM_Node> all, int first, bool bReturn)
        {
            // The id comes from the position in the game's numbered list, matching the Act_n
            // emitted earlier.
            int id = first + all.IndexOf(n);
            if (Py) Line(sb, indent, key + " " + Condition(ai, n.State) + ":");
            else { Line(sb, indent, key + " (" + Condition(ai, n.State) + ")"); Line(sb, indent, "{"); }
            int sub = indent + 1;
            List<SM_Node> children = n.SubNodes ?? new List<SM_Node>();
            // Sub-statements are tried first, and the parent's own action runs in the else branch
            // only when none of them matches.
            if (children.Count > 0)
            {
                bool bFirst = true;
                foreach (SM_Node child in children)
                {
                    If(sb, ai, sub, bFirst ? "if" : (Py ? "elif" : "else if"), child, all, first, false);
                    bFirst = false;
                }
                Line(sb, sub, Py ? "else:" : "else");
                if (!Py) Line(sb, sub, "{");
                Line(sb, sub + 1, "Act_" + id + "()" + (Py ? "" : ";"));
                if (!Py) Line(sb, sub, "}");
            }
            else
            {
                Line(sb, sub, "Act_" + id + "()" + (Py ? "" : ";"));
            }
            // Only Super statements return here; others end the chain naturally.
            if (bReturn) Line(sb, sub, Py ? "return" : "return;");
            if (!Py) Line(sb, indent, "}");
        }
        #endregion

        #region Compile
        /// <summary>
        /// The folder in which sources are checked (test/ait.c or test/ait.py under it).
        /// </summary>
        static string WorkFolder()
        {
            // The test subfolder is created on every call, so the write that follows always has
            // its folder.
            string dir = Path.Combine(CSF.Get(CSFolder.Temp), "CS_AI");
            Directory.CreateDirectory(Path.Combine(dir, "test"));
            return dir;
        }

        /// <summary>
        /// The output is stdout followed by stderr, and the exit code is returned. Process.Start
        /// throws Win32Exception when the program cannot be started, and callers rely on that.
        /// </summary>
        static int Run(string exe, string args, string dir, out string output)
        {
            ProcessStartInfo psi = new ProcessStartInfo(exe, args);
            psi.WorkingDirectory = dir;
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;
            psi.CreateNoWindow = true;
            using (Process p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                output = p.StandardOutput.ReadToEnd() + err;
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        /// <summary>
        /// Compiles a condition and an action in the AI's context (test/ait.c with gcc, or
        /// test/ait.py with python3); err gets the compiler's messages. True when it compiles or
        /// no compiler is present to check it.
        /// </summary>
        public static bool CheckStatement(string cond, string act, ref string err)
        {
            err = "";
            // A blank condition becomes an always-true literal, so only the action is really
            // checked.
            cond = (cond == null || cond.Trim().Length == 0) ? (Py ? "True" : "1") : cond;
            StringBuilder sb = new StringBuilder();
            Header(sb, AI, AllNames(AI));
            string file;
            if (Py)
            {
                Line(sb, 0, "def ait():"); Line(sb, 1, "global " + string.Join(", ", AllNames(AI).ToArray()));
                // The Python condition is flattened to one line because it sits in an if header; C
                // keeps its line breaks.
                Line(sb, 1, "if " + cond.Replace("\r", " ").Replace("\n", " ") + ":"); Line(sb, 2, act); Line(sb, 2, "pass");
                file = "test/ait.py";
            }
            else
            {
                sb.Append("void ait(void)\n{\n    if (").Append(cond).Append(")\n    {\n").Append(act).Append("\n    }\n}\n");
                file = "test/ait.c";
            }
            string dir = WorkFolder();
            File.WriteAllText(Path.Combine(dir, file), sb.ToString());
            try
            {
                string output;
                // The file path is relative to the work folder. Python's compile only checks
                // syntax and does not run the code.
                int code = Py ? Run("python3", "-c \"import sys; compile(open(sys.argv[1]).read(), sys.argv[1], 'exec')\" " + file, dir, out output)
                              : Run("gcc", "-fsyntax-only -w " + file, dir, out output);
                if (code == 0) return true;
                foreach (string l in output.Replace("\r", "").Split('\n'))
                {
                    // Reports the first line that mentions an error, or the whole output if none
                    // does.
                    if (l.Contains("error") || l.Contains("Error")) { err = l.Trim(); break; }
                }
                if (err.Length == 0) err = output.Trim();
                return false;
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                err = ex.Message;
                return true;
            }
        }

        /// <summary>
        /// Writes the AI source to folder/name.c (or .py) and builds it: gcc makes the AI library
        /// folder/name.dll from C; a Python AI is its .py file. file is the AI file to load.
        /// </summary>
        public static bool BuildAI(string folder, string name, out string file, ref string err)
        {
            Directory.CreateDirectory(folder);
            string src = Path.Combine(folder, name + (Py ? ".py" : ".c"));
            File.WriteAllText(src, GetAISource());
            // file names the source first and is replaced by the DLL path for C.
            file = src;
            err = "";
            if (Py)
            {
                return CheckFile("python3", "-c \"import sys; compile(open(sys.argv[1]).read(), sys.argv[1], 'exec')\" \"" + src + "\"", folder, ref err);
            }
            file = Path.Combine(folder, name + ".dll");
            return CheckFile("gcc", "-shared -fPIC -w -o \"" + file + "\" \"" + src + "\"", folder, ref err);
        }

        /// <summary>
        /// Unlike CheckStatement, a compiler that cannot be started counts as a failure here.
        /// </summary>
        static bool CheckFile(string exe, string args, string dir, ref string err)
        {
            try
            {
                string output;
                if (Run(exe, args, dir, out output) == 0) return true;
                err = output.Trim();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                err = ex.Message;
            }
            return false;
        }
        #endregion
    }
}

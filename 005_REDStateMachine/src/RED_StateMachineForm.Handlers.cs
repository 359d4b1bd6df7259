using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CBase;
using CS.Base.Doc;
using DRANEBEX.AI;

namespace RED_StateMachine
{
    /// <summary>
    /// The editor's layouts for FSII and U12/U19, its handlers and project handling.
    /// </summary>
    public partial class RED_StateMachineForm : Form
    {
        /// <summary>
        /// Set through BuildAI's out parameter. It is only meaningful after BuildProject has
        /// returned true.
        /// </summary>
        private string BuiltAIFile;

        #region Layouts
        /// <summary>
        /// The FSII layout: the designer layout in the FSII colours.
        /// </summary>
        private void InitializeComponent_FS()
        {
            this.InitializeComponent();
            this.BackColor = System.Drawing.Color.FromArgb(40, 10, 1);
        }

        /// <summary>
        /// The U12/U19 layout (and every platform without one of its own): the designer layout,
        /// with the position range of the state manager (0..1000, the max boxes at 1000; 2 on
        /// Space_TSR).
        /// </summary>
        private void InitializeComponent_U12_U19()
        {
            this.InitializeComponent();
            // On Space_TSR the designer's ranges stay in place.
            if (RscSYS.curPltfm.AppID != RscSYS.RSCAppID.Space_TSR)
            {
                // Maximum must be raised before Value, because NumericUpDown throws when Value
                // exceeds Maximum.
                NUD_MAX_PX.Maximum = NUD_MIN_PX.Maximum = NUD_MAX_PY.Maximum = NUD_MIN_PY.Maximum = 1000;
                NUD_MAX_PX.Value = NUD_MAX_PY.Value = 1000;
            }
        }
        #endregion

        #region Interface, team and tree
        /// <summary>
        /// The controller interface the panels are made for: the state is an in-out pin, then the
        /// 13 sensors in the order of the condition panel, and the wheels and LED as outputs.
        /// </summary>
        private void LoadDefaultInterface()
        {
            MotherBoard_Interface mbi = AI_Manager.AI.MB_Interface;
            // All three lists are cleared first, so calling this again does not duplicate pins.
            mbi.InOutPins.Clear();
            mbi.InputPins.Clear();
            mbi.OutputPins.Clear();
            mbi.InOutPins.Add(new ParameterDesp { Name = "MyState", bInOut = DRANEBEX.AI.InOut.Input });
            foreach (string name in new string[] { "US_Front", "US_Left", "US_Right", "CSLeft_R", "CSLeft_G", "CSLeft_B", "CSRight_R", "CSRight_G", "CSRight_B", "PositionX", "PositionY", "Compass", AI_Manager.TimePin })
            {
                mbi.InputPins.Add(new ParameterDesp { Name = name, bInOut = DRANEBEX.AI.InOut.Input });
            }
            foreach (string name in new string[] { "WheelLeft", "WheelRight", "LED_1" })
            {
                mbi.OutputPins.Add(new ParameterDesp { Name = name, bInOut = DRANEBEX.AI.InOut.Output });
            }
            // The panels are built only on the first call, so reloading the interface does not add
            // a second set of controls.
            if (sensorCC.Count == 0)
            {
                LoadConditionPanel();
                LoadActionPanel();
            }
        }

        private void UpdateTeamName(string name)
        {
            AI_Manager.AI.TeamName = name;
            team_name_frm.SetTeamName(name);
            // The tree may still have no root while the form is being set up.
            if (tree_Strategy.Nodes.Count > 0)
            {
                tree_Strategy.Nodes[0].Text = name + GetWorldString() + RscSYS.Get(" Statements", " 语句");
            }
        }

        /// <summary>
        /// Shows the current statements (AI.Nodes) under the root and selects the root.
        /// </summary>
        private void RebuildTree()
        {
            // The tree must already have its root.
            TreeNode root = tree_Strategy.Nodes[0];
            // CState is 1 only while the selection is set from code.
            CState = 1;
            tree_Strategy.SelectedNode = root;
            CState = 0;
            Pre_Meneuver = null;
            // Selection moves to the root before its children are cleared, so no removed node
            // stays selected.
            root.Nodes.Clear();
            AI_Manager.CreateTree(root);
            root.Text = AI_Manager.AI.TeamName + GetWorldString() + RscSYS.Get(" Statements", " 语句");
            SetNode(root, true);
            root.ExpandAll();
            UpdateTreeImageIndex();
        }

        /// <summary>
        /// Keeps the panel and the tree in the current statements before they are used or
        /// switched.
        /// </summary>
        private void StoreTree()
        {
            // The panel is written into the selected node first, so SaveTree then sees the latest
            // edits.
            UpdateData_Node();
            if (tree_Strategy.Nodes.Count > 0)
            {
                AI_Manager.SaveTree(tree_Strategy.Nodes[0]);
            }
        }

        private void SelectGame(int id)
        {
            // Before setup there is nothing to store. Afterwards, storing first keeps the edits of
            // the world being left.
            if (bHasInialized)
            {
                StoreTree();
            }
            AI_Manager.SelectGame(id);
            RebuildTree();
        }

        private void UpdateStatemnetTeldenoButtons()
        {
            TreeNode node = tree_Strategy.SelectedNode;
            // The root has no parent: it can receive additions but cannot be deleted or moved.
            bool bStatement = node != null && node.Parent != null;
            bt_Statement_Add.Enabled = node != null;
            bt_Statement_Del.Enabled = bStatement;
            // Move up is off at the first position and move down at the last.
            bt_Statement_MoveUp.Enabled = bStatement && node.Index > 0;
            bt_Statement_MoveDown.Enabled = bStatement && node.Index < node.Parent.Nodes.Count - 1;
        }

        private void Update_Statement_ActionTpye_ForeColor()
        {
            lb_ST_Default.ForeColor = _ActionType == ACTION_TYPE.Default ? Color.Lime : Color.DarkGray;
            lb_ST_Super.ForeColor = _ActionType == ACTION_TYPE.Super ? Color.Lime : Color.DarkGray;
            lb_ST_NonInterupt.ForeColor = _ActionType == ACTION_TYPE.NonInterupt ? Color.Lime : Color.DarkGray;
        }
        #endregion

        #region Open and save
        private void Inner_Load_Strategy(string path, bool bReport, string projName)
        {
            if (!AI_Manager.LoadAI_T(path))
            {
                if (bReport)
                {
                    LanHelp.Show("Failed to load " + path + ".", "加载 " + path + " 失败。");
                }
                return;
            }
            // Without a version, or when the version/language check fails, loading stops. AI_T
            // stays loaded but AI is not replaced.
            if (AI_Manager.AI_T.AIVersion == null || CheckAIVersionAndProgramLan() < 0)
            {
                return;
            }
            SM_AI ai = AI_Manager.AI_T;
            // The pin interface is kept from the current AI, not taken from the file.
            ai.MB_Interface = AI_Manager.AI.MB_Interface;
            // The folder and name come from the path: "D:\AI\demo.smp" gives "D:\AI\" and "demo",
            // unless projName is non-empty.
            ai.ProjectFolder = Path.GetDirectoryName(Path.GetFullPath(path)) + Path.DirectorySeparatorChar;
            ai.ProjectName = projName != null && projName.Length > 0 ? projName : Path.GetFileNameWithoutExtension(path);
            AI_Manager.AI = ai;
            UpdateDefaultGlobalVariable();
            // In assessment mode the game is the current task; otherwise it is the world ID minus
            // one, so world 1 is game 0.
            AI_Manager.SelectGame(CSF.bAssessment ? CSF.Assessment_CurTask : _WorldID - 1);

            cb_ExitState.Items.Clear();
            foreach (SM_State aState in AI_Manager.AI.States)
            {
                cb_ExitState.Items.Add(aState.Name);
            }
            team_name_frm.SetTeamName(ai.TeamName);
            RebuildTree();
            // A freshly loaded project counts as saved.
            bNewProject = false;
            bProjectSaved = true;
        }

        private bool Inner_Save_Strategy(string path)
        {
            StoreTree();
            SM_AI ai = AI_Manager.AI;
            // Only a project without a version gets the current version and language. A loaded
            // project keeps its own.
            if (ai.AIVersion == null || ai.AIVersion.Length == 0)
            {
                ai.AIVersion = AIVersion_23;
                ai.iProLanID = (int)LanHelp.iProgLan;
            }
            // The chosen path sets the project's folder and name, so Save As moves the project.
            ai.ProjectFolder = Path.GetDirectoryName(Path.GetFullPath(path)) + Path.DirectorySeparatorChar;
            ai.ProjectName = Path.GetFileNameWithoutExtension(path);
            if (!AI_Manager.SaveAI(path))
            {
                LanHelp.Show("Failed to save " + path + ".", "保存 " + path + " 失败。");
                return false;
            }
            // The project is marked saved only when SaveAI succeeds.
            bProjectSaved = true;
            return true;
        }

        private void bt_Load_Strategy_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = RscSYS.Get("AI project (*.smp)|*.smp", "AI工程 (*.smp)|*.smp");
            ofd.InitialDirectory = AI_Manager.AI.ProjectFolder;
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                // An empty projName makes the name come from the file name.
                Inner_Load_Strategy(ofd.FileName, true, "");
            }
        }

        private void bt_Save_Strategy_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = RscSYS.Get("AI project (*.smp)|*.smp", "AI工程 (*.smp)|*.smp");
            sfd.InitialDirectory = AI_Manager.AI.ProjectFolder;
            sfd.FileName = AI_Manager.AI.ProjectName;
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                Inner_Save_Strategy(sfd.FileName);
            }
        }
        #endregion

        #region Tree menu and statement toolbar
        private void addLeafAtCurrentLevelToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).BackColor = Color.FromArgb(120, 120, 120);
        }

        private void addLeafAtCurrentLevelToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            ((ToolStripMenuItem)sender).BackColor = Color.FromArgb(80, 80, 80);
        }

        /// <summary>
        /// Keeps a copy of the selected statement with its sub-statements; a cut also removes it.
        /// </summary>
        private void CacheStatement(CopyMethod method)
        {
            TreeNode node = tree_Strategy.SelectedNode;
            // The root cannot be cut or copied.
            if (node == null || node.Parent == null)
            {
                return;
            }
            // The tree is saved first, so the clone carries the panel's latest edits.
            UpdateData_Node();
            AI_Manager.SaveTree(tree_Strategy.Nodes[0]);
            CacheItem.Method = method;
            // A clone, so later edits to the original do not change what is pasted.
            CacheItem.Node = AI_Manager.CloneTreeNode(node);
            CacheItem.TreeLevel = GetTreeLevel(node);
            CacheItem.GameID = _WorldID;
            CacheItem.bCopySubItems = true;
            CacheItem.SelectedNode = node;
            if (method == CopyMethod.Cut)
            {
                CState = 1;
                // Selection moves to the parent before the node is removed, so the removed node is
                // never selected.
                tree_Strategy.SelectedNode = node.Parent;
                CState = 0;
                Pre_Meneuver = null;
                node.Remove();
                SetNode(tree_Strategy.SelectedNode, tree_Strategy.SelectedNode.Parent == null);
                bProjectSaved = false;
            }
        }

        private void TreeStripMenuItem_Cut_Click(object sender, EventArgs e)
        {
            CacheStatement(CopyMethod.Cut);
        }

        private void TreeStripMenuItem_Copy_Click(object sender, EventArgs e)
        {
            CacheStatement(CopyMethod.Copy);
        }

        /// <summary>
        /// Puts a copy of the kept statement after the selected one (under the root when the
        /// root is selected), within the depth limit.
        /// </summary>
        private void TreeStripMenuItem_Paste_Click(object sender, EventArgs e)
        {
            TreeNode target = tree_Strategy.SelectedNode;
            // If BeforeAddNode refuses, nothing is pasted.
            if (CacheItem.Node == null || target == null || BeforeAddNode() == false)
            {
                return;
            }
            // With the root selected, the paste becomes its last child. Otherwise it is inserted
            // as the next sibling: a target at index 2 gives a new node at index 3.
            TreeNode parent = target.Parent == null ? target : target.Parent;
            // With a limit of 3, a two-level statement fits under a level-1 parent (1+2) but not
            // under a level-2 one (2+2).
            if (GetTreeLevel(parent) + AI_Manager.TreeDepth(CacheItem.Node) > SM_AI.tree_max_depth)
            {
                LanHelp.Show("Only 3 levels are supported!", "最多支持3层!");
                return;
            }
            // Cloned again, so the same cache can be pasted more than once.
            TreeNode node = AI_Manager.CloneTreeNode(CacheItem.Node);
            parent.Nodes.Insert(target.Parent == null ? parent.Nodes.Count : target.Index + 1, node);
            parent.ExpandAll();
            tree_Strategy.SelectedNode = node;
            SetNode(node, false);
            bProjectSaved = false;
        }

        private void bt_Statement_Add_Click(object sender, EventArgs e)
        {
            if (tree_Strategy.SelectedNode == null)
            {
                return;
            }
            // The root has no siblings, so an add on it goes one level down.
            if (tree_Strategy.SelectedNode.Parent == null)
            {
                addLeafAtSubLevelToolStripMenuItem_Click(sender, e);
            }
            else
            {
                addLeafAtCurrentLevelToolStripMenuItem_Click(sender, e);
            }
        }

        private void bt_Statement_Del_Click(object sender, EventArgs e)
        {
            if (tree_Strategy.SelectedNode != null)
            {
                deleteToolStripMenuItem_Click(sender, e);
                // Deleting changes the selection, so the buttons are refreshed.
                UpdateStatemnetTeldenoButtons();
            }
        }

        private void bt_Statement_MoveUp_Click(object sender, EventArgs e)
        {
            if (tree_Strategy.SelectedNode != null && tree_Strategy.SelectedNode.Parent != null)
            {
                moveUpToolStripMenuItem_Click(sender, e);
            }
        }

        private void bt_Statement_MoveDown_Click(object sender, EventArgs e)
        {
            if (tree_Strategy.SelectedNode != null && tree_Strategy.SelectedNode.Parent != null)
            {
                moveDownToolStripMenuItem_Click(sender, e);
            }
        }
        #endregion

        #region Statement panel
        private void Update_Statement_ActionType(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // Unchecking a radio button also raises the event; only the newly checked one is
            // handled. A sender that is not a radio button is always handled.
            if (rb != null && !rb.Checked)
            {
                return;
            }
            if (rB_ST_Super.Checked)
            {
                _ActionType = ACTION_TYPE.Super;
            }
            else if (rB_ST_NonInterupt.Checked)
            {
                _ActionType = ACTION_TYPE.NonInterupt;
            }
            else
            {
                _ActionType = ACTION_TYPE.Default;
            }
            // An exit state applies only to non-interruptible actions.
            cb_ExitState.Enabled = _ActionType == ACTION_TYPE.NonInterupt;
            Update_Statement_ActionTpye_ForeColor();

            TreeNode node = tree_Strategy.SelectedNode;
            if (node != null && node.Parent != null && node.Tag != null)
            {
                // The project is marked unsaved only when the type really changes.
                if (((SM_Node)node.Tag).Action.type != _ActionType)
                {
                    bProjectSaved = false;
                }
                ((SM_Node)node.Tag).Action.type = _ActionType;
                UpdateTreeNodeImageIdex(node);
            }
        }

        private void cb_Actions_SelectedIndexChanged(object sender, EventArgs e)
        {
            bProjectSaved = false;
        }

        private void nUD_Actions_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = (NumericUpDown)sender;
            // Lime marks a value other than 0, or other than -1 for nUD_ACT_STATE.
            nud.ForeColor = nud.Value == 0 || (nud == nUD_ACT_STATE && nud.Value == -1) ? CurTextColor : Color.Lime;
            bProjectSaved = false;
        }

        /// <summary>
        /// Time fields take digits, one decimal point and backspace.
        /// </summary>
        private void tb_Time_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A second point is refused; 8 is backspace.
            bool bPoint = e.KeyChar == '.' && !((TextBox)sender).Text.Contains(".");
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && !bPoint)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The combos are owner-drawn: white text, gray when disabled.
        /// </summary>
        private void ComboBoxDrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb == null)
            {
                return;
            }
            e.DrawBackground();
            // The index is -1 when no item is being drawn, for example in an empty combo.
            if (e.Index >= 0 && e.Index < cb.Items.Count)
            {
                e.Graphics.DrawString(cb.Items[e.Index].ToString(), e.Font, cb.Enabled ? Brushes.White : Brushes.Gray, (RectangleF)e.Bounds, StringFormat.GenericDefault);
            }
        }

        private void bt_AdvCon_Edit_Click(object sender, EventArgs e)
        {
            CodeEidtForm dlg = new CodeEidtForm(tb_Adv_State.Text);
            dlg.TopMost = true;
            dlg.ShowDialog(this);
            // GetCode returns the original text unless OK was pressed, so this assignment is
            // always valid.
            tb_Adv_State.Text = dlg.GetCode();
            // Writes the returned text into the selected node.
            UpdateData_Node();
        }

        private void bt_AdvAct_Edit_Click(object sender, EventArgs e)
        {
            CodeEidtForm dlg = new CodeEidtForm(tb_Adv_Action.Text);
            dlg.TopMost = true;
            dlg.ShowDialog(this);
            tb_Adv_Action.Text = dlg.GetCode();
            UpdateData_Node();
        }

        private void bt_Add_GlobalVariables_Click(object sender, EventArgs e)
        {
            new GlobalVariableForm().ShowDialog(this);
            // The project is marked unsaved even if nothing changed, because the dialog edits
            // GVariables directly.
            bProjectSaved = false;
        }

        private void bt_Edit_AIFun_Click(object sender, EventArgs e)
        {
            if (EditAIFunctions(this))
            {
                bProjectSaved = false;
            }
        }

        /// <summary>
        /// Edits the AI's start and loop functions (the 011 editor's button too); true when OK was
        /// pressed.
        /// </summary>
        public static bool EditAIFunctions(IWin32Window owner)
        {
            FunctionEidtForm dlg = new FunctionEidtForm(AI_Manager.AI.funcGameStart, AI_Manager.AI.funcLoopStart);
            if (dlg.ShowDialog(owner) != DialogResult.OK)
            {
                return false;
            }
            AI_Manager.AI.funcGameStart = dlg.GetCode_GameStart();
            AI_Manager.AI.funcLoopStart = dlg.GetCode_AILoopStart();
            return true;
        }
        #endregion

        #region Source, build, test and upload
        private void ShowSource(AI_SourceCodeType type, string title)
        {
            // Stored first, so the generated source includes the current edits.
            StoreTree();
            CodeEidtForm dlg = new CodeEidtForm(AI_Manager.GetAISource(type));
            dlg.Text = title;
            dlg.ShowDialog(this);
        }

        private void bt_CSharp_Click(object sender, EventArgs e)
        {
            ShowSource(AI_SourceCodeType.ASCT_C, RscSYS.Get("C Source Code", "C源代码"));
        }

        private void bt_Gen_Python_Click(object sender, EventArgs e)
        {
            ShowSource(AI_SourceCodeType.ASCT_PYTHON, RscSYS.Get("Python Source Code", "Python源代码"));
        }

        /// <summary>
        /// Checks the statement being edited, saves the project and builds its AI (BuiltAIFile).
        /// </summary>
        private bool BuildProject()
        {
            if (!IsStatementOK())
            {
                return false;
            }
            // A project needs a folder before it can be saved and built.
            if (AI_Manager.AI.ProjectFolder == null || AI_Manager.AI.ProjectFolder.Length == 0)
            {
                LanHelp.Show("Please create or load a project first.", "请先新建或装载工程。");
                return false;
            }
            // The file is ProjectFolder + ProjectName + ".smp", for example "D:\AI\" + "demo"
            // gives "D:\AI\demo.smp". This relies on the folder ending in a separator.
            if (!Inner_Save_Strategy(AI_Manager.AI.ProjectFolder + AI_Manager.AI.ProjectName + ".smp"))
            {
                return false;
            }
            string err = "";
            if (!AI_Manager.BuildAI(AI_Manager.AI.ProjectFolder, AI_Manager.AI.ProjectName, out BuiltAIFile, ref err))
            {
                LanHelp.Show("Build failed:\r\n" + err, "编译失败:\r\n" + err);
                return false;
            }
            return true;
        }

        private void bt_SaveRealAI_Click(object sender, EventArgs e)
        {
            if (BuildProject())
            {
                LanHelp.Show("Built " + BuiltAIFile + ".", "已编译 " + BuiltAIFile + "。");
            }
        }

        /// <summary>
        /// Builds the AI and hands it to the control panel for a test run with the blue robot
        /// (or the red one from its button): AIDLL and bTestingBlue are read after the editor
        /// closes.
        /// </summary>
        private void bt_PlayAI_Click(object sender, EventArgs e)
        {
            if (!BuildProject())
            {
                return;
            }
            // Any sender other than the red button tests the blue robot.
            bTestingBlue = sender != bt_PlayAIRed;
            AIDLL = BuiltAIFile;
            // Because AIDLL is now set, FormClosing skips the save question.
            Close();
        }

        /// <summary>
        /// Builds the AI and places it in the robot folder under the robot ID, where the robot's
        /// loader takes it.
        /// </summary>
        private void bt_Uploader_Click(object sender, EventArgs e)
        {
            if (!BuildProject())
            {
                return;
            }
            // The file is named after the robot ID and keeps the built file's extension. An
            // earlier upload is overwritten.
            string target = CSF.Get(CSFolder.CSRS_Bot) + AI_Manager.AI.RobotID + Path.GetExtension(BuiltAIFile);
            File.Copy(BuiltAIFile, target, true);
            LanHelp.Show("Uploaded to " + target + ".", "已上传到 " + target + "。");
        }
        #endregion

        #region Worlds, tasks, help and form
        private void bt_World1_Click(object sender, EventArgs e)
        {
            _WorldID = 1;
            // World 1 is game 0 and world 2 is game 1.
            SelectGame(0);
            // Both buttons are repainted so the frame moves.
            bt_World1.Invalidate();
            bt_World2.Invalidate();
        }

        private void bt_World2_Click(object sender, EventArgs e)
        {
            _WorldID = 2;
            SelectGame(1);
            bt_World1.Invalidate();
            bt_World2.Invalidate();
        }

        /// <summary>
        /// Frames the button of the world being edited.
        /// </summary>
        private void bt_World1_Paint(object sender, PaintEventArgs e)
        {
            Button bt = (Button)sender;
            if ((bt == bt_World1 && _WorldID == 1) || (bt == bt_World2 && _WorldID == 2))
            {
                e.Graphics.DrawRectangle(Pens.Lime, 0, 0, bt.Width - 1, bt.Height - 1);
            }
        }

        /// <summary>
        /// In assessment mode each task has its own statements; the chosen task goes back to the
        /// control panel through CSF.
        /// </summary>
        private void cB_Task_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index changes during setup are ignored.
            if (cB_Task.SelectedIndex < 0 || !bHasInialized)
            {
                return;
            }
            if (CSF.Assessment_CurTask != cB_Task.SelectedIndex)
            {
                CSF.Assessment_CurTask = cB_Task.SelectedIndex;
                // bUpdateCurTask is set only when the task actually changes.
                bUpdateCurTask = true;
            }
            SelectGame(cB_Task.SelectedIndex);
        }

        private void bt_Help_Click(object sender, EventArgs e)
        {
            ShowAIHelp();
        }

        /// <summary>
        /// Opens the AI help (the 011 editor's help button too).
        /// </summary>
        public static void ShowAIHelp()
        {
            // The interface language chooses the help file.
            string help = CSF.Get(CSFolder.Doc) + RscSYS.Get("AI_Help_EN.pdf", "AI_Help_CN.pdf");
            if (!File.Exists(help))
            {
                LanHelp.Show("The help file is missing: " + help, "帮助文件不存在：" + help);
                return;
            }
            System.Diagnostics.Process.Start(help);
        }

        /// <summary>
        /// Closing hides a set-up editor (the control panel shows the same one again) and hands
        /// back to the control panel; unsaved changes may be saved first.
        /// </summary>
        private void RED_StateMachineForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close or a close from code is handled. Other reasons, such as a system
            // shutdown, pass through with no question and no hiding.
            if (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.None)
            {
                return;
            }
            // The question appears only for a set-up editor with unsaved statements, and not when
            // an AI is being handed over for a test.
            if (bHasInialized && !bProjectSaved && AIDLL == null && tree_Strategy.Nodes[0].Nodes.Count > 0)
            {
                DialogResult ret = LanHelp.Show("Save the current project?", "保存当前文件？", RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNoCancel);
                if (ret == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (ret == DialogResult.Yes)
                {
                    // This opens the Save dialog. Cancelling that dialog still lets the close go
                    // on.
                    bt_Save_Strategy_Click(null, null);
                }
            }
            // An editor that was never set up (the key did not match) really closes.
            if (bHasInialized)
            {
                // The form is hidden rather than closed, so the same instance can be shown again.
                e.Cancel = true;
                team_name_frm.Hide();
                Hide();
            }
            // The hand-back runs in every case except when the user cancelled the close.
            if (TeldenoFrmAction_AftAIClose != null)
            {
                TeldenoFrmAction_AftAIClose();
            }
        }

        private void RED_StateMachineForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The team name form closes only when the editor itself really closes.
            team_name_frm.Close();
        }

        private void RED_StateMachineForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S opens the Save dialog, the same as the Save button.
            if (e.Control && e.KeyCode == Keys.S)
            {
                bt_Save_Strategy_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F1)
            {
                bt_Help_Click(sender, e);
            }
        }
        #endregion
    }
}

/*
 * Edits a strategy tree whose TreeView nodes each carry an SM_Node (a condition State plus an
 * Action) in their Tag, and keeps those objects in step with the editing controls. UpdateData_Node
 * copies the controls into the selected node's SM_Node, and SetNode does the reverse: it loads a
 * node into the controls and enables the menu items and buttons that fit its position. The
 * selection events run UpdateData_Node before the selection moves, then check the node being left
 * and send the user back to it if its statement fails. The field CState lets those two events tell
 * a user's selection apart from the code's own switch back. The file also starts new projects,
 * adds the default global variables and checks a loaded project's version and advanced-statement
 * language against the platform.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.IO;

using DRANEBEX.AI;

namespace RED_StateMachine
{
    public partial class RED_StateMachineForm : System.Windows.Forms.Form
    {
        #region Update GUI data to memory
        /// <summary>
        /// Sets the image of the root and of nodes down to three levels below it; nodes deeper than
        /// that are not visited. Any exception is reported in a message box and not rethrown.
        /// </summary>
        private void UpdateTreeImageIndex()
        {
            try
            {
                //root level
                tree_Strategy.Nodes[0].ImageIndex = 0;

                tree_Strategy.Nodes[0].SelectedImageIndex = 0;

                foreach (TreeNode treeNode in tree_Strategy.Nodes[0].Nodes)
                {
                    UpdateTreeNodeImageIdex(treeNode);

                    //sub level
                    if (treeNode.Nodes.Count >= 1)
                    {
                        foreach (TreeNode itreeNode in treeNode.Nodes)
                        {
                            UpdateTreeNodeImageIdex(itreeNode);

                            //sub level
                            if (itreeNode.Nodes.Count >= 1)
                            {
                                foreach (TreeNode i1treeNode in itreeNode.Nodes)
                                {
                                    UpdateTreeNodeImageIdex(i1treeNode);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { CBase.LanHelp.Show(ex.Message, ex.Message); }
        }

        /// <summary>
        /// Binds a tree node to the editor. A node without a Tag gets a fresh SM_Node first, so new
        /// nodes need no setup by the caller. Its name is copied into the SM_Node, the menu and
        /// radio buttons are enabled for the node's position, and then the controls, image indexes
        /// and statement buttons are refreshed. Callers pass isRoot as true only for the tree's top
        /// node, because the non-root branch reads node.Parent.Parent.
        /// </summary>
        private void SetNode(TreeNode node, bool isRoot)
        {
            if (node == null) return;

            if (node.Tag == null)
            {
                SM_Node smNode = new SM_Node();
                smNode.Init();

                // Only when there are more than three actuators are the first three given their
                // starting values: -1 for the first and 0 for the next two.
                if (smNode.Action != null && smNode.Action.actuators != null &&
                    smNode.Action.actuators.Count > 3)
                {
                    smNode.Action.actuators[0].val = -1;
                    smNode.Action.actuators[1].val = 0;
                    smNode.Action.actuators[2].val = 0;
                }

                node.Tag = smNode;
            }

            ((SM_Node)(node.Tag)).Name = node.Name;

            if (isRoot == false)
            {
                // A node whose grandparent is null is a direct child of the root. Only at that
                // level is rB_ST_Super enabled.
                if (node.Parent.Parent == null)  // top level
                {
                    rB_ST_Default.Enabled = true;// Default
                    rB_ST_NonInterupt.Enabled = true;// Non-Interrupt
                    rB_ST_Super.Enabled = true;// for RC2023
                }
                else
                {
                    rB_ST_Default.Enabled = true;// Default
                    rB_ST_NonInterupt.Enabled = true;// Non-Interrupt
                    rB_ST_Super.Enabled = false;// Absolute-Interrupt
                }
            }

            if (isRoot == true)
            {
                // The root can't take siblings, be deleted or be moved, so items 2 and 5 to 8 are
                // off. Item 3 stays on so that branches can be added under the root.
                Tree_Menu.Items[2].Enabled = false;
                Tree_Menu.Items[3].Enabled = true;
                Tree_Menu.Items[5].Enabled = false;
                Tree_Menu.Items[6].Enabled = false;
                Tree_Menu.Items[7].Enabled = false;
                Tree_Menu.Items[8].Enabled = false;

                rB_ST_Default.Enabled = false;// Default
                rB_ST_NonInterupt.Enabled = false;// Non-Interrupt
                rB_ST_Super.Enabled = false;// Absolute-Interrupt

                bt_AdvAct_Edit.Enabled = false;
                bt_AdvCon_Edit.Enabled = false;
            }
            else
            {
                Tree_Menu.Items[2].Enabled = true; //add leaf at current level
                Tree_Menu.Items[3].Enabled = true; //add leaf at sub level
                Tree_Menu.Items[5].Enabled = true; //delete
                Tree_Menu.Items[6].Enabled = true;
                Tree_Menu.Items[7].Enabled = true;
                Tree_Menu.Items[8].Enabled = true;

                // Move up is off for a first child (Index 0), and Move down is off for the last
                // one. For example, with three siblings the one at Index 2 has Index + 1 == Count
                // and can't move down.
                if (node.Index == 0) //first one
                {
                    Tree_Menu.Items[6].Enabled = false; //Move up
                }
                else
                {
                    Tree_Menu.Items[6].Enabled = true; //Move up
                }

                if (node.Parent.Nodes.Count == (node.Index + 1)) //last on
                {
                    Tree_Menu.Items[7].Enabled = false;// Move  down
                }
                else
                {
                    Tree_Menu.Items[7].Enabled = true;// Move  down
                }

                bt_AdvAct_Edit.Enabled = true;
                bt_AdvCon_Edit.Enabled = true;
            }

            // The controls are filled only after the menus are set. Editing is turned off for the
            // root, which has no statement of its own.
            UpdateGUI_Node(((SM_Node)node.Tag));

            EnAbleEditComponent(!isRoot);

            UpdateTreeImageIndex();
            
            UpdateStatemnetTeldenoButtons();

        }

        #endregion

        #region Load solution file to GUI
        /// <summary>
        /// Rebuilds the TreeView with a single empty root node and selects it through SetNode,
        /// which gives the root an SM_Node. The node lists in AI_Manager.AI are cleared only when
        /// bClearNodes is true. The exit-state combo is refilled from AI_Manager.AI.States, and the
        /// root's label is the team name, the world string and the localized " Statements" suffix.
        /// </summary>
        private void InitializeSTree(bool bClearNodes)
        {
            //Remove Nodes
            this.tree_Strategy.Nodes.Clear();

            //Load tree to TreeView
            TreeNode rootNode = new TreeNode();
            rootNode.Name = " ";
            rootNode.ImageIndex = 0;
            tree_Strategy.Nodes.Add(rootNode);

            tree_Strategy.SelectedNode = rootNode;
            SetNode(rootNode, true);

            if (bClearNodes == true)
            {
                AI_Manager.AI.Nodes.Clear();
                AI_Manager.AI.Nodes0.Clear();
                AI_Manager.AI.Nodes1.Clear();
            }

            // Find States
            cb_ExitState.Items.Clear();
            foreach (SM_State aState in AI_Manager.AI.States)
            {
                cb_ExitState.Items.Add(aState.Name);
            }

            // A null team name is replaced by an empty string so that building the root label
            // below can't fail.
            if (AI_Manager.AI.TeamName == null)
            {
                AI_Manager.AI.TeamName = "";
            }
            rootNode.Text = AI_Manager.AI.TeamName + GetWorldString()  + CS.Base.Doc.RscSYS.Get(" Statements", " 语句");
        }

        /// <summary>
        /// Pre_Meneuver is cleared first so that the next AfterSelect doesn't check a node from the
        /// previous tree. The condition and action panels are then loaded before the tree is built
        /// and the root selected.
        /// </summary>
        private void Load_StateMachine(bool bClearNodes)
        {
            this.Pre_Meneuver = null;

            LoadConditionPanel();
            LoadActionPanel();

            InitializeSTree(bClearNodes);
        }

        #endregion

        #region Update Data to Structure
        /// <summary>
        /// Writes the controls into the selected node's SM_Node and records that node as
        /// Pre_Meneuver for the check in AfterSelect. It returns false with nothing written when
        /// nothing is selected, when the root is selected or when the Tag is null. It also returns
        /// false partway through when an actuator text box is invalid; in that case the sensors and
        /// statement fields have already been written.
        /// </summary>
        private bool UpdateData_Node()
        {
            if (tree_Strategy.SelectedNode == null) return false;
            if (tree_Strategy.SelectedNode.Parent == null) return false;

            Pre_Meneuver = tree_Strategy.SelectedNode;
            ///Load node to Sensors
            SM_Node smnode = (SM_Node)tree_Strategy.SelectedNode.Tag;

            if (smnode == null) return false;

            SM_State state = smnode.State;
            SM_Action action = smnode.Action;

            //Min,Max for PB_Sensor
            foreach (SensorControlComponent sccp in this.sensorCC)
            {
                // The kind of a sensor control is found by comparing its runtime type with two
                // sample controls. NumericUpDown values are stored as integers unchanged.
                if (sccp.Min_Teldeno.GetType() == NUD_MIN_USL.GetType())
                {
                    state.sensors[sccp.index].ValMin = (int)((NumericUpDown)sccp.Min_Teldeno).Value;
                    state.sensors[sccp.index].ValMax = (int)((NumericUpDown)sccp.Max_Teldeno).Value;
                }

                // Text-box sensor values are parsed as decimals and stored times 100, so "1.5"
                // becomes 150 and "2.349" becomes 234. If either box doesn't parse, both boxes are
                // reset to "0" and "1000", and the stored range becomes 0 to 100000.
                if (sccp.Min_Teldeno.GetType() == tb_Time_Min.GetType())
                {
                    try
                    {
                        float tmp = Convert.ToSingle(((TextBox)sccp.Min_Teldeno).Text);
                        state.sensors[sccp.index].ValMin = (int)(tmp * 100);
                        tmp = Convert.ToSingle(((TextBox)sccp.Max_Teldeno).Text);
                        state.sensors[sccp.index].ValMax = (int)(tmp * 100);
                    }
                    catch
                    {
                        ((TextBox)sccp.Min_Teldeno).Text = "0";
                        state.sensors[sccp.index].ValMin = (int)(0);

                        ((TextBox)sccp.Max_Teldeno).Text = "1000";
                        state.sensors[sccp.index].ValMax = (int)(100 * 1000);                    
                    }
                }
            }
            state.Adv_State = tb_Adv_State.Text;

            if (CS.Base.Doc.RscSYS.curPltfm.AppID == CS.Base.Doc.RscSYS.RSCAppID.SuperSimRed)
            {
                if (this.NUD_MIN_LoadedObject.Value == 0 && this.NUD_MAX_LoadedObject.Value == 6)
                {
                    state.Adv_State = "";
                }
                else
                {
                    state.Adv_State = "/*LO" + this.NUD_MIN_LoadedObject.Value.ToString() + this.NUD_MAX_LoadedObject.Value.ToString() + "*/" +
                        "(LoadedObjects >=" + this.NUD_MIN_LoadedObject.Value.ToString() + "&& LoadedObjects <=" + this.NUD_MAX_LoadedObject.Value.ToString() + ")";
                    state.AndOr = "&&";
                }
            }

            action.Adv_Action = tb_Adv_Action.Text;
            state.AndOr = (String)cb_AddOr.SelectedItem;
            action.type = _ActionType;

            action.ExitState = (String)this.cb_ExitState.SelectedItem;
            // This cast and the next assume that the key-action and duration combos both have a
            // selection; the member accesses throw on a null item.
            action.KeyAction = ((KeyActionItem)this.cb_KeyAction.SelectedItem).keyAct;
            action.Duration = ((DurationItem)cb_Duration.SelectedItem).i;

            //Min,Max for PB_Atom_Action
            foreach (ActuatorControlComponet actCC in this.actuatorCC)
            {
                // actCC.index picks the slot in action.actuators that this control writes. A
                // ComboBox's selected item is unboxed straight to int, so its items have to be
                // boxed ints.
                int i = actCC.index;
                // The control kind is detected by type name. A TextBox value is written after the
                // 255 check. Returning false stops the loop, so the actuators after it keep their
                // old values.
                if (actCC.component.GetType().ToString().Contains("ComboBox"))
                    action.actuators[i].val = (int)((ComboBox)actCC.component).SelectedItem;
                else if (actCC.component.GetType().ToString().Contains("NumericUpDown"))
                    action.actuators[i].val = (int)((NumericUpDown)actCC.component).Value;
                else if (actCC.component.GetType().ToString().Contains("TextBox"))
                {
                    String value = ((TextBox)actCC.component).Text;
                    try
                    {
                        int t = Convert.ToInt32(value);
                        // For example, "300" shows the exceeds-255 message and returns false.
                        // "abc" makes Convert.ToInt32 throw and reaches the not-a-value message.
                        // Negative numbers pass this check.
                        if (t > 255)
                        {
                            CBase.LanHelp.Show(value + "exceeds 255", value + "超过255");
                            return false;
                        }
                        action.actuators[i].val = t;
                    }
                    catch
                    {
                        CBase.LanHelp.Show(value + " is not a value!", value + " 不是一个数值!");
                        return false;
                    }
                }
                else if (actCC.component.GetType().ToString().Contains("CheckBox"))
                {
                    if (((CheckBox)actCC.component).Checked)
                        action.actuators[i].val = (int)1;
                    else
                        action.actuators[i].val = (int)0;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Hands the condition and action text to AI_Manager for a syntax check. When the error
        /// text mentions "test/ait.c", its first 14 characters are removed before the caller shows
        /// it.
        /// </summary>
        private bool CheckStatement(String state, String action, ref String error_info)
        {
            bool ret = AI_Manager.CheckStatement(state, action, ref error_info);
            if (error_info != null && error_info.Contains("test/ait.c"))
            {
               error_info = error_info.Remove(0, 14);
            }
            return ret;
        }

        /// <summary>
        /// Checks the text in the advanced boxes as they stand, not the stored SM_Node. It also
        /// requires an exit state whenever the current action type is Non-Interrupt. Each failure
        /// shows its own message and returns false.
        /// </summary>
        private bool IsStatementOK()
        {  
            String error_info = "";
            if (!CheckStatement(tb_Adv_State.Text, tb_Adv_Action.Text, ref error_info))
            {
                CBase.LanHelp.Show("Syntax Error : Advanced Condition or Action!\r\n" + error_info, "语法错误 : 高级条件或者高级行动!\r\n" + error_info);
                return false;
            }
            
            //Check Non-Interrupt exit condition
            // if current is Non-Interupt Action, 
            //    then there must be exit condition.
            if (this._ActionType == DRANEBEX.AI.ACTION_TYPE.NON_INTERUPT)
            {
                if (this.cb_ExitState.SelectedItem == null)
                {
                    CBase.LanHelp.Show("The exit condition must be set for Non-Interrupt action.", 
                        "必须为不中断行动设置一个退出条件.");
                    return false;
                }
            }

            return true;
        }
        #region Advanced Condition and Action Buttons
        #endregion
              
        /// <summary>
        /// At BeforeSelect the old node is still selected, so a normal change of selection (CState
        /// 0) saves the controls into the node being left. A selection made while CState is nonzero
        /// is the code switching back to a node, so nothing is saved and CState becomes 2 for
        /// AfterSelect.
        /// </summary>
        private void tree_Strategy_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (CState == 0)
            {
                UpdateData_Node();
                return;
            }
            CState = 2;
        }

        #region RefreshSensorMaskPanel
        #endregion

        #region Check NUDs and tree structures
        /// <summary>
        /// Counts the parents up to the root: 0 for the root, 1 for its children, 2 and 3 for the
        /// levels below, and 4 for anything deeper.
        /// </summary>
        private int GetTreeLevel(TreeNode node)
        {
            if (node.Parent == null) return 0; //root
            node = node.Parent; //behavior
            if (node.Parent == null) return 1;
            node = node.Parent;
            if (node.Parent == null) return 2;
            node = node.Parent;
            if (node.Parent == null) return 3;

            return 4;
        }
        #endregion

        /// <summary>
        /// Checks the node just left, using the statement BeforeSelect saved to it. On failure it
        /// sets CState to 1 and selects Pre_Meneuver again; that nested selection passes through
        /// both events without saving or setting up, and AfterSelect puts CState back to 0. On
        /// success it sets the insert and add menu items for the new node's level and loads it
        /// through SetNode.
        /// </summary>
        private void tree_Strategy_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            #region Verify and Enable Menus
            if ((CState == 0) && (Pre_Meneuver != null) && (Pre_Meneuver != tree_Strategy.SelectedNode))
            {
                SM_Node pre_node = (SM_Node)Pre_Meneuver.Tag;
                String error_info = "";
                if (!CheckStatement(pre_node.State.Adv_State, pre_node.Action.Adv_Action, ref error_info))
                {
                    //switch back to forginer control node
                    CState = 1;
                    tree_Strategy.SelectedNode = Pre_Meneuver;
                    CBase.LanHelp.Show("Syntax Error : Advanced Condition or Action!\r\n" + error_info, "语法错误 : 高级条件或行动!\r\n" + error_info);
                    return;
                }

                //Check Non-Interrupt exit condition
                // if current is Non-Interupt Action, 
                //    then there must be exit condition.
                if (this._ActionType == DRANEBEX.AI.ACTION_TYPE.NON_INTERUPT)
                {
                    if (this.cb_ExitState.SelectedItem == null)
                    {
                        //switch back to forginer control node
                        CState = 1;
                        tree_Strategy.SelectedNode = Pre_Meneuver;
                        CBase.LanHelp.Show("The exit condition must be set for Non-Interrupt action." + error_info,
                            "必须为不中断行动设置一个退出条件." + error_info);
                        return;
                    }
                }
            }

            // Level 3 is the deepest statement level, so "add at current level" (item 1) is turned
            // off there. The root turns off insert (item 0) instead. Any selection made while
            // CState is nonzero only puts CState back to 0.
            if (CState == 0 && tree_Strategy.SelectedNode != null)
            {
                TreeNode pcnode = tree_Strategy.SelectedNode;
                int level = GetTreeLevel(pcnode);
                if (level == 0) //strategy
                {
                    this.Tree_Menu.Items[0].Enabled = false; //insert
                    this.Tree_Menu.Items[1].Enabled = true;//add at current level
                    SetNode(pcnode, true);
                }
                else if (level == 3) //statement
                {
                    this.Tree_Menu.Items[0].Enabled = true; //insert
                    this.Tree_Menu.Items[1].Enabled = false;//add at current level
                    SetNode(tree_Strategy.SelectedNode, false);
                }
                else
                {
                    this.Tree_Menu.Items[0].Enabled = true; //insert
                    this.Tree_Menu.Items[1].Enabled = true;//add at current level
                    SetNode(tree_Strategy.SelectedNode, false);
                }
            }
            else
            {
                CState = 0;
            }
            #endregion

            InvalidateAllPBs();
        }
        /// <summary>
        /// Saves the current node before the state manager dialog can change AI_Manager.AI.States.
        /// The exit-state list is then rebuilt and the earlier choice restored. The items are name
        /// strings, so a state that keeps its name is found again by value.
        /// </summary>
        private void bt_DefineState_Click(object sender, System.EventArgs e)
        {
            UpdateData_Node();

            //保存当前ExtiState.
            Object curSelExitStateItem = this.cb_ExitState.SelectedItem;
            
            //打开状态管理对话框.
            StateManagerFrm sm = new StateManagerFrm();
            sm.ShowDialog(this);
            
            //更新ExitState.
            this.cb_ExitState.Items.Clear();
            foreach (SM_State aState in AI_Manager.AI.States)
            {
                cb_ExitState.Items.Add(aState.Name);
            }

            //恢复以前选中的ExitState.
            this.cb_ExitState.SelectedItem = curSelExitStateItem;
        }

        /// <summary>
        /// Creates a named state from the sensor controls as they stand. The controls are read and
        /// converted the same way as in UpdateData_Node, including the times-100 scale for text
        /// boxes. The state is added both to the exit-state combo and to AI_Manager.AI.States, but
        /// only when the dialog returns OK.
        /// </summary>
        private void bt_Add_State_Click(object sender, System.EventArgs e)
        {
            AddStateFrm astatefrm = new AddStateFrm();
            if (astatefrm.ShowDialog(this) == DialogResult.OK)
            {
                ///Load node to Sensors
                SM_State state = new SM_State();
                state.Init();
                state.Name = astatefrm.StateName;
                state.Adv_State = this.tb_Adv_State.Text;

                //Min,Max for PB_Sensor
                foreach (SensorControlComponent sccp in this.sensorCC)
                {
                    if (sccp.Min_Teldeno.GetType() == NUD_MIN_USL.GetType())
                    {
                        state.sensors[sccp.index].ValMin = (int)((NumericUpDown)sccp.Min_Teldeno).Value;
                        state.sensors[sccp.index].ValMax = (int)((NumericUpDown)sccp.Max_Teldeno).Value;
                    }
                    if (sccp.Min_Teldeno.GetType() == tb_Time_Min.GetType())
                    {
                        try
                        {
                            float tmp = Convert.ToSingle(((TextBox)sccp.Min_Teldeno).Text);
                            state.sensors[sccp.index].ValMin = (int)(tmp * 100);
                            tmp = Convert.ToSingle(((TextBox)sccp.Max_Teldeno).Text);
                            state.sensors[sccp.index].ValMax = (int)(tmp * 100);
                        }
                        catch
                        {
                            ((TextBox)sccp.Min_Teldeno).Text = "0";
                            state.sensors[sccp.index].ValMin = (int)(0);

                            ((TextBox)sccp.Max_Teldeno).Text = "1000";
                            state.sensors[sccp.index].ValMax = (int)(100 * 1000);                    
                        }
                    }
                }

                cb_ExitState.Items.Add(state.Name);
                AI_Manager.AI.States.Add(state);
            }
        }

        /// <summary>
        /// Saves the controls, then checks the selected node's stored statement and exit-state rule
        /// before a node is added. It returns true when there is no selection or no Tag, and false
        /// after showing a message when a check fails.
        /// </summary>
        private bool BeforeAddNode()
        {
            ///Load node to Sensors
            UpdateData_Node();

            if (tree_Strategy.SelectedNode != null &&
                tree_Strategy.SelectedNode.Tag != null)
            {
                SM_Node smnode = (SM_Node)tree_Strategy.SelectedNode.Tag;
                if (smnode == null) return true;
                String error_info = "";
                if (!CheckStatement(smnode.State.Adv_State, smnode.Action.Adv_Action, ref error_info))
                {
                    CBase.LanHelp.Show("Syntax Error : Advanced Condition or Action!\r\n" + error_info,
                        "语法错误 : 高级条件或行动!!\r\n" + error_info);
                    return false;
                }
                
                if (this.cb_ExitState != null)
                {
                    if (this._ActionType == DRANEBEX.AI.ACTION_TYPE.NON_INTERUPT)
                    {
                        if (this.cb_ExitState.SelectedItem == null)
                        {
                            CBase.LanHelp.Show("The exit condition must be set for Non-Interrupt action.",
                                    "不中断行动必须设置退出条件.");
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Inserts a named sibling straight after the selected node; for example, a selection at
        /// Index 2 puts the new node at Index 3. The root is refused because it has no parent.
        /// Selecting the new node and calling SetNode gives it a fresh SM_Node.
        /// </summary>
        private void addLeafAtCurrentLevelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (BeforeAddNode() == false) return;

            if (tree_Strategy.SelectedNode.Parent == null)
            {
                CBase.LanHelp.Show("You can't add branch or leaf at root level, please add a branch or leaf under root level.", 
                              "不能再根目录上添加分支和语句,请 please add a branch or leaf under root level.");
                return;
            }
            
            NodeNameForm nnf = new NodeNameForm();
            if (nnf.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            TreeNode childNode = new TreeNode();
            childNode.Name = nnf.mn_name;
            childNode.Text = nnf.mn_name;
            tree_Strategy.SelectedNode.Parent.Nodes.Insert(tree_Strategy.SelectedNode.Index + 1, childNode);

            tree_Strategy.SelectedNode.ExpandAll();
            tree_Strategy.SelectedNode = childNode;
            SetNode(childNode, false);
            bProjectSaved = false;
        }

        /// <summary>
        /// Adds the new node as the first child, at index 0, of the selected node. The add is
        /// refused when the selected node's level already equals SM_AI.tree_max_depth.
        /// </summary>
        private void addLeafAtSubLevelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (BeforeAddNode() == false) return;

            if (GetTreeLevel(tree_Strategy.SelectedNode) == SM_AI.tree_max_depth)
            {
                CBase.LanHelp.Show("Only 3 levels are supported!", "最多支持3层!");
                return;
            }

            NodeNameForm nnf = new NodeNameForm();
            if (nnf.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            TreeNode childNode = new TreeNode();
            childNode.Name = nnf.mn_name;
            childNode.Text = nnf.mn_name;
            tree_Strategy.SelectedNode.Nodes.Insert(0, childNode);

            tree_Strategy.SelectedNode.ExpandAll();
            tree_Strategy.SelectedNode = childNode;
            SetNode(childNode, false);
            bProjectSaved = false;
        }

        /// <summary>
        /// Asks for confirmation, then clears the node's advanced condition, advanced action and
        /// State_Action text, and blanks the two advanced boxes, before removing the node.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (tree_Strategy.SelectedNode.Parent == null)
            {
                CBase.LanHelp.Show("The root TreeNode can't be removed!", "根节点不可删除!");
                return;
            }
            if (tree_Strategy.SelectedNode == null) return;
            if (CBase.LanHelp.Show("Remove the statement : " + tree_Strategy.SelectedNode.Text + "?", "要删除语句：" + tree_Strategy.SelectedNode.Text + "吗?",
                    CS.Base.Doc.RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SM_Node node = (SM_Node)tree_Strategy.SelectedNode.Tag;
                tb_Adv_Action.Text = "";
                tb_Adv_State.Text = "";
                node.State.Adv_State = "";
                node.Action.Adv_Action = "";
                node.Action.State_Action = "";

                tree_Strategy.SelectedNode.Remove();
            }
            bProjectSaved = false;
        }

        /// <summary>
        /// Saves the current controls first. After the rename, SetNode copies the new name into the
        /// SM_Node and reloads the controls.
        /// </summary>
        private void changeNameToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (tree_Strategy.SelectedNode.Parent == null)
            {
                return;
            }
            if (tree_Strategy.SelectedNode == null) return;
            UpdateData_Node();
            NodeNameForm nnf = new NodeNameForm(tree_Strategy.SelectedNode.Name);
            if (nnf.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            tree_Strategy.SelectedNode.Name = nnf.mn_name;
            tree_Strategy.SelectedNode.Text = nnf.mn_name;
            SetNode(tree_Strategy.SelectedNode, false);

            bProjectSaved = false;
        }

        /// <summary>
        /// Moves the node down by removing it and inserting it again at its old index plus one. The
        /// index is taken before the removal. For example, siblings [A,B,C,D] with B selected
        /// become [A,C,B,D]. The node is then selected and set up again because removing it clears
        /// its selection.
        /// </summary>
        private void moveDownToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (tree_Strategy.SelectedNode == null)
            {
                return;
            }
            if (tree_Strategy.Parent == null)
            {
                return;
            }
            TreeNode pnode = tree_Strategy.SelectedNode.Parent;
            if (tree_Strategy.SelectedNode.Index == pnode.Nodes.Count - 1)
            {
                return;
            }
            UpdateData_Node();

            TreeNode node_Inserted = tree_Strategy.SelectedNode;
            int index = tree_Strategy.SelectedNode.Index + 1;
            pnode.Nodes.Remove(tree_Strategy.SelectedNode);
            pnode.Nodes.Insert(index, node_Inserted);
            tree_Strategy.SelectedNode = node_Inserted;
            tree_Strategy.SelectedNode.ExpandAll();
            SetNode(tree_Strategy.SelectedNode, false);
            bProjectSaved = false;
        }

        /// <summary>
        /// Mirrors the move down: the index minus one is taken before the removal, so with B
        /// selected, [A,B,C,D] becomes [B,A,C,D].
        /// </summary>
        private void moveUpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (tree_Strategy.SelectedNode == null)
            {
                return;
            }
            if (tree_Strategy.Parent == null)
            {
                return;
            }
            if (tree_Strategy.SelectedNode.Index == 0)
            {
                return;
            }
            UpdateData_Node();

            TreeNode node_Inserted = tree_Strategy.SelectedNode;
            TreeNode pnode = tree_Strategy.SelectedNode.Parent;
            int index = tree_Strategy.SelectedNode.Index - 1;
            pnode.Nodes.Remove(tree_Strategy.SelectedNode);
            pnode.Nodes.Insert(index, node_Inserted);
            tree_Strategy.SelectedNode = node_Inserted;
            tree_Strategy.SelectedNode.ExpandAll();
            SetNode(tree_Strategy.SelectedNode, false);
            bProjectSaved = false;
        }

        /// <summary>
        /// Selecting the root first makes BeforeSelect save the node being edited. The user is
        /// offered a save only when the root has children, and Cancel stops everything. When the
        /// project dialog returns OK, its fields, the 2023 AI version and the current language are
        /// written into AI_Manager.AI. NewAI and CreateTree then rebuild the tree under the
        /// existing root.
        /// </summary>
        private void bt_NewProject_Click(object sender, System.EventArgs e)
        {
            tree_Strategy.SelectedNode = tree_Strategy.Nodes[0];

            if (tree_Strategy.Nodes[0].Nodes.Count > 0)
            {
                DialogResult ret = CBase.LanHelp.Show("Save the current project?", "保存当前文件？", 
                    CS.Base.Doc.RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNoCancel);
                if (ret == DialogResult.Cancel)
                    return;
                else if (ret == DialogResult.Yes)
                {
                    bt_Save_Strategy_Click(null, null);
                }
            }

            ///Get The New File Name
            if (AI_Manager.AI.TeamName != null)
                AI_Manager.AI.TeamName = AI_Manager.AI.TeamName.Replace(" ", "");
            CreateProjFrm aprojfrm = new CreateProjFrm(
                 "", "", "", "");
            bNewProject = false;
            if (aprojfrm.ShowDialog(this) != DialogResult.OK)
                return;

            AI_Manager.AI.ProjectName = aprojfrm.pProjName;
            AI_Manager.AI.ProjectFolder = aprojfrm.pProjFolder;
            AI_Manager.AI.TeamName = aprojfrm.pTeamName;
            AI_Manager.AI.TeamID = aprojfrm.pTeamID;
            AI_Manager.AI.AIVersion = this.AIVersion_23;
            AI_Manager.AI.iProLanID = (int)CBase.LanHelp.iProgLan;
            UpdateTeamName(aprojfrm.pTeamName);

            ///Initialize The StateMachine.
            AI_Manager.NewAI();

            this.cb_ExitState.Items.Clear();

            if (tree_Strategy.Nodes[0].Nodes != null) tree_Strategy.Nodes[0].Nodes.Clear();
            AI_Manager.CreateTree((TreeNode)tree_Strategy.Nodes[0]);

            tree_Strategy.Nodes[0].Name = AI_Manager.AI.TeamName;
            tree_Strategy.SelectedNode = tree_Strategy.Nodes[0];
            SetNode(tree_Strategy.SelectedNode, true);
            tree_Strategy.SelectedNode.ExpandAll();
            tree_Strategy.Nodes[0].Text = AI_Manager.AI.TeamName + GetWorldString() + CS.Base.Doc.RscSYS.Get(" Statements", " 语句"); ;

            bProjectSaved = true;
        }

        /// <summary>
        /// Builds nine Int8 globals with no array length. All start at "0" except CurAction, which
        /// starts at "-1".
        /// </summary>
        private void UpdateDefaultGlobalVariable()
        {
            #region Update Global Variable
            List<VariableDesp> ExtraGlobals = new List<VariableDesp>();

            VariableDesp tmpvd = new VariableDesp();
            tmpvd.Name = "Duration";
            tmpvd.VarType = VariableType.GenericTypeInt8;
            tmpvd.ArraryLength = 0;
            tmpvd.InitialValue = "0";
            ExtraGlobals.Add(tmpvd);

            tmpvd = new VariableDesp();
            tmpvd.Name = "SuperDuration";
            tmpvd.VarType = VariableType.GenericTypeInt8;
            tmpvd.ArraryLength = 0;
            tmpvd.InitialValue = "0";
            ExtraGlobals.Add(tmpvd);

            tmpvd = new VariableDesp();
            tmpvd.Name = "CurAction";
            tmpvd.VarType = VariableType.GenericTypeInt8;
            tmpvd.ArraryLength = 0;
            tmpvd.InitialValue = "-1";
            ExtraGlobals.Add(tmpvd);

            tmpvd = new VariableDesp();
            tmpvd.Name = "CurGame";
            tmpvd.VarType = VariableType.GenericTypeInt8;
            tmpvd.ArraryLength = 0;
            tmpvd.InitialValue = "0";
            ExtraGlobals.Add(tmpvd);

            tmpvd = new VariableDesp();
            tmpvd.Name = "SuperObj_Num";
            tmpvd.VarType = VariableType.GenericTypeInt8;
            tmpvd.ArraryLength = 0;
            tmpvd.InitialValue = "0";
            ExtraGlobals.Add(tmpvd);

            tmpvd = new VariableDesp();
            tmpvd.Name = "SuperObj_X";
            tmpvd.VarType = VariableType.GenericTypeInt8;
            tmpvd.ArraryLength = 0;
            tmpvd.InitialValue = "0";
            ExtraGlobals.Add(tmpvd);

            tmpvd = new VariableDesp();
            tmpvd.Name = "SuperObj_Y";
            tmpvd.VarType = VariableType.GenericTypeInt8;
            tmpvd.ArraryLength = 0;
            tmpvd.InitialValue = "0";
            ExtraGlobals.Add(tmpvd);            

            tmpvd = new VariableDesp();
            tmpvd.Name = "Teleport";
            tmpvd.VarType = VariableType.GenericTypeInt8;
            tmpvd.ArraryLength = 0;
            tmpvd.InitialValue = "0";
            ExtraGlobals.Add(tmpvd);

            tmpvd = new VariableDesp();
            tmpvd.Name = "LoadedObjects";
            tmpvd.VarType = VariableType.GenericTypeInt8;
            tmpvd.ArraryLength = 0;
            tmpvd.InitialValue = "0";
            ExtraGlobals.Add(tmpvd);

            // A default global is added only when no entry in GVariables has the same name; the
            // match is exact and case-sensitive. An entry that already exists keeps its own type
            // and initial value, so running this more than once adds no duplicates.
            foreach (VariableDesp evd in ExtraGlobals)
            {
                bool isNew = false;
                for (int i = AI_Manager.AI.GVariables.Count-1; i >=0; i--)
                {
                    VariableDesp vd = AI_Manager.AI.GVariables[i];
                    if (evd.Name.Equals(vd.Name))
                    {
                        isNew = true; 
                        break;
                    }
                }
                if (isNew == false)
                    AI_Manager.AI.GVariables.Add(evd);
            }
            #endregion
        }

       /// <summary>
       /// Returns 1 when the loaded project in AI_T can be used and -1 after showing a message when
       /// it can't. The version string has to contain "_AI2023" or "_AI2020", and it also has to
       /// contain the current platform's AppID name. A 2020 project has its language set by
       /// platform: Basic on SuperSimRed and C elsewhere.
       /// </summary>
       private int CheckAIVersionAndProgramLan()
        {
            bool bCheckOK = true;
            ///For AI Program Language
            if (!DRANEBEX.AI.AI_Manager.AI_T.AIVersion.Contains("_AI2023"))
            {
                if (DRANEBEX.AI.AI_Manager.AI_T.AIVersion.Contains("_AI2020"))
                {
                    if (CS.Base.Doc.RscSYS.curPltfm.AppID != CS.Base.Doc.RscSYS.RSCAppID.SuperSimRed)
                    {
                        DRANEBEX.AI.AI_Manager.AI_T.iProLanID = (int)CBase.ProgramLan.CLanguage;
                    }
                    else
                    {
                        DRANEBEX.AI.AI_Manager.AI_T.iProLanID = (int)CBase.ProgramLan.Basic;
                    }
                }
                else
                {
    
                    bCheckOK = false;
                }
            }

            if (!bCheckOK)
            {
                CS.Base.Doc.GP_SYS.Show("Unsupported AI project File!\r\nPlease create a new AI project", "不支持的AI版本！\r\n请创建新AI工程。");
                return -1;
            }

            if (!DRANEBEX.AI.AI_Manager.AI_T.AIVersion.Contains(CS.Base.Doc.RscSYS.curPltfm.AppID.ToString()))
            {
                CS.Base.Doc.GP_SYS.Show("The loaded AI project is not for current age category!", "要加载的AI工程的年龄类型不对！");
                return -1;
            }

            // SuperSimRed always uses Basic for the project and sets the system language to Auto,
            // so no language mismatch is possible there.
            if (CS.Base.Doc.RscSYS.curPltfm.AppID == CS.Base.Doc.RscSYS.RSCAppID.SuperSimRed)
            {
                DRANEBEX.AI.AI_Manager.AI_T.iProLanID = (int)CBase.ProgramLan.Basic;
                CBase.LanHelp.iProgLan = CBase.ProgramLan.Auto;
                return 1;
            }

            // When the languages differ, a project with advanced statements is rejected, because
            // that code was written for another language. A project without them just takes on the
            // system language.
            if (DRANEBEX.AI.AI_Manager.AI_T.iProLanID == (int)CBase.LanHelp.iProgLan)
            {
                return 1;
            }

            if (DRANEBEX.AI.AI_Manager.AI_T.HasAdvStatements() == true)
            {
                CS.Base.Doc.GP_SYS.Show("AI program language for advanced statement is different with the system setting.\r\nPlease load another AI with the same program language for advanced statement as system setting, OR re-launch the platfrom to choose a program languange for advanced statement.",
                    "高级行动的编程语言与系统设定不同.\r\n请加一个与系统设定一样的高级行动的编程语言,或者重启平台选择高级行动的编程语言！");
                return -1;
            }
            else
            {
                DRANEBEX.AI.AI_Manager.AI_T.iProLanID = (int)CBase.LanHelp.iProgLan;
                return 1;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CBase;
using CS.Base.Doc;
using DRANEBEX.AI;
using RED_StateMachine;

namespace CS.AI.StateMachine.GP
{
    public partial class RED_StateMachineForm : Form
    {
        #region Start and close
        /// <summary>
        /// True once Init has run; until then VisibleChanged does nothing and closing really closes
        /// the form.
        /// </summary>
        private bool bSetUp = false;
        /// <summary>
        /// True while the task list is refilled, so the selection changes this causes are not taken
        /// as the user picking a task.
        /// </summary>
        private bool bFillingTasks = false;
        /// <summary>
        /// Installed only while the Scratch view is shown, and removed on every return to the
        /// control panel.
        /// </summary>
        private MouseHook mouseHook = new MouseHook();

        private void RED_StateMachineForm_Load(object sender, EventArgs e)
        {
            // Set-up subscribes handlers and fills the lists; running it twice would double both.
            if (bInited)
            {
                return;
            }
            // Set before the key test, so a rejected form is not tested again.
            bInited = true;
            // A key mismatch closes the form before any set-up runs.
            if (!YourKey.Equals(MyKey))
            {
                Close();
                return;
            }
            RED_StateMachineForm_Init();
        }

        /// <summary>
        /// The editor's set-up, run by Load once the key has matched.
        /// </summary>
        private void RED_StateMachineForm_Init()
        {
            // Set at the start of set-up, so even a set-up that fails partway makes closing hide
            // the form.
            bSetUp = true;
            Form_Title = Text;
            // These two strings must match what UpdateData_Node stores and AfterSelect looks for.
            cb_AddOr.Items.AddRange(new object[] { "&&", "||" });
            cb_AddOr.SelectedIndex = 0;
            cb_LED.Items.AddRange(new object[] { RscSYS.Get("Off", "关"), RscSYS.Get("On", "开") });
            // Durations 0..63 are offered; typed text is parsed on read back and anything that is
            // not a number becomes 0.
            for (int i = 0; i < 64; i++)
            {
                cb_Duration.Items.Add(i.ToString());
            }
            foreach (NumericUpDown nud in new NumericUpDown[] { NUD_WheelLeft, NUD_WheelRight })
            {
                // Wheel speeds −5..5; stored values outside are clamped when shown.
                nud.Minimum = -5;
                nud.Maximum = 5;
            }
            // Compass 0..359, tilt −90..90; the state output allows −1, the state condition 0..9.
            nUD_Rot_Max.Maximum = nUD_Rot_Min.Maximum = 359;
            nUD_Tilt_Max.Maximum = nUD_Tilt_Min.Maximum = 90;
            nUD_Tilt_Max.Minimum = nUD_Tilt_Min.Minimum = -90;
            nUD_StateOut.Minimum = -1;
            nUD_StateOut.Maximum = nUD_State_Max.Maximum = nUD_State_Min.Maximum = 9;

            // Condition slots in the order of the AI's sensor pins (in-out pin first, AI_Manager).
            Control[][] slots = {
                new Control[] { nUD_State_Min, nUD_State_Max }, new Control[] { nUD_USF_Min, nUD_USF_Max },
                new Control[] { nUD_SideTurn_Min, nUD_SideTurn_Max }, new Control[] { pB_IR_L3 }, new Control[] { pB_IR_L2 },
                new Control[] { pB_IR_L1 }, new Control[] { pB_IR_M0 }, new Control[] { pB_IR_R1 }, new Control[] { pB_IR_R2 },
                new Control[] { pB_IR_R3 }, new Control[] { tbCS_R_Min, tbCS_R_Max }, new Control[] { tbCS_G_Min, tbCS_G_Max },
                new Control[] { tbCS_B_Min, tbCS_B_Max }, new Control[] { nUD_Rot_Min, nUD_Rot_Max },
                new Control[] { nUD_Tilt_Min, nUD_Tilt_Max }, new Control[] { tb_Time_Min, tb_Time_Max } };
            // slots[i] pairs with SensorNames[i], and i is also the index into node.State.sensors,
            // so both arrays must keep the same length and order.
            sensorCC.Clear();
            for (int i = 0; i < slots.Length; i++)
            {
                SensorControlComponent sc = new SensorControlComponent();
                sc.index = i;
                sc.Name = SensorNames[i];
                sc.Min_Teldeno = slots[i][0];
                // A one-control slot has no Max; AfterSelect and UpdateData_Node treat that null
                // as a three-state line sensor.
                sc.Max_Teldeno = slots[i].Length > 1 ? slots[i][1] : null;
                // The three colour rows share pbCS_Color as their display.
                sc.Disp_Teldeno = sc.Name.StartsWith("CS_") ? pbCS_Color : null;
                sensorCC.Add(sc);
                // Any edit in a slot marks the project changed, unless the panel is being filled.
                Array.ForEach(slots[i], c => c.TextChanged += Value_Changed);
            }
            actuatorCC.Clear();
            // The order gives actuator indexes 0..3 (state out, left wheel, right wheel, LED),
            // which AfterSelect reads by position.
            Control[] acts = { nUD_StateOut, NUD_WheelLeft, NUD_WheelRight, cb_LED };
            for (int i = 0; i < acts.Length; i++)
            {
                actuatorCC.Add(new ActuatorControlComponet { component = acts[i], index = i });
            }
            foreach (Control c in new Control[] { nUD_StateOut, NUD_WheelLeft, NUD_WheelRight, cb_Duration, tb_Adv_State, tb_Adv_Action })
            {
                c.TextChanged += Value_Changed;
            }
            cb_LED.SelectedIndexChanged += Value_Changed;
            cb_AddOr.SelectedIndexChanged += Value_Changed;
            AI_Manager.LoadAISource(2, (int)LanHelp.iProgLan, false);
            // The interface set here is also put on every project loaded later.
            SetInterface(AI_Manager.AI);
            NewAI();
            RebuildTree();
            // Runs last, after all controls are set up.
            ApplyBotProperty();
        }

        // The robot's pins as the AI sees them: MyState is read and set, the others are sensors
        // (Time in seconds) and the wheel and LED outputs.
        private static readonly string[] SensorNames = { "MyState", "US_Front", "US_Left", "IR_L3", "IR_L2", "IR_L1", "IR_M0",
            "IR_R1", "IR_R2", "IR_R3", "CS_R", "CS_G", "CS_B", "Compass", "TiltX", AI_Manager.TimePin };

        private static void SetInterface(SM_AI ai)
        {
            ai.MB_Interface = new MotherBoard_Interface();
            // MyState is the only in-out pin; every other name becomes an input, in SensorNames
            // order.
            ai.MB_Interface.InOutPins.Add(new ParameterDesp { Name = SensorNames[0], bInOut = InOut.Input });
            for (int i = 1; i < SensorNames.Length; i++)
            {
                ai.MB_Interface.InputPins.Add(new ParameterDesp { Name = SensorNames[i], bInOut = InOut.Input });
            }
            foreach (string n in new string[] { "WheelLeft", "WheelRight", "LED_1" })
            {
                ai.MB_Interface.OutputPins.Add(new ParameterDesp { Name = n, bInOut = InOut.Output });
            }
        }

        /// <summary>
        /// Shows which sensors the map's robot has (a new map may bring another robot).
        /// </summary>
        private void ApplyBotProperty()
        {
            // Without bot properties the controls keep whatever state they had.
            if (_mBotProp == null)
            {
                return;
            }
            // The overlay is shown only for a robot without ultrasonic sensors.
            pB_Non_UltraSonic.Visible = !_mBotProp.bUltrasonic;
            if (!_mBotProp.bUltrasonic)
            {
                pB_Non_UltraSonic.BackgroundImage = Properties.Resources.No_Ultra;
                pB_Non_UltraSonic.BringToFront();
            }
            foreach (Control c in new Control[] { tbCS_R_Min, tbCS_R_Max, tbCS_G_Min, tbCS_G_Max, tbCS_B_Min, tbCS_B_Max })
            {
                c.Enabled = _mBotProp.bColorSensor;
            }
            foreach (Control c in new Control[] { nUD_Rot_Min, nUD_Rot_Max, nUD_Tilt_Min, nUD_Tilt_Max })
            {
                // Compass and tilt both depend on the gyro.
                c.Enabled = _mBotProp.bGyro;
            }
        }

        private void RED_StateMachineForm_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every show and hide, even before set-up.
            bIsActive = Visible;
            if (MyActiveSatusUpdate != null)
            {
                MyActiveSatusUpdate(Visible);
            }
            if (!Visible || !bSetUp)
            {
                return;
            }
            // A map change is applied only when the editor is shown next.
            if (bReloadMap)
            {
                bReloadMap = false;
                ApplyBotProperty();
            }
            // Clearing and filling the list fires SelectedIndexChanged; the flag keeps
            // CSF.Assessment_CurTask and bUpdateCurTask untouched while that happens.
            bFillingTasks = true;
            cB_Task.Items.Clear();
            foreach (string s in TaskStrings)
            {
                cB_Task.Items.Add(s);
            }
            cB_Task.Visible = cB_Task.Items.Count > 0;
            // An out-of-range current task leaves no task selected.
            if (CSF.Assessment_CurTask >= 0 && CSF.Assessment_CurTask < cB_Task.Items.Count)
            {
                cB_Task.SelectedIndex = CSF.Assessment_CurTask;
            }
            bFillingTasks = false;
            UpdateActionPreviewButton();
        }

        /// <summary>
        /// Closing hides the editor and hands the control panel back; NorleFen shows the same
        /// editor again. An editor that was never set up (wrong key) really closes.
        /// </summary>
        private void RED_StateMachineForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes and closes of reason None are turned into a hide; closes by the
            // system, the owner or an application exit go through.
            if (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.None)
            {
                return;
            }
            // Cleared on every handled close, including a real one.
            bAITestPlay = false;
            if (bSetUp)
            {
                // Cancelling keeps the form and its tree for the next show.
                e.Cancel = true;
                iCloseCount++;
                // Writes the panel into the shown statement before the form is hidden.
                UpdateData_Node();
                ReturnToControlPanel();
            }
            else if (TeldenoFrmAction_AftAIClose != null)
            {
                TeldenoFrmAction_AftAIClose();
            }
        }

        private void ReturnToControlPanel()
        {
            // The hook is removed first, so clicks made while the editor is hidden do not reach
            // LMouseDown.
            mouseHook.Uninstall();
            Hide();
            if (TeldenoFrmAction_AftAIClose != null)
            {
                TeldenoFrmAction_AftAIClose();
            }
        }
        #endregion

        #region Test play, action preview, tasks
        /// <summary>
        /// Builds the AI and hands it to the control panel's test run, which loads it into the
        /// virtual robot and starts the game paused.
        /// </summary>
        private async void bt_Test_Play_Click(object sender, EventArgs e)
        {
            await TestPlay();
        }

        private async Task TestPlay()
        {
            // Without a handler to run it, nothing is built.
            if (AI_Play == null)
            {
                return;
            }
            // Stores the panel and tree so the build includes the last edits.
            StoreTree();
            // A project never saved builds into the temp folder's CS_AI subfolder under the name
            // "AI".
            string folder = AI_Manager.AI.ProjectFolder != null ? AI_Manager.AI.ProjectFolder : CSF.Get(CSFolder.Temp) + "CS_AI" + Path.DirectorySeparatorChar;
            string name = AI_Manager.AI.ProjectName != null ? AI_Manager.AI.ProjectName : "AI";
            string file, err = "";
            if (!AI_Manager.BuildAI(folder, name, out file, ref err))
            {
                LanHelp.Show("The AI could not be built:\r\n" + err, "AI编译失败：\r\n" + err);
                return;
            }
            // Set before the editor hides, so the close callback run by ReturnToControlPanel
            // already sees a test run.
            bAITestPlay = true;
            ReturnToControlPanel();
            // Awaited only after the editor has been hidden.
            await AI_Play(file, true, true);
        }

        private void bt_ActionPreview_Click(object sender, EventArgs e)
        {
            AP_SpeedLeft = (int)NUD_WheelLeft.Value;
            AP_SpeedRight = (int)NUD_WheelRight.Value;
            // With no LED chosen (−1), off (0) is used.
            AP_LED = Math.Max(0, cb_LED.SelectedIndex);
            bActionTest = true;
            UpdateActionPreviewButton();
        }

        /// <summary>
        /// Each task has its own statements; the chosen task goes to the control panel.
        /// </summary>
        private void cB_Task_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list fires this with −1.
            if (cB_Task.SelectedIndex < 0)
            {
                return;
            }
            // Stores the statements of the task being left before SelectGame switches the tree to
            // another task.
            StoreTree();
            // During a refill only the tree is switched; the chosen task is not sent to the
            // control panel.
            if (!bFillingTasks && CSF.Assessment_CurTask != cB_Task.SelectedIndex)
            {
                CSF.Assessment_CurTask = cB_Task.SelectedIndex;
                bUpdateCurTask = true;
            }
            AI_Manager.SelectGame(cB_Task.SelectedIndex);
            RebuildTree();
        }
        #endregion

        #region Project
        private void bt_NewProject_Click(object sender, EventArgs e)
        {
            // Asks only when there are unsaved changes; any answer but Yes keeps the project.
            if (!bProjectSaved && LanHelp.Show("Discard the changes of the current project?", "放弃当前项目的修改吗?",
                RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            CreateProjFrm cpf = new CreateProjFrm(AI_Manager.AI.ProjectName, AI_Manager.AI.ProjectFolder, AI_Manager.AI.TeamName, AI_Manager.AI.TeamID);
            if (cpf.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            AI_Manager.NewAI();
            NewAI();
            SM_AI ai = AI_Manager.AI;
            ai.ProjectName = cpf.pProjName;
            // Adds a trailing separator because later paths are built as folder + name + ".smp",
            // e.g. "C:\p" becomes "C:\p\".
            ai.ProjectFolder = cpf.pProjFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? cpf.pProjFolder : cpf.pProjFolder + Path.DirectorySeparatorChar;
            ai.TeamName = cpf.pTeamName;
            ai.TeamID = cpf.pTeamID;
            // Task 0 is used when no task is selected.
            AI_Manager.SelectGame(Math.Max(0, cB_Task.SelectedIndex));
            RebuildTree();
            // A new project makes the next save ask for a file.
            bNewProject = true;
            bProjectSaved = false;
        }

        private void Inner_Load_Strategy(string path)
        {
            // Loads into AI_T, so the current AI is replaced only when loading worked.
            if (!AI_Manager.LoadAI_T(path))
            {
                LanHelp.Show("Failed to load " + path + ".", "加载 " + path + " 失败。");
                return;
            }
            SM_AI ai = AI_Manager.AI_T;
            // The loaded AI takes the current interface instead of the one in the file.
            ai.MB_Interface = AI_Manager.AI.MB_Interface;
            // Folder and name come from the path actually opened, so later saves go there.
            ai.ProjectFolder = Path.GetDirectoryName(Path.GetFullPath(path)) + Path.DirectorySeparatorChar;
            ai.ProjectName = Path.GetFileNameWithoutExtension(path);
            AI_Manager.AI = ai;
            AI_Manager.SelectGame(Math.Max(0, cB_Task.SelectedIndex));
            // The current tree is not stored; the loaded project replaces it without a prompt.
            Pre_TreeNode = null;
            RebuildTree();
            bNewProject = false;
            bProjectSaved = true;
        }

        private bool Inner_Save_Strategy(string path)
        {
            StoreTree();
            SM_AI ai = AI_Manager.AI;
            ai.ProjectFolder = Path.GetDirectoryName(Path.GetFullPath(path)) + Path.DirectorySeparatorChar;
            ai.ProjectName = Path.GetFileNameWithoutExtension(path);
            if (!AI_Manager.SaveAI(path))
            {
                LanHelp.Show("Failed to save " + path + ".", "保存 " + path + " 失败。");
                return false;
            }
            bNewProject = false;
            bProjectSaved = true;
            // The title shows the project name only after a save that worked.
            Text = Form_Title + " - " + ai.ProjectName;
            return true;
        }

        private void bt_Load_Strategy_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = RscSYS.Get("AI project (*.smp)|*.smp", "AI工程 (*.smp)|*.smp");
            ofd.InitialDirectory = AI_Manager.AI.ProjectFolder;
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                Inner_Load_Strategy(ofd.FileName);
            }
        }

        /// <summary>
        /// A saved project is saved in place; a new one asks for its file.
        /// </summary>
        private void bt_Save_Strategy_Click(object sender, EventArgs e)
        {
            SM_AI ai = AI_Manager.AI;
            // Saves in place only for a project that is not new and has both a folder and a name.
            if (!bNewProject && ai.ProjectFolder != null && ai.ProjectName != null)
            {
                Inner_Save_Strategy(ai.ProjectFolder + ai.ProjectName + ".smp");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = RscSYS.Get("AI project (*.smp)|*.smp", "AI工程 (*.smp)|*.smp");
            sfd.InitialDirectory = ai.ProjectFolder;
            sfd.FileName = ai.ProjectName;
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                Inner_Save_Strategy(sfd.FileName);
            }
        }
        #endregion

        #region Toolbar: variables, AI functions, source, build, upload, help
        private void bt_Add_Var_Click(object sender, EventArgs e)
        {
            new GlobalVariableForm().ShowDialog(this);
            bProjectSaved = false;
        }

        private void bt_Edit_AIFun_Click(object sender, EventArgs e)
        {
            if (RED_StateMachine.RED_StateMachineForm.EditAIFunctions(this))
            {
                bProjectSaved = false;
            }
        }

        private void bt_CSharp_Click(object sender, EventArgs e)
        {
            StoreTree();
            new CodeEidtForm(AI_Manager.GetAISource(AI_SourceCodeType.ASCT_C)) { Text = RscSYS.Get("C Source Code", "C源代码") }.ShowDialog(this);
        }

        private void pB_UI_Python_Click(object sender, EventArgs e)
        {
            StoreTree();
            new CodeEidtForm(AI_Manager.GetAISource(AI_SourceCodeType.ASCT_PYTHON)) { Text = RscSYS.Get("Python Source Code", "Python源代码") }.ShowDialog(this);
        }

        /// <summary>
        /// Saves the project and builds its AI; the AI file, or null when there is no project or
        /// the save or the build failed.
        /// </summary>
        private string BuildProject()
        {
            SM_AI ai = AI_Manager.AI;
            string file, err = "";
            if (ai.ProjectFolder == null)
            {
                LanHelp.Show("Please create or load a project first.", "请先新建或装载工程。");
                return null;
            }
            // The project is saved before building; a failed save stops the build.
            if (!Inner_Save_Strategy(ai.ProjectFolder + ai.ProjectName + ".smp"))
            {
                return null;
            }
            if (!AI_Manager.BuildAI(ai.ProjectFolder, ai.ProjectName, out file, ref err))
            {
                LanHelp.Show("Build failed:\r\n" + err, "编译失败:\r\n" + err);
                return null;
            }
            return file;
        }

        private void bt_BuildRealAI_Click(object sender, EventArgs e)
        {
            string file = BuildProject();
            if (file != null)
            {
                LanHelp.Show("Built " + file + ".", "已编译 " + file + "。");
            }
        }

        /// <summary>
        /// Builds the AI and places it in the robot folder under the robot ID, where the robot's
        /// loader takes it.
        /// </summary>
        private void bt_Uploader_Click(object sender, EventArgs e)
        {
            string file = BuildProject();
            if (file != null)
            {
                // The file is named by robot ID with the built file's extension; an earlier upload
                // for the same ID is overwritten.
                string target = CSF.Get(CSFolder.CSRS_Bot) + AI_Manager.AI.RobotID + Path.GetExtension(file);
                File.Copy(file, target, true);
                LanHelp.Show("Uploaded to " + target + ".", "已上传到 " + target + "。");
            }
        }

        private void pB_Help_Click(object sender, EventArgs e)
        {
            RED_StateMachine.RED_StateMachineForm.ShowAIHelp();
        }
        #endregion

        #region Statement tree
        private TreeNode Root
        {
            // Null while the tree is empty.
            get { return tree_Strategy.Nodes.Count > 0 ? tree_Strategy.Nodes[0] : null; }
        }

        private void RebuildTree()
        {
            // While CState is 1, BeforeSelect checks nothing, so clearing and refilling does not
            // validate statements of the old tree.
            CState = 1;
            tree_Strategy.Nodes.Clear();
            Pre_TreeNode = null;
            string name = AI_Manager.AI.ProjectName != null ? AI_Manager.AI.ProjectName : "AI";
            TreeNode root = new TreeNode(AI_Manager.AI.TeamName != null ? name + " (" + AI_Manager.AI.TeamName + ")" : name);
            AI_Manager.CreateTree(root);
            tree_Strategy.Nodes.Add(root);
            SetImages(root, 0);
            root.ExpandAll();
            // Cleared before the root is selected; Pre_TreeNode is null then, so BeforeSelect
            // still checks nothing.
            CState = 0;
            tree_Strategy.SelectedNode = root;
            pB_Scratch.Invalidate();
        }

        private void SetImages(TreeNode tn, int level)
        {
            if (tn.Tag is SM_Node)
            {
                // Image 1..3: top-level Default/Super/NonInterupt; 4..6 the same below.
                int img = 1 + (int)((SM_Node)tn.Tag).Action.type % 3 + (level > 1 ? 3 : 0);
                // E.g. type 2 one level below the top: 1 + 2 + 3 = 6.
                tn.ImageIndex = tn.SelectedImageIndex = img;
            }
            foreach (TreeNode c in tn.Nodes)
            {
                SetImages(c, level + 1);
            }
        }

        /// <summary>
        /// Writes the panel into the current statement and the tree into the AI.
        /// </summary>
        private void StoreTree()
        {
            UpdateData_Node();
            if (Root != null)
            {
                AI_Manager.SaveTree(Root);
            }
        }

        private static int GetTreeLevel(TreeNode node)
        {
            // The root is level 0, top-level statements are level 1.
            int level = 0;
            for (TreeNode n = node; n.Parent != null; n = n.Parent)
            {
                level++;
            }
            return level;
        }

        private static SM_Node NewNode(string name)
        {
            SM_Node node = new SM_Node();
            node.Name = name;
            node.Init();
            return node;
        }

        private static void PadSensors(SM_Node node)
        {
            // Statements with fewer sensors get default ones, so sensors[sc.index] is always in
            // range; longer lists are never trimmed.
            while (node.State.sensors.Count < SensorNames.Length)
            {
                node.State.sensors.Add(new SM_Sensor());
            }
        }

        private void tree_Strategy_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Nothing is checked while CState is set, when no statement is shown, or when the same
            // node is selected again.
            if (CState != 0 || Pre_TreeNode == null || Pre_TreeNode == e.Node)
            {
                return;
            }
            // Stores the panel first, so the check sees what is in the boxes.
            UpdateData_Node();
            SM_Node node = Pre_TreeNode.Tag as SM_Node;
            // A blank advanced condition and action need no syntax check.
            if (node == null || ((node.State.Adv_State ?? "").Trim().Length == 0 && (node.Action.Adv_Action ?? "").Trim().Length == 0))
            {
                return;
            }
            string err = "";
            if (!AI_Manager.CheckStatement(node.State.Adv_State, node.Action.Adv_Action, ref err))
            {
                // Cancelling keeps the statement selected until its syntax is fixed.
                e.Cancel = true;
                LanHelp.Show("Syntax Error : Advanced Condition or Action!\r\n" + err, "语法错误 : 高级条件或行动!\r\n" + err);
            }
        }

        private void tree_Strategy_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Pre_TreeNode = e.Node;
            SM_Node node = e.Node.Tag as SM_Node;
            label_SC_CurStatement.Text = node != null ? node.Name : "";
            foreach (Control c in new Control[] { pB_ST_Delete, pB_ST_MoveUp, pB_ST_MoveDown, bt_ActionPreview })
            {
                // The root holds no statement, so editing and preview are turned off.
                c.Enabled = node != null;
            }
            if (node == null)
            {
                return;
            }
            // Padded before indexing the sensors.
            PadSensors(node);
            // While filling, Value_Changed does not mark changes and UpdateData_Node does nothing,
            // so a half-filled panel is never read back.
            bSuspendDraw = true;
            foreach (SensorControlComponent sc in sensorCC)
            {
                SM_Sensor s = node.State.sensors[sc.index];
                if (sc.Max_Teldeno == null)
                {
                    // A line sensor: grey any value, black 1, white 0.
                    sc.Min_Teldeno.BackColor = s.ValMin <= 0 && s.ValMax >= SM_Sensor.FullMax ? Color.Gray : (s.ValMin == 1 ? Color.Black : Color.White);
                    continue;
                }
                SetValue(sc.Min_Teldeno, s.ValMin, sc.Name == AI_Manager.TimePin, false);
                SetValue(sc.Max_Teldeno, s.ValMax, sc.Name == AI_Manager.TimePin, true);
            }
            // Anything other than "||" shows as "&&".
            cb_AddOr.SelectedItem = node.State.AndOr == "||" ? "||" : "&&";
            tb_Adv_State.Text = node.State.Adv_State;
            tb_Adv_Action.Text = node.Action.Adv_Action;
            // Stored values are clamped to the control ranges and saved clamped on the next read
            // back, e.g. a wheel speed of 9 becomes 5.
            nUD_StateOut.Value = Math.Max(nUD_StateOut.Minimum, Math.Min(nUD_StateOut.Maximum, node.Action.actuators[0].val));
            NUD_WheelLeft.Value = Math.Max(NUD_WheelLeft.Minimum, Math.Min(NUD_WheelLeft.Maximum, node.Action.actuators[1].val));
            NUD_WheelRight.Value = Math.Max(NUD_WheelRight.Minimum, Math.Min(NUD_WheelRight.Maximum, node.Action.actuators[2].val));
            cb_LED.SelectedIndex = Math.Max(0, Math.Min(cb_LED.Items.Count - 1, node.Action.actuators[3].val));
            cb_Duration.Text = node.Action.Duration.ToString();
            bSuspendDraw = false;
        }

        // The widest range shows as the control's limit (time: empty) and is read back as FullMax.
        private static void SetValue(Control c, int v, bool bTime, bool bMax)
        {
            NumericUpDown nud = c as NumericUpDown;
            if (nud != null)
            {
                nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, v));
                return;
            }
            // Time is kept in hundredths: 250 shows as "2.5", in the invariant culture whatever
            // the locale; an open bound (min ≤ 0, max ≥ FullMax) shows as empty.
            c.Text = (bMax && v >= SM_Sensor.FullMax) || (!bMax && v <= 0) ? "" : (bTime ? (v / 100f).ToString(System.Globalization.CultureInfo.InvariantCulture) : v.ToString());
        }

        private static int GetValue(Control c, bool bTime, bool bMax)
        {
            NumericUpDown nud = c as NumericUpDown;
            if (nud != null)
            {
                // A max control at its Maximum reads back as FullMax, e.g. compass 359 means no
                // upper limit.
                return bMax && nud.Value >= nud.Maximum ? SM_Sensor.FullMax : (int)nud.Value;
            }
            float f;
            if (!float.TryParse(c.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f))
            {
                // Empty or unreadable text reads as the open bound: 0 for a min, FullMax for a
                // max.
                return bMax ? SM_Sensor.FullMax : 0;
            }
            // Time "2.5" becomes 250; the cast truncates, so finer fractions are lost and other
            // sensors drop their fraction ("3.7" → 3).
            return (int)(bTime ? f * 100 : f);
        }

        /// <summary>
        /// Reads the panel into the statement shown (Pre_TreeNode).
        /// </summary>
        private void UpdateData_Node()
        {
            SM_Node node = Pre_TreeNode == null ? null : Pre_TreeNode.Tag as SM_Node;
            // Does nothing while the panel is being filled or before set-up has built the
            // component lists.
            if (node == null || bSuspendDraw || sensorCC.Count == 0)
            {
                return;
            }
            PadSensors(node);
            foreach (SensorControlComponent sc in sensorCC)
            {
                SM_Sensor s = node.State.sensors[sc.index];
                if (sc.Max_Teldeno == null)
                {
                    // The inverse of AfterSelect: black 1..1, white 0..0, grey 0..FullMax.
                    Color col = sc.Min_Teldeno.BackColor;
                    s.ValMin = col == Color.Black ? 1 : 0;
                    s.ValMax = col == Color.Black ? 1 : (col == Color.White ? 0 : SM_Sensor.FullMax);
                    continue;
                }
                s.ValMin = GetValue(sc.Min_Teldeno, sc.Name == AI_Manager.TimePin, false);
                s.ValMax = GetValue(sc.Max_Teldeno, sc.Name == AI_Manager.TimePin, true);
            }
            node.State.AndOr = cb_AddOr.SelectedItem as string ?? "&&";
            node.State.Adv_State = tb_Adv_State.Text;
            node.Action.Adv_Action = tb_Adv_Action.Text;
            foreach (ActuatorControlComponet ac in actuatorCC)
            {
                ComboBox cb = ac.component as ComboBox;
                // The LED list stores its index (−1 as 0); every other actuator control must be a
                // NumericUpDown, or the cast throws.
                node.Action.actuators[ac.index].val = cb != null ? Math.Max(0, cb.SelectedIndex) : (int)((NumericUpDown)ac.component).Value;
            }
            int d;
            // A duration that is not a number is stored as 0.
            node.Action.Duration = int.TryParse(cb_Duration.Text, out d) ? d : 0;
        }

        /// <summary>
        /// A value edited in the panel is a change of the project; filling the panel is not.
        /// </summary>
        private void Value_Changed(object sender, EventArgs e)
        {
            if (!bSuspendDraw)
            {
                bProjectSaved = false;
            }
        }

        private void pB_IR_Click(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // Cycles grey → black → white → grey; any other colour goes to grey.
            c.BackColor = c.BackColor == Color.Gray ? Color.Black : (c.BackColor == Color.Black ? Color.White : Color.Gray);
            // Stored at once: changing the colour changes no text, so Value_Changed and the usual
            // read back do not cover it.
            UpdateData_Node();
            bProjectSaved = false;
        }

        private void AddStatement(TreeNode parent, int index)
        {
            if (parent == null)
            {
                return;
            }
            // A new statement sits one level below its parent, so the parent must be above the
            // depth limit.
            if (GetTreeLevel(parent) >= SM_AI.tree_max_depth)
            {
                LanHelp.Show("Only 3 levels are supported!", "最多支持3层!");
                return;
            }
            NodeNameForm nnf = new NodeNameForm();
            if (nnf.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The panel is stored before a new statement takes the selection.
            UpdateData_Node();
            TreeNode tn = new TreeNode(nnf.mn_name);
            tn.Name = nnf.mn_name;
            tn.Tag = NewNode(nnf.mn_name);
            // An index past the end appends.
            parent.Nodes.Insert(Math.Min(index, parent.Nodes.Count), tn);
            SetImages(tn, GetTreeLevel(tn));
            parent.ExpandAll();
            tree_Strategy.SelectedNode = tn;
            bProjectSaved = false;
            pB_Scratch.Invalidate();
        }

        private void addLeafAtSubLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode sel = tree_Strategy.SelectedNode;
            // Adds as the last child of the selection; with the root selected it becomes the last
            // top-level statement.
            AddStatement(sel, sel == null ? 0 : sel.Nodes.Count);
        }

        /// <summary>
        /// Adds after the selected statement, or as the last one when the root is selected.
        /// </summary>
        private void pB_ST_Add_Click(object sender, EventArgs e)
        {
            TreeNode sel = tree_Strategy.SelectedNode;
            if (sel == null || sel.Parent == null)
            {
                AddStatement(Root, Root == null ? 0 : Root.Nodes.Count);
            }
            else
            {
                AddStatement(sel.Parent, sel.Index + 1);
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode sel = tree_Strategy.SelectedNode;
            // The root cannot be deleted.
            if (sel == null || sel.Parent == null)
            {
                return;
            }
            if (LanHelp.Show("Remove the statement : " + sel.Text + "?", "要删除语句：" + sel.Text + "吗?",
                RscSYS.Get("Confirm", "确认"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // With Pre_TreeNode null and CState set, moving the selection to the parent neither
            // stores the panel into nor checks the statement about to be removed.
            Pre_TreeNode = null;
            CState = 1;
            tree_Strategy.SelectedNode = sel.Parent;
            CState = 0;
            sel.Remove();
            bProjectSaved = false;
            pB_Scratch.Invalidate();
        }

        private void pB_ST_Delete_Click(object sender, EventArgs e)
        {
            deleteToolStripMenuItem_Click(sender, e);
        }

        private void MoveStatement(int step)
        {
            TreeNode sel = tree_Strategy.SelectedNode;
            // A statement is never moved past either end of its siblings.
            if (sel == null || sel.Parent == null || sel.Index + step < 0 || sel.Index + step >= sel.Parent.Nodes.Count)
            {
                return;
            }
            UpdateData_Node();
            TreeNode parent = sel.Parent;
            int index = sel.Index + step;
            // Removing the selected node moves the selection; CState keeps BeforeSelect from
            // checking during that.
            CState = 1;
            sel.Remove();
            parent.Nodes.Insert(index, sel);
            CState = 0;
            tree_Strategy.SelectedNode = sel;
            bProjectSaved = false;
            pB_Scratch.Invalidate();
        }

        private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveStatement(-1);
        }

        private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveStatement(1);
        }

        private void pB_ST_MoveUp_Click(object sender, EventArgs e)
        {
            MoveStatement(-1);
        }

        private void pB_ST_MoveDown_Click(object sender, EventArgs e)
        {
            MoveStatement(1);
        }

        private void changeNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode sel = tree_Strategy.SelectedNode;
            if (sel == null || sel.Parent == null)
            {
                return;
            }
            NodeNameForm nnf = new NodeNameForm(sel.Name);
            if (nnf.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Key, shown text and statement name are kept equal.
            sel.Name = sel.Text = nnf.mn_name;
            ((SM_Node)sel.Tag).Name = nnf.mn_name;
            bProjectSaved = false;
            pB_Scratch.Invalidate();
        }

        private void CacheStatement(CopyMethod method)
        {
            TreeNode sel = tree_Strategy.SelectedNode;
            if (sel == null || sel.Parent == null)
            {
                return;
            }
            // Stores first so the kept copy has the panel's last edits.
            StoreTree();
            CacheItem.Method = method;
            CacheItem.Node = AI_Manager.CloneTreeNode(sel);
            CacheItem.TreeLevel = GetTreeLevel(sel);
            // 0 while the AI shows Nodes0, otherwise the selected task.
            CacheItem.GameID = AI_Manager.AI.Nodes == AI_Manager.AI.Nodes0 ? 0 : cB_Task.SelectedIndex;
            CacheItem.bCopySubItems = true;
            CacheItem.SelectedNode = sel;
            // A cut clears the selection the same way as a delete before removing the statement.
            if (method == CopyMethod.Cut)
            {
                Pre_TreeNode = null;
                CState = 1;
                tree_Strategy.SelectedNode = sel.Parent;
                CState = 0;
                sel.Remove();
                bProjectSaved = false;
                pB_Scratch.Invalidate();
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
        /// Puts a copy of the kept statement after the selected one (last under the root when the
        /// root is selected), within the depth limit.
        /// </summary>
        private void TreeStripMenuItem_Paste_Click(object sender, EventArgs e)
        {
            TreeNode target = tree_Strategy.SelectedNode;
            if (CacheItem.Node == null || target == null)
            {
                return;
            }
            TreeNode parent = target.Parent == null ? target : target.Parent;
            // The parent's level plus the depth of the kept subtree must stay within
            // tree_max_depth.
            if (GetTreeLevel(parent) + AI_Manager.TreeDepth(CacheItem.Node) > SM_AI.tree_max_depth)
            {
                LanHelp.Show("Only 3 levels are supported!", "最多支持3层!");
                return;
            }
            UpdateData_Node();
            // A fresh clone each time, so one kept statement can be pasted many times without
            // sharing nodes.
            TreeNode node = AI_Manager.CloneTreeNode(CacheItem.Node);
            // With the root selected the copy goes last among the top-level statements, otherwise
            // right after the target.
            parent.Nodes.Insert(target.Parent == null ? parent.Nodes.Count : target.Index + 1, node);
            SetImages(node, GetTreeLevel(node));
            parent.ExpandAll();
            tree_Strategy.SelectedNode = node;
            bProjectSaved = false;
            pB_Scratch.Invalidate();
        }

        private void bt_AdvCon_Edit_Click(object sender, EventArgs e)
        {
            CodeEidtForm cef = new CodeEidtForm(tb_Adv_State.Text);
            if (cef.ShowDialog(this) == DialogResult.OK)
            {
                tb_Adv_State.Text = cef.GetCode();
                // Stored right away, since the text change alone only marks the project changed.
                UpdateData_Node();
                bProjectSaved = false;
            }
        }

        private void bt_AdvAct_Edit_Click(object sender, EventArgs e)
        {
            CodeEidtForm cef = new CodeEidtForm(tb_Adv_Action.Text);
            if (cef.ShowDialog(this) == DialogResult.OK)
            {
                tb_Adv_Action.Text = cef.GetCode();
                UpdateData_Node();
                bProjectSaved = false;
            }
        }
        #endregion

        #region Button skins
        private void bt_AllButtons_MouseHover(object sender, EventArgs e)
        {
            Control bt = (Control)sender;
            ButtonBMPs bmps = bt.Tag as ButtonBMPs;
            // A disabled button keeps its image on hover.
            if (bmps != null && bt.Enabled)
            {
                bt.BackgroundImage = bmps.Hover;
            }
        }

        private void bt_AllButtons_MouseLeave(object sender, EventArgs e)
        {
            Control bt = (Control)sender;
            ButtonBMPs bmps = bt.Tag as ButtonBMPs;
            if (bmps != null)
            {
                // Leaving restores the image that matches Enabled.
                bt.BackgroundImage = bt.Enabled ? bmps.Normal : bmps.Disable;
            }
        }
        #endregion

        #region Scratch panel
        /// <summary>
        /// Blocks start 40 px down, one every 44 px, each drawn 40 px high.
        /// </summary>
        const int SC_Top = 40, SC_Step = 44;

        /// <summary>
        /// The Scratch-style view of the statements (first-step category): one block per
        /// top-level statement, picked with the mouse.
        /// </summary>
        private void InitScratchGUI()
        {
            // Both view switches are hidden when Scratch is not supported.
            bt_UI_SM.Visible = bt_UI_Scartch.Visible = bSupportScratchProgram;
            bInScratchProgram = false;
            if (!bSupportScratchProgram)
            {
                return;
            }
            using (Graphics g = CreateGraphics())
            {
                IntPtr hdc = g.GetHdc();
                try
                {
                    // Physical height (DESKTOPVERTRES) over logical height (VERTRES).
                    int logical = GetDeviceCaps(hdc, 10);
                    // E.g. 2160 physical over 1440 logical gives 1.5.
                    DisplayScaling = logical > 0 ? (float)GetDeviceCaps(hdc, 117) / logical : 1;
                }
                catch (Exception)
                {
                    DisplayScaling = 1;
                }
                // Released after the try, so the DC is freed even when the query fails.
                g.ReleaseHdc(hdc);
            }
            // A zero or negative result falls back to 1.
            if (DisplayScaling <= 0)
            {
                DisplayScaling = 1;
            }
            pB_Scratch.BackgroundImage = LanHelp.iLanShow == LanguageID.CN ? Properties.Resources.SC_Backgound : Properties.Resources.SC_Backgound_EN;
            pB_Start.BackgroundImage = LanHelp.iLanShow == LanguageID.CN ? Properties.Resources.SC_Head_CN : Properties.Resources.SC_Head;
            pB_Add.BackgroundImage = Properties.Resources.NODE_NM_ADD;
            pB_Delete.BackgroundImage = Properties.Resources.NODE_NM_DEL;
            // Subscribed once here; clicks arrive only while the hook is installed in the Scratch
            // view.
            mouseHook.LeftButtonDown += LMouseDown;
        }

        private void bt_UI_Scartch_Click(object sender, EventArgs e)
        {
            // Stored before switching views so the blocks show the current statements.
            StoreTree();
            bInScratchProgram = true;
            panel_Scratch.Visible = true;
            panel_Scratch.BringToFront();
            mouseHook.Install();
            pB_Scratch.Invalidate();
        }

        private void bt_UI_SM_Click(object sender, EventArgs e)
        {
            bInScratchProgram = false;
            mouseHook.Uninstall();
            panel_Scratch.Visible = false;
            // Puts controls back where ControlsPositionStart recorded them.
            foreach (KeyValuePair<Control, Point> kv in ControlsPositionStart)
            {
                kv.Key.Location = kv.Value;
            }
        }

        private void pB_Scratch_Paint(object sender, PaintEventArgs e)
        {
            if (Root == null)
            {
                return;
            }
            Graphics g = e.Graphics;
            bool bCN = LanHelp.iLanShow == LanguageID.CN;
            g.DrawImage(bCN ? Properties.Resources.SC_Head_CN : Properties.Resources.SC_Head, 0, 0, 200, 36);
            int y = SC_Top;
            foreach (TreeNode tn in Root.Nodes)
            {
                bool bSel = tn == tree_Strategy.SelectedNode;
                Bitmap bmp = bSel ? (bCN ? Properties.Resources.SC_OneNode_HL_CN : Properties.Resources.SC_OneNode_HL) : (bCN ? Properties.Resources.SC_OneNode_CN : Properties.Resources.SC_OneNode);
                g.DrawImage(bmp, 0, y, 300, SC_Step - 4);
                g.DrawRectangle(bSel ? Pens.Yellow : Pens.White, 0, y, 300, SC_Step - 4);
                g.DrawString(tn.Text, Font, Brushes.White, 8, y + 12);
                y += SC_Step;
            }
            // An empty tree shows a placeholder block.
            if (Root.Nodes.Count == 0)
            {
                g.DrawImage(bCN ? Properties.Resources.SC_NoneNode_CN : Properties.Resources.SC_NoneNode, 0, y, 300, SC_Step - 4);
                y += SC_Step;
            }
            g.DrawImage(Properties.Resources.SC_End, 0, y, 200, 24);
        }

        /// <summary>
        /// Picks the statement block under the last click (LMouseDown).
        /// </summary>
        private void timer_SC_Tick(object sender, EventArgs e)
        {
            // One tick per start: the timer stops itself first.
            timer_SC.Enabled = false;
            if (!bInScratchProgram || Root == null)
            {
                return;
            }
            // ClickedPt is taken to be in the coordinates of pB_Scratch's parent.
            Point p = new Point(ClickedPt.X - pB_Scratch.Left, ClickedPt.Y - pB_Scratch.Top);
            if (p.X < 0 || p.X > 300 || p.Y < SC_Top)
            {
                return;
            }
            // E.g. y = 130 gives (130 − 40) / 44 = 2, the third block; the 4 px gap counts toward
            // the block above.
            int index = (p.Y - SC_Top) / SC_Step;
            if (index < Root.Nodes.Count)
            {
                tree_Strategy.SelectedNode = Root.Nodes[index];
                pB_Scratch.Invalidate();
            }
        }

        private void pB_Add_Click(object sender, EventArgs e)
        {
            pB_ST_Add_Click(sender, e);
        }

        private void pB_Delete_Click(object sender, EventArgs e)
        {
            deleteToolStripMenuItem_Click(sender, e);
        }
        #endregion
    }
}

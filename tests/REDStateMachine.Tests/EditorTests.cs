using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CS.Base.Doc;
using DRANEBEX.AI;
using RED_StateMachine;
using Xunit;
using static REDStateMachine.Tests.Editor;

namespace REDStateMachine.Tests
{
    /// <summary>
    /// The editor's jobs, each through its own handlers.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class EditorTests
    {
        /// <summary>
        /// Handler names for adding a leaf below the selection (Sub) or beside it (Cur).
        /// </summary>
        const string Sub = "addLeafAtSubLevelToolStripMenuItem_Click";
        const string Cur = "addLeafAtCurrentLevelToolStripMenuItem_Click";

        [Fact]
        public void OpensWithTheInterfaceBoundToThePanels()
        {
            RED_StateMachineForm form = Open();
            Assert.Equal(14, AI_Manager.Sensors.Count);
            Assert.Equal(4, AI_Manager.Actions.Count);
            Assert.Equal(9, AI_Manager.AI.GVariables.Count);
            Assert.Empty(Root(form).Nodes);
            // The duration box offers 64 choices.
            Assert.Equal(64, Get<ComboBox>(form, "cb_Duration").Items.Count);
            form.Dispose();
        }

        [Fact]
        public void AWrongKeyClosesTheEditor()
        {
            Open().Dispose();
            RED_StateMachineForm form = new RED_StateMachineForm("not the key");
            form.Show();
            Application.DoEvents();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void NewProjectStampsTheVersionAndNamesTheTree()
        {
            RED_StateMachineForm form = Open();
            NewProject(form);
            Assert.Equal("P1", AI_Manager.AI.ProjectName);
            Assert.StartsWith("RSC_AI2023:", AI_Manager.AI.AIVersion);
            Assert.StartsWith("TeamA", Root(form).Text);
            form.Dispose();
        }

        [Fact]
        public void StatementsAreAddedRenamedMovedCopiedCutPastedAndDeleted()
        {
            RED_StateMachineForm form = Open();
            NewProject(form);
            Select(form, Root(form));
            Add(form, "A", "bt_Statement_Add_Click");
            TreeNode b = Add(form, "B", Cur);
            Add(form, "B1", Sub);
            // B1 is renamed to B2 while it is selected, which proves later that children survive
            // the copy.
            Name("B2");
            Click(form, "changeNameToolStripMenuItem_Click");
            Select(form, b);
            // B moves above A. The copy that follows takes B together with its child.
            Click(form, "bt_Statement_MoveUp_Click");
            Click(form, "TreeStripMenuItem_Copy_Click");
            Select(form, Root(form).Nodes[1]);
            // The paste goes after the selected node A, giving B, A, B. Its child's Tag is a new
            // object, not shared.
            Click(form, "TreeStripMenuItem_Paste_Click");
            Assert.Equal(new[] { "B", "A", "B" }, Root(form).Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.NotSame(b.Nodes[0].Tag, Root(form).Nodes[2].Nodes[0].Tag);
            Select(form, Root(form).Nodes[1]);
            Click(form, "TreeStripMenuItem_Cut_Click");
            Select(form, Root(form));
            // Cutting A and pasting at the root appends it at the end.
            Click(form, "TreeStripMenuItem_Paste_Click");
            Assert.Equal(new[] { "B", "B", "A" }, Root(form).Nodes.Cast<TreeNode>().Select(n => n.Text));
            // This confirms the delete prompt, so one of the three top nodes is removed.
            Answer(DialogResult.Yes);
            Click(form, "bt_Statement_Del_Click");
            // The tree is copied into AI.Nodes before they are counted.
            AI_Manager.SaveTree(Root(form));
            Assert.Equal(2, AI_Manager.AI.Nodes.Count);
            Assert.Equal("B2", AI_Manager.AI.Nodes[1].SubNodes[0].Name);
            form.Dispose();
        }

        [Fact]
        public void TypeAndActionValuesGoIntoTheStatement()
        {
            RED_StateMachineForm form = Open();
            NewProject(form);
            Select(form, Root(form));
            TreeNode a = Add(form, "A", Sub);
            Get<RadioButton>(form, "rB_ST_Super").Checked = true;
            Get<NumericUpDown>(form, "nUD_WheelLeft").Value = 3;
            Get<ComboBox>(form, "cb_KeyAction").SelectedIndex = 2;
            // Selecting another node stores the panel values into A. Wheel left goes to
            // actuators[1], and key action index 2 is Stop.
            Select(form, Root(form));
            SM_Node n = (SM_Node)a.Tag;
            Assert.Equal(ACTION_TYPE.Super, n.Action.type);
            Assert.Equal(3, n.Action.actuators[1].val);
            Assert.Equal(TribotKeyAction.Stop, n.Action.KeyAction);
            Assert.Equal(2, a.ImageIndex);
            form.Dispose();
        }

        [Fact]
        public void AdvancedTextIsEditedAndSyntaxChecked()
        {
            RED_StateMachineForm form = Open();
            NewProject(form);
            Select(form, Root(form));
            TreeNode a = Add(form, "A", Sub);
            OnDialog<CodeEidtForm>(f => { Get<TextBox>(f, "tb_Code").Text = "US_Front > 10"; f.DialogResult = DialogResult.OK; });
            Click(form, "bt_AdvCon_Edit_Click");
            OnDialog<CodeEidtForm>(f => { Get<TextBox>(f, "tb_Code").Text = "WheelLeft = 2;"; f.DialogResult = DialogResult.OK; });
            Click(form, "bt_AdvAct_Edit_Click");
            Assert.Equal("US_Front > 10", ((SM_Node)a.Tag).State.Adv_State);
            Assert.Equal("WheelLeft = 2;", ((SM_Node)a.Tag).Action.Adv_Action);
            // An array is used so the by-reference error text comes back in bad[2].
            object[] bad = { "US_Front >", "", "" };
            Assert.False((bool)Call(form, "CheckStatement", bad));
            Assert.Contains("error", (string)bad[2]);
            Assert.True((bool)Call(form, "CheckStatement", "Compass < 90 && CurGame == 0", "LED_1 = 1; Duration = 3;", ""));
            form.Dispose();
        }

        [Fact]
        public void StatesAreDefinedInTheStateManager()
        {
            RED_StateMachineForm form = Open();
            // Dialog handlers are queued in the order the dialogs open.
            OnDialog<AddStateFrm>(f => { Get<TextBox>(f, "tb_Name").Text = "Found"; Click(f, "bt_OK_Click"); });
            OnDialog<StateManagerFrm>(f =>
            {
                Click(f, "bt_Add_Click");
                Get<TextBox>(f, "tb_Adv_State").Text = "US_Front >";
                OnDialog<AddStateFrm>(d => { Get<TextBox>(d, "tb_Name").Text = "Second"; Click(d, "bt_OK_Click"); });
                Answer(DialogResult.OK);
                Click(f, "bt_Add_Click");
                // After the message is answered, the selection stays on Found.
                Assert.Equal("Found", Get<ListBox>(f, "lB_States").SelectedItem.ToString());
                f.Close();
            });
            Click(form, "bt_DefineState_Click");
            Assert.Equal("US_Front >", AI_Manager.AI.States.Single(s => s.Name == "Found").Adv_State);
            Assert.Contains("Found", Get<ComboBox>(form, "cb_ExitState").Items.Cast<object>());
            form.Dispose();
        }

        [Fact]
        public void FunctionsAndGlobalVariablesAreEdited()
        {
            RED_StateMachineForm form = Open();
            OnDialog<FunctionEidtForm>(f => { Get<RichTextBox>(f, "rb_SourceCode").Text = "CurGame = 1;"; Click(f, "bt_Ok_Click"); });
            Click(form, "bt_Edit_AIFun_Click");
            Assert.Equal("CurGame = 1;", AI_Manager.AI.funcGameStart);
            FunctionEidtForm fe = new FunctionEidtForm("", "");
            fe.Show();
            // A number key picks no keyword.
            Call(fe, "rb_SourceCode_KeyDown", null, new KeyEventArgs(Keys.NumPad1));
            Assert.Null(Get<ListBox>(fe, "lB_Keywords").SelectedItem);
            fe.Dispose();
            OnDialog<GlobalVariableForm>(f =>
            {
                Get<TextBox>(f, "tb_Name").Text = "Speed";
                Get<TextBox>(f, "tb_Value").Text = "5";
                Click(f, "bt_Add_Click");
                f.DialogResult = DialogResult.OK;
            });
            Click(form, "bt_Add_GlobalVariables_Click");
            Assert.Contains(AI_Manager.AI.GVariables, v => v.Name == "Speed" && v.InitialValue == "5");
            form.Dispose();
        }

        [Fact]
        public void CAndPythonSourceAreShown()
        {
            RED_StateMachineForm form = Open();
            NewProject(form);
            Select(form, Root(form));
            Add(form, "A", Sub);
            Get<NumericUpDown>(form, "nUD_WheelLeft").Value = 3;
            string c = null, py = null;
            OnDialog<CodeEidtForm>(f => { c = Get<TextBox>(f, "tb_Code").Text; f.Close(); });
            Click(form, "bt_CSharp_Click");
            OnDialog<CodeEidtForm>(f => { py = Get<TextBox>(f, "tb_Code").Text; f.Close(); });
            Click(form, "bt_Gen_Python_Click");
            Assert.Contains("void Game0(void)", c);
            Assert.Contains("WheelLeft = 3;", c);
            Assert.Contains("def Game0():", py);
            Assert.Equal(AI_SourceCodeType.ASCT_C, AI_Manager.SourceCodeType);
            form.Dispose();
        }

        [Fact]
        public void ProjectsAreSavedAndTheEditorOpensWithOne()
        {
            RED_StateMachineForm form = Open();
            NewProject(form);
            Select(form, Root(form));
            Add(form, "A", Sub);
            Add(form, "A1", Sub);
            // The path is built by concatenation, so ProjectFolder has to end with a separator.
            string path = AI_Manager.AI.ProjectFolder + "P2.smp";
            Assert.True((bool)Call(form, "Inner_Save_Strategy", path));
            // XML serialization writes the space in "SM Nodes0" as _x0020_.
            Assert.Contains("SM_x0020_Nodes0", File.ReadAllText(path));
            form.Dispose();

            form = Open(path);
            Assert.Equal("P2", AI_Manager.AI.ProjectName);
            Assert.Equal("A1", Root(form).Nodes[0].Nodes[0].Text);
            Assert.StartsWith("TeamA", Root(form).Text);
            form.Dispose();
        }

        /// <summary>
        /// These load the built AI library on Linux.
        /// </summary>
        [DllImport("libdl.so.2")] static extern IntPtr dlopen(string file, int mode);
        [DllImport("libdl.so.2")] static extern IntPtr dlsym(IntPtr handle, string name);
        delegate void AILoop();

        [Fact]
        public void BuildAndTestHandsTheAIBackAndUploadPlacesIt()
        {
            RED_StateMachineForm form = Open(null, RscSYS.RSCAppID.RWA);
            NewProject(form);
            Click(form, "bt_World2_Click");
            Select(form, Root(form));
            Add(form, "A", Sub);
            Add(form, "A1", Sub);
            Get<RadioButton>(form, "rB_ST_Super").Checked = true;
            Get<NumericUpDown>(form, "nUD_WheelLeft").Value = 3;
            Answer(DialogResult.OK);
            Click(form, "bt_Uploader_Click");
            // Upload places the library, named 123456.dll, in the robot folder.
            Assert.True(File.Exists(CSF.Get(CSFolder.CSRS_Bot) + "123456.dll"));
            bool called = false;
            form.TeldenoFrmAction_AftAIClose += () => called = true;
            // The red button is the sender, so the test runs as red (bTestingBlue false).
            Click(form, "bt_PlayAI_Click", Get<Button>(form, "bt_PlayAIRed"));
            Assert.True(called);
            Assert.False(form.bTestingBlue);
            Assert.True(File.Exists(form.AIDLL));
            Assert.False(form.Visible);
            Assert.Single(Messages);
            form.Dispose();
            // Positions left as shown hold anywhere on the field: in world 2 (a position in cm) the
            // AI acts.
            IntPtr ai = dlopen(form.AIDLL, 2);
            Marshal.WriteInt32(dlsym(ai, "PositionX"), 150);
            Marshal.WriteInt32(dlsym(ai, "PositionY"), 90);
            Marshal.WriteInt32(dlsym(ai, "CurGame"), 1);
            Marshal.GetDelegateForFunctionPointer<AILoop>(dlsym(ai, "AILoop"))();
            Assert.Equal(3, Marshal.ReadInt32(dlsym(ai, "WheelLeft")));
        }

        [Fact]
        public void WorldsAndTasksHaveTheirOwnStatementsHelpAndCloseHides()
        {
            RED_StateMachineForm form = Open();
            NewProject(form);
            Select(form, Root(form));
            Add(form, "A", Sub);
            // Each world keeps its own tree, and switching back shows world 1's statements again.
            Click(form, "bt_World2_Click");
            Assert.Empty(Root(form).Nodes);
            Assert.Contains("World2", Root(form).Text);
            Click(form, "bt_World1_Click");
            Assert.Equal("A", Root(form).Nodes[0].Text);
            ComboBox task = Get<ComboBox>(form, "cB_Task");
            task.Items.AddRange(new object[] { "Task 1", "Task 2" });
            // Choosing a task sets the assessment's current task and shows an empty tree.
            task.SelectedIndex = 1;
            Assert.Equal(1, CSF.Assessment_CurTask);
            Assert.True(form.bUpdateCurTask);
            Assert.Empty(Root(form).Nodes);
            Answer(DialogResult.OK);
            Click(form, "bt_Help_Click");
            Assert.Contains("help file", Messages.Last());
            bool called = false;
            form.TeldenoFrmAction_AftAIClose += () => called = true;
            // Close hides the form and raises AftAIClose. It does not dispose the form.
            form.Close();
            Assert.True(called);
            Assert.False(form.Visible);
            Assert.False(form.IsDisposed);
            form.Dispose();
        }
    }
}

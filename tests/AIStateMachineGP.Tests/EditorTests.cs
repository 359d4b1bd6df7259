using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CBase;
using CS.AI.StateMachine.GP;
using CS.Base.Doc;
using DRANEBEX.AI;
using CodeEidtForm = RED_StateMachine.CodeEidtForm;
using CreateProjFrm = RED_StateMachine.CreateProjFrm;
using FunctionEidtForm = RED_StateMachine.FunctionEidtForm;
using GlobalVariableForm = RED_StateMachine.GlobalVariableForm;
using NodeNameForm = RED_StateMachine.NodeNameForm;
using Xunit;
using static AIStateMachineGP.Tests.Editor;

namespace AIStateMachineGP.Tests
{
    /// <summary>
    /// The jobs of NorleFen's AI editor, each through its own handlers.
    /// </summary>
    [Collection("CurrentDirectory")]
    public class EditorTests
    {
        /// <summary>
        /// Constructing the form alone must clear ADC/AP, write the Python button image and
        /// register MySMS, all before any Show.
        /// </summary>
        [Fact]
        public void StartClearsTheMediaFoldersAndAWrongKeyClosesTheEditor()
        {
            string root = NewRoot();
            // A stale subfolder and file under ADC/AP must both be gone afterwards, so only the
            // freshly written EN_AP.png is left.
            Directory.CreateDirectory(Path.Combine(root, "ADC", "AP", "Sub"));
            File.WriteAllText(Path.Combine(root, "ADC", "AP", "old.bmp"), "x");
            RED_StateMachineForm form = Make();
            Assert.Equal(new[] { "EN_AP.png" }, Directory.GetFileSystemEntries(Path.Combine(root, "ADC", "AP")).Select(Path.GetFileName));
            Assert.True(File.Exists(Path.Combine(root, "ADC", "Py", "PyBtFuncBt_OnAIPanel.png")));
            Assert.Contains("MySMS", AI_Manager.AI.DefinedWords);
            bool returned = false;
            form.TeldenoFrmAction_AftAIClose = () => returned = true;
            // With the key rejected, Show must dispose the form and still fire the after-close
            // callback.
            form.Show();
            // The pump lets anything posted during Show run before the checks.
            Application.DoEvents();
            Assert.True(form.IsDisposed);
            Assert.True(returned);
        }

        [Fact]
        public void ProjectsAreMadeSavedAndOpened()
        {
            RED_StateMachineForm form = Open();
            string dir = Path.Combine(Environment.CurrentDirectory, "proj");
            // The handler is registered before the click that opens the dialog, because the dialog
            // is modal and the click does not return until it closes.
            OnDialog<CreateProjFrm>(f =>
            {
                Get<TextBox>(f, "tb_ProjName").Text = "P1";
                Get<TextBox>(f, "tb_ProjFolder").Text = dir;
                // The space is dropped: the root reads "P1 (TeamA)" and TeamName loads back as
                // "TeamA".
                Get<TextBox>(f, "tb_TeamName").Text = "Team A";
                Click(f, "bt_OK_Click");
            });
            Click(form, "bt_NewProject_Click");
            // A new project starts with three global variables.
            Assert.Equal(3, AI_Manager.AI.GVariables.Count);
            Assert.Equal("P1 (TeamA)", Root(form).Text);
            Add(form, "Go", "addLeafAtSubLevelToolStripMenuItem_Click");
            // The folder is created before the first save so Inner_Save_Strategy can write P1.smp
            // and return true.
            Directory.CreateDirectory(dir);
            Assert.True((bool)Call(form, "Inner_Save_Strategy", Path.Combine(dir, "P1.smp")));
            Add(form, "Stop", "pB_ST_Add_Click");
            // This save gets no path, yet the reload shows both Go and Stop, so it reuses the path
            // from the earlier save.
            Click(form, "bt_Save_Strategy_Click");
            form.Dispose();

            // A fresh form proves the nodes and team name below come from P1.smp and not from
            // memory.
            form = Open();
            Call(form, "Inner_Load_Strategy", Path.Combine(dir, "P1.smp"));
            Assert.Equal(new[] { "Go", "Stop" }, Root(form).Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("TeamA", AI_Manager.AI.TeamName);
            form.Dispose();
        }

        [Fact]
        public void AValueEditedAfterASaveIsAskedAboutByNewProject()
        {
            RED_StateMachineForm form = Open();
            TreeNode a = Add(form, "A", "addLeafAtSubLevelToolStripMenuItem_Click");
            NumericUpDown wheel = Get<NumericUpDown>(form, "NUD_WheelLeft");
            wheel.Value = 3;
            Add(form, "B", "pB_ST_Add_Click");
            Assert.True((bool)Call(form, "Inner_Save_Strategy", Path.Combine(Environment.CurrentDirectory, "P1.smp")));
            // Re-selecting a node after the save must not by itself mark the project as changed.
            Tree(form).SelectedNode = a;
            Assert.True(Get<bool>(form, "bProjectSaved"));
            // Only this edit after the save makes New Project ask whether to save.
            wheel.Value = 2;
            bool asked = false;
            // Answer No to the save question, then cancel the project dialog so no new project is
            // made.
            OnDialog<Form>(f => { asked = true; f.DialogResult = DialogResult.No; });
            OnDialog<CreateProjFrm>(f => f.DialogResult = DialogResult.Cancel);
            Click(form, "bt_NewProject_Click");
            Assert.True(asked);
            form.Dispose();
        }

        [Fact]
        public void StatementsAreEditedInTheTreeAndThePanel()
        {
            RED_StateMachineForm form = Open();
            TreeNode a = Add(form, "A", "addLeafAtSubLevelToolStripMenuItem_Click");
            Add(form, "A1", "addLeafAtSubLevelToolStripMenuItem_Click");
            Get<NumericUpDown>(form, "NUD_WheelLeft").Value = 3;
            // IR_L1 becomes the range 1..1. The 1.5 typed into tb_Time_Min is kept as ValMin 150
            // in sensors[15] but printed as Time >= 1.5 in the source.
            Click(form, "pB_IR_Click", Get<PictureBox>(form, "pB_IR_L1"));
            Get<TextBox>(form, "tb_Time_Min").Text = "1.5";
            Tree(form).SelectedNode = a;
            Click(form, "TreeStripMenuItem_Copy_Click");
            // The pasted copy becomes the selected node, so the rename and the move up act on it,
            // giving B then A.
            Click(form, "TreeStripMenuItem_Paste_Click");
            OnDialog<NodeNameForm>(f => { Get<TextBox>(f, "tb_Name").Text = "B"; Click(f, "bt_OK_Click"); });
            Click(form, "changeNameToolStripMenuItem_Click");
            Click(form, "moveUpToolStripMenuItem_Click");
            Assert.Equal(new[] { "B", "A" }, Root(form).Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The tree must be stored before the generated source is read.
            Call(form, "StoreTree");
            Assert.Contains("(IR_L1 >= 1 && IR_L1 <= 1) && (Time >= 1.5 && Time <= 1000)", AI_Manager.GetAISource());
            // Nodes[1] is now the original A. Once it is cut, its SM_Node is still reachable
            // through a.Tag.
            Tree(form).SelectedNode = Root(form).Nodes[1];
            Click(form, "TreeStripMenuItem_Cut_Click");
            // Yes is queued for the confirmation the delete below asks.
            OnDialog<Form>(f => f.DialogResult = DialogResult.Yes);
            // This is B's copy of A1; deleting it leaves B with no sub-nodes.
            Tree(form).SelectedNode = Root(form).Nodes[0].Nodes[0];
            Click(form, "deleteToolStripMenuItem_Click");
            Call(form, "StoreTree");
            SM_Node b = AI_Manager.AI.Nodes.Single();
            Assert.Equal("B", b.Name);
            Assert.Empty(b.SubNodes);
            // The cut node keeps A1 with the panel values: wheel 3 in actuators[1], max 1 from
            // IR_L1 in sensors[5], min 150 from 1.5 in sensors[15].
            SM_Node a1 = ((SM_Node)a.Tag).SubNodes[0];
            Assert.Equal(3, a1.Action.actuators[1].val);
            Assert.Equal(1, a1.State.sensors[5].ValMax);
            Assert.Equal(150, a1.State.sensors[15].ValMin);
            form.Dispose();
        }

        [Fact]
        public void ActionPreviewHandsTheSpeedsToThePreviewRobot()
        {
            RED_StateMachineForm form = Open();
            Add(form, "A", "addLeafAtSubLevelToolStripMenuItem_Click");
            Get<NumericUpDown>(form, "NUD_WheelRight").Value = -2;
            Get<ComboBox>(form, "cb_LED").SelectedIndex = 1;
            Button bt = Get<Button>(form, "bt_ActionPreview");
            // Preview copies the right speed and the LED index into the AP_ fields, then disables
            // its own button and shows the Disable image.
            Click(form, "bt_ActionPreview_Click");
            Assert.True(form.bActionTest);
            Assert.Equal(-2, form.AP_SpeedRight);
            Assert.Equal(1, form.AP_LED);
            Assert.False(bt.Enabled);
            Assert.Same(((ButtonBMPs)bt.Tag).Disable, bt.BackgroundImage);
            // After bActionTest is cleared, the button comes back through
            // UpdateActionPreviewButton.
            form.bActionTest = false;
            form.UpdateActionPreviewButton();
            Assert.True(bt.Enabled);
            form.Dispose();
        }

        [Fact]
        public async Task TestPlayBuildsTheAIAndHandsItToTheControlPanel()
        {
            RED_StateMachineForm form = Open();
            Add(form, "A", "addLeafAtSubLevelToolStripMenuItem_Click");
            string played = null;
            bool closed = false;
            // AI_Play is replaced so nothing runs; it only records the file TestPlay built.
            form.AI_Play = (file, bLoad, bPause) => { played = file; return Task.FromResult(0); };
            // bAITestPlay is read at callback time, so it must already be true when the editor
            // hands over.
            form.TeldenoFrmAction_AftAIClose = () => closed = form.bAITestPlay;
            await (Task)Call(form, "TestPlay");
            Assert.True(File.Exists(played));
            Assert.True(closed);
            // Handing over hides the editor instead of disposing it.
            Assert.False(form.Visible);
            form.Dispose();
        }

        [Fact]
        public async Task WithPythonChosenTestPlayBuildsAPythonAI()
        {
            // Both the language and the source type are process-wide, so finally resets them for
            // the tests that follow.
            LanHelp.iProgLan = ProgramLan.Python;
            try
            {
                RED_StateMachineForm form = Open();
                Add(form, "A", "addLeafAtSubLevelToolStripMenuItem_Click");
                string played = null;
                form.AI_Play = (file, bLoad, bPause) => { played = file; return Task.FromResult(0); };
                await (Task)Call(form, "TestPlay");
                Assert.EndsWith(".py", played);
                form.Dispose();
            }
            finally
            {
                LanHelp.iProgLan = ProgramLan.NotDef;
                AI_Manager.Set_AI_SourceCodeType(AI_SourceCodeType.ASCT_C);
            }
        }

        [Fact]
        public void ToolbarEditsVariablesAndAIFunctionsAndShowsTheSources()
        {
            RED_StateMachineForm form = Open();
            // A click reaches each toolbar button: none lies under another.
            foreach (Control b in form.Controls.Cast<Control>().Where(b => b.Visible && b.Top == 12))
                Assert.Same(b, form.GetChildAtPoint(new Point(b.Left + b.Width / 2, b.Top + b.Height / 2), GetChildAtPointSkip.Invisible));
            // The variable added here is declared in the C source as int Speed = 0.
            OnDialog<GlobalVariableForm>(f => { Get<TextBox>(f, "tb_Name").Text = "Speed"; Click(f, "bt_Add_Click"); f.DialogResult = DialogResult.OK; });
            Get<Button>(form, "bt_Add_Var").PerformClick();
            // The GameStart body appears in both sources: indented four spaces after CRLF in C,
            // and under def GameStart(): in Python.
            OnDialog<FunctionEidtForm>(f => { Get<RichTextBox>(f, "rb_SourceCode").Text = "Speed = 2;"; Click(f, "bt_Ok_Click"); });
            Get<Button>(form, "bt_Edit_AIFun").PerformClick();
            string c = null, py = null;
            // Each viewer is read and closed from its handler, registered just before the button
            // that opens it.
            OnDialog<CodeEidtForm>(f => { c = Get<TextBox>(f, "tb_Code").Text; f.Close(); });
            Get<Button>(form, "bt_CSharp").PerformClick();
            OnDialog<CodeEidtForm>(f => { py = Get<TextBox>(f, "tb_Code").Text; f.Close(); });
            Get<Button>(form, "pB_UI_Python").PerformClick();
            Assert.Contains("int Speed = 0;", c);
            Assert.Contains("void GameStart(void)\r\n{\r\n    Speed = 2;", c);
            Assert.Contains("def GameStart():", py);
            form.Dispose();
        }

        [Fact]
        public void BuildAndUploadMakeTheProjectsAIAndHelpIsOpened()
        {
            RED_StateMachineForm form = Open();
            // The trailing separator is kept because the paths checked below are built by plain
            // concatenation.
            string dir = Path.Combine(Environment.CurrentDirectory, "proj") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            AI_Manager.AI.ProjectFolder = dir;
            AI_Manager.AI.ProjectName = "P1";
            Add(form, "A", "addLeafAtSubLevelToolStripMenuItem_Click");
            // OK answers the message shown after the build.
            OnDialog<Form>(f => f.DialogResult = DialogResult.OK);
            Get<Button>(form, "bt_BuildRealAI").PerformClick();
            Assert.True(File.Exists(dir + "P1.smp") && File.Exists(dir + "P1.dll"));
            OnDialog<Form>(f => f.DialogResult = DialogResult.OK);
            Get<Button>(form, "bt_Uploader").PerformClick();
            // Upload must leave 123456.dll in the CSRS_Bot folder.
            Assert.True(File.Exists(CSF.Get(CSFolder.CSRS_Bot) + "123456.dll"));
            string msg = null;
            OnDialog<Form>(f => { msg = Get<string>(f, "msgbox_text"); f.DialogResult = DialogResult.OK; });
            // OnClick is protected, so it is reached through Call. With no help file present, the
            // missing-file message is shown.
            Call(Get<PictureBox>(form, "pB_Help"), "OnClick", EventArgs.Empty);
            Assert.Contains("help file is missing", msg);
            form.Dispose();
        }

        [Fact]
        public void ClosingHidesTheEditorAndReturnsToTheControlPanel()
        {
            RED_StateMachineForm form = Open();
            bool? active = null;
            int returned = 0;
            form.MyActiveSatusUpdate = b => active = b;
            form.TeldenoFrmAction_AftAIClose = () => returned++;
            // A frame shown while the form is visible must reach picCamera.
            form.AP_BK_BMP_Handler(new Bitmap(64, 48), true);
            Assert.NotNull(Get<PictureBox>(form, "picCamera").BackgroundImage);
            form.bAITestPlay = true;
            // Close becomes a hide: the form stays alive, the callback runs exactly once,
            // bAITestPlay is cleared and false is reported as the active status.
            form.Close();
            Assert.False(form.IsDisposed || form.Visible);
            Assert.Equal(1, returned);
            Assert.False(form.bAITestPlay);
            Assert.False(active);
            Image shown = Get<PictureBox>(form, "picCamera").BackgroundImage;
            // While hidden, frames are ignored and the old image stays.
            form.AP_BK_BMP_Handler(new Bitmap(64, 48), true);
            Assert.Same(shown, Get<PictureBox>(form, "picCamera").BackgroundImage);
            form.Dispose();
        }

        [Fact]
        public void TasksHaveTheirOwnStatementsAndGoToTheControlPanel()
        {
            RED_StateMachineForm form = Open();
            form.TaskStrings.AddRange(new[] { "Task 1", "Task 2" });
            // Hide and Show again so the combo is refilled from TaskStrings.
            form.Hide();
            CSF.Assessment_CurTask = 0;
            form.Show();
            ComboBox cb = Get<ComboBox>(form, "cB_Task");
            Assert.Equal(2, cb.Items.Count);
            // Filling the combo must not count as a task change; only setting SelectedIndex does.
            Assert.False(form.bUpdateCurTask);
            cb.SelectedIndex = 1;
            Assert.True(form.bUpdateCurTask);
            Assert.Equal(1, CSF.Assessment_CurTask);
            // Choosing index 1 switches Nodes to Nodes1.
            Assert.Same(AI_Manager.AI.Nodes1, AI_Manager.AI.Nodes);
            form.Dispose();
        }

        [Fact]
        public void AClickOnTheScratchPanelSelectsThatStatement()
        {
            RED_StateMachineForm form = Open();
            Add(form, "A", "addLeafAtSubLevelToolStripMenuItem_Click");
            // Selecting the root before each add makes A and B siblings.
            Tree(form).SelectedNode = Root(form);
            Add(form, "B", "addLeafAtSubLevelToolStripMenuItem_Click");
            Tree(form).SelectedNode = Root(form);
            Click(form, "bt_UI_Scartch_Click");
            Control panel = Get<Control>(form, "panel_Scratch");
            Control pb = Get<Control>(form, "pB_Scratch");
            // LMouseDown takes a hook struct in screen coordinates. The point, 94 pixels below
            // pB_Scratch's top, must land on B.
            Point p = panel.PointToScreen(new Point(pb.Left + 20, pb.Top + 40 + 44 + 10));
            MouseHook.MSLLHOOKSTRUCT ms = new MouseHook.MSLLHOOKSTRUCT();
            ms.pt.x = p.X;
            ms.pt.y = p.Y;
            Call(form, "LMouseDown", ms);
            // The selection only shows after the timer tick, so the tick is called by hand.
            Click(form, "timer_SC_Tick");
            Assert.Equal("B", Tree(form).SelectedNode.Text);
            Assert.Equal("B", Get<Label>(form, "label_SC_CurStatement").Text);
            form.Dispose();
        }
    }
}

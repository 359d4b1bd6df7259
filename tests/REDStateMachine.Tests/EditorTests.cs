using System.IO;
using System.Windows.Forms;
using DRANEBEX.AI;
using RED_StateMachine;
using Xunit;
using static REDStateMachine.Tests.Editor;

namespace REDStateMachine.Tests
{
    [Collection("CurrentDirectory")]
    public class EditorTests
    {
        [Fact]
        public void OpensWithTheInterfaceBoundToThePanels()
        {
            RED_StateMachineForm form = Open();
            Assert.Equal(14, AI_Manager.Sensors.Count);
            Assert.Equal(4, AI_Manager.Actions.Count);
            Assert.Equal(9, AI_Manager.AI.GVariables.Count);
            Assert.Empty(Root(form).Nodes);
            Assert.Equal(64, Get<ComboBox>(form, "cb_Duration").Items.Count);
            form.Dispose();
        }
    }
}

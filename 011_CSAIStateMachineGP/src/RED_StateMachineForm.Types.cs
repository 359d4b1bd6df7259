using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CS.AI.StateMachine.GP
{
    /// <summary>
    /// Test play handed to the control program: the AI file, whether the control program loads
    /// it into the robot itself, and whether the game pauses when it starts.
    /// </summary>
    public delegate Task AITestFunc(string AI_File, bool bLoadAI, bool bPause);

    /// <summary>
    /// The three skins of a picture button: normal, mouse over and disabled.
    /// </summary>
    public class ButtonBMPs
    {
        public Bitmap Normal;
        public Bitmap Hover;
        public Bitmap Disable;

        public ButtonBMPs(Bitmap normal, Bitmap hover, Bitmap disable)
        {
            Normal = normal;
            Hover = hover;
            Disable = disable;
        }
    }

    public partial class RED_StateMachineForm : Form
    {
        /// <summary>
        /// Called when the editor closes, so the control panel can take over again.
        /// </summary>
        public delegate void ControlFormAction_AfterAIFormClose();

        private enum CopyMethod
        {
            Copy,
            Cut
        }

        /// <summary>
        /// One pending copy or cut of a statement of the tree.
        /// </summary>
        private class CopyItemClass
        {
            public RED_StateMachineForm.CopyMethod Method;
            public TreeNode Node;
            public int TreeLevel;
            public int GameID;
            public bool bCopySubItems;
            public TreeNode SelectedNode;
        }

        /// <summary>
        /// A sensor's minimum, maximum and display controls under one condition slot and name.
        /// </summary>
        private struct SensorControlComponent
        {
            public Control Min_Teldeno;
            public Control Max_Teldeno;
            public Control Disp_Teldeno;
            public int index;
            public string Name;
        }

        /// <summary>
        /// An actuator's control under one action slot.
        /// </summary>
        private struct ActuatorControlComponet
        {
            public Control component;
            public int index;
        }
    }
}

/*
 * Adds one public field of type ControlFormAction_AfterAIFormClose to the shared form class.
 */
using System.Windows.Forms;

using CS.Base.Doc;


namespace RED_StateMachine
{
    public partial class RED_StateMachineForm : Form
    {
        public ControlFormAction_AfterAIFormClose TeldenoFrmAction_AftAIClose;
    }
}

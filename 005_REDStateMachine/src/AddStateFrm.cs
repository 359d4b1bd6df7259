using CS.Base.Doc;

namespace RED_StateMachine
{
    /// <summary>
    /// Asks for the name of a new state (StateName): the name dialog with the state's texts.
    /// </summary>
    public class AddStateFrm : NodeNameForm
    {
        public string StateName
        {
            get { return mn_name; }
        }

        public AddStateFrm()
        {
            this.lb_Name.Text = RscSYS.Get("State:", "状态：");
            this.Name = "AddStateFrm";
            this.Text = RscSYS.Get("New State", "新状态");
        }
    }
}

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DRANEBEX.AI
{
    public enum ACTION_TYPE
    {
        Default,
        Super,
        NonInterupt,
        NON_INTERUPT = NonInterupt,
        AIACTIONTYPE_WHEEL,
    }

    public enum TribotKeyAction
    {
        None, Start, Stop, Reset, HitBall, PickUp, Drop, GotoLoad, SuperfanOn, SuperfanOff, LiftUpLSB,
        Deposit_1, Deposit_2, FindObject, Teleport_1, Teleport_2, Teleport_3,
        TurnTo0deg, TurnTo45deg, TurnTo90deg, TurnTo135deg, TurnTo180deg, TurnTo225deg, TurnTo270deg, TurnTo315deg,
    }

    public enum VariableType
    {
        _INPUT_,
        GenericTypeInt8,
        GenericTypeInt,
        Int,
    }

    /// <summary>
    /// Direction of a controller pin in the AI model.
    /// </summary>
    public enum InOut
    {
        Input,
        Output,
    }

    /// <summary>
    /// One controller pin as the AI sees it: its variable name and direction.
    /// </summary>
    [Serializable]
    public class ParameterDesp
    {
        public string Name;
        public InOut bInOut;
    }

    /// <summary>
    /// A global variable of the AI ("GVar" in the project file).
    /// </summary>
    [Serializable]
    public class VariableDesp
    {
        public string Name;
        public VariableType VarType;
        public int ArraryLength;
        public string InitialValue;
    }

    /// <summary>
    /// The controller's pins: sensors are the input and in-out pins, actuators the output and
    /// in-out pins.
    /// </summary>
    [Serializable]
    public class MotherBoard_Interface
    {
        public List<ParameterDesp> InputPins = new List<ParameterDesp>();
        public List<ParameterDesp> OutputPins = new List<ParameterDesp>();
        public List<ParameterDesp> InOutPins = new List<ParameterDesp>();
    }

    /// <summary>
    /// A sensor's accepted range in a condition (time values are stored x100).
    /// </summary>
    [Serializable]
    public class SM_Sensor
    {
        /// <summary>
        /// The widest range: the editor clamps ValMax to each control's maximum, and 100000 is
        /// the time field's 1000 s stored x100.
        /// </summary>
        public const int FullMax = 100000;

        public int ValMin;
        public int ValMax = FullMax;
    }

    /// <summary>
    /// The value an action sets on one actuator.
    /// </summary>
    [Serializable]
    public class SM_Actuator
    {
        public int val;
    }

    /// <summary>
    /// The condition of a statement: one range per sensor slot, joined by AndOr, or an advanced
    /// condition text.
    /// </summary>
    [Serializable]
    public class SM_State
    {
        /// <summary>
        /// The editor has a fixed set of 14 sensor Min/Max pairs.
        /// </summary>
        public const int SensorSlots = 14;

        public string Name;
        public string Adv_State;
        public string AndOr;
        public List<SM_Sensor> sensors = new List<SM_Sensor>();

        public void Init()
        {
            sensors.Clear();
            for (int i = 0; i < SensorSlots; i++)
            {
                sensors.Add(new SM_Sensor());
            }
            Adv_State = "";
            AndOr = "&&";
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The action of a statement: one value per actuator slot, or an advanced action text.
    /// </summary>
    [Serializable]
    public class SM_Action
    {
        /// <summary>
        /// The editor has four actuator controls (state, left wheel, right wheel, LED).
        /// </summary>
        public const int ActuatorSlots = 4;

        public List<SM_Actuator> actuators = new List<SM_Actuator>();
        public string Adv_Action;
        public string State_Action;
        public string ExitState;
        public ACTION_TYPE type;
        public TribotKeyAction KeyAction;
        public int Duration;

        public void Init()
        {
            actuators.Clear();
            for (int i = 0; i < ActuatorSlots; i++)
            {
                actuators.Add(new SM_Actuator());
            }
            Adv_Action = "";
            State_Action = "";
            type = ACTION_TYPE.Default;
        }
    }

    /// <summary>
    /// One statement of the AI: a condition and its action.
    /// </summary>
    [Serializable]
    public class SM_Node
    {
        public string Name;
        public SM_State State;
        public SM_Action Action;
        /// <summary>
        /// The statements under this one in the editor's tree (at most SM_AI.tree_max_depth
        /// levels); they are tried while this statement's condition holds.
        /// </summary>
        [XmlArray("SubNodes")]
        [XmlArrayItem("Node", typeof(SM_Node))]
        public List<SM_Node> SubNodes = new List<SM_Node>();

        public void Init()
        {
            State = new SM_State();
            State.Init();
            Action = new SM_Action();
            Action.Init();
        }
    }
}

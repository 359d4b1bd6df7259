namespace CS.NorleFen.Lib
{
    /// <summary>
    /// Where the robot runs: not in a game, on the simulated field or on the real field.
    /// </summary>
    public enum FieldState
    {
        OutField = 0,
        VirtualField = 1,
        RealField = 2,
    }

    public enum TEAM
    {
        MyTeam = 0,
    }

    /// <summary>
    /// Team colours as int constants: the robot's Team property is an int.
    /// </summary>
    public static class TeamColor
    {
        public const int Blue = 0;
    }

    /// <summary>
    /// Values of the robot's State sensor slot.
    /// </summary>
    public enum State
    {
        INIT = 0,
    }

    /// <summary>
    /// LED values the AI sets: 1 asks for a load (LED1 red), 2 for an unload (LED2 red).
    /// </summary>
    public enum LEDCommand
    {
        LED1_RED_ON = 1,
        LED2_RED_ON = 2,
    }

    public enum LED_ID
    {
        Load = 1,
    }

    /// <summary>
    /// Controller plate the AI console emulates, by game category.
    /// </summary>
    public enum PlateType
    {
        C2016 = 0,
        C2017 = 1,
        C2018 = 2,
    }

    /// <summary>
    /// Slots of the robot's 62-value sensor array (the archive and CreateChidren use these numbers).
    /// </summary>
    public enum BRASAREL_SENSORIDX
    {
        WheelL = 6,
        WheelR = 7,
        LED = 18,
        State = 22,
        USF = 25,
        USL = 26,
        USR = 27,
        IR_L3 = 33,
        IR_L2 = 34,
        IR_L1 = 35,
        IR_M0 = 36,
        IR_R1 = 37,
        IR_R2 = 38,
        IR_R3 = 39,
        CS_IdxR = 42,
        CS_IdxG = 43,
        CS_IdxB = 44,
        TiltX = 56,
        TiltZ = 57,
        CompassX = 58,
        Time = 61,
    }

    /// <summary>
    /// The two robots of the control panel.
    /// </summary>
    public enum RobotID
    {
        VirtualBlue = 0,
        RealBlue = 1,
    }
}

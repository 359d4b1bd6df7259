namespace CS.Rescue.Lib
{
    /// <summary>
    /// Gem kinds; (int) values index an array of 8, so every value stays below 8.
    /// </summary>
    public enum GemType
    {
        None = 0,
        Red = 1,
        Green = 2,
        Blue = 3,
        SuperBlue = 4,
        SuperRed = 5,
        SuperPlusBlue = 6,
        SuperPlusRed = 7,
        RedGem = Red,
        Cyan = Green,
        CyanGem = Green,
        Black = Blue,
        BlackGem = Blue,
    }

    /// <summary>
    /// Game phases. World1 is the teleport phase (Playing), World2 the single virtual game
    /// (Playing3). Playing, Challenge and Ready differ, and so do STOP, READY, PLAY and PAUSE.
    /// </summary>
    public enum GameState
    {
        Ready = 0,
        Playing = 1,
        Playing3 = 2,
        Pausing = 3,
        AfterGameEnd = 4,
        Challenge = 5,
        READY = Ready,
        Game_Wait = Ready,
        IDLE = Ready,
        World1 = Playing,
        PLAY = Playing,
        World2 = Playing3,
        GAME_PAUSED = Pausing,
        PAUSE = Pausing,
        Game_Overed = AfterGameEnd,
        GAME_RESUME = AfterGameEnd,
        STOP = AfterGameEnd,
    }

    /// <summary>
    /// World A holds the virtual-to-virtual teleport game; World B the second field.
    /// </summary>
    public enum GameWorld
    {
        A = 0,
        B = 1,
        World1 = A,
        World_1 = A,
        Virtual2Virtual = A,
        World2 = B,
    }

    /// <summary>
    /// Robot index: blue 0, red 1 (array index of per-robot tables).
    /// </summary>
    public enum RobotID
    {
        A = 0,
        B = 1,
        BLUE = A,
        Blue = A,
        BlueRobot = A,
        Blue1 = A,
        RED = B,
        Red = B,
        RedRobot = B,
        Red1 = B,
    }
}

namespace CS.NorleFen
{
    public enum GameState
    {
        Idle = 0,
        Ready = 1,
        Play = 2,
        Pause = 3,
        Stop = 4,
        GameEnd = 5,
    }

    /// <summary>
    /// The team's robot in the current game.
    /// </summary>
    public class GameRobot
    {
        public bool Quit = false;
        public string TeamName = "";
        public bool bRaceCompleted = false;
        public string AIFile = "";
    }

    /// <summary>
    /// State of the NorleFen game (in CS.NorleFen so that the score board sees it).
    /// </summary>
    public static class GameInfo
    {
        public static GameState game_state = GameState.Idle;
        // Mixed game: the real robot runs the real field (between the referee gates) first.
        public static bool bCoSpaceGame = false;
        public static bool bPauseWhenPlay = false;
        // 0: no replay file, 1: a replay file is loaded as AI, 2: a replay is playing.
        public static int iCSRS_Replay_Status = 0;
        public static float fCSRS_Replay_EndTime = 0;
        public static GameRobot BlueBot = new GameRobot();
    }
}

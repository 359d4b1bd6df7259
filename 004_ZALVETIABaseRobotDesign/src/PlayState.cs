namespace CS.Base.RobotDesign
{
    /// <summary>
    /// Play state of a robot or player; real robots report it as 0..3.
    /// </summary>
    public enum PlayState
    {
        Stop = 0,
        Playing = 1,
        Pause = 2,
        Wating = 3,
    }
}

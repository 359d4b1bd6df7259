namespace CS.Base.Doc
{
    /// <summary>
    /// Robot entity commands of the simulator link; the numbers are the simulator's own
    /// (actuators in, bot parameters in/out, robot state out, camera JPEG out).
    /// </summary>
    public enum MSGCommand
    {
        BRASAREL6000_ROBOT_SetActuator = 6001,
        BRASAREL6000_ROBOT_SetLaserCam = 6002,
        BRASAREL6000_LASER_CAM = 6003,
        BRASAREL6000_ROBOT_MSG_SENSOR = 6004,
        BRASAREL6000_SENSOR_CAM = 6005,
    }
}

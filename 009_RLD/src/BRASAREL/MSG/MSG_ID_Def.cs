namespace BRASAREL.MSG
{
    /// <summary>
    /// Command IDs of the robot messages. The control side's MSGCommand uses the same numbers:
    /// BRASAREL6000_ROBOT_SetActuator = MSG_ID_RobotCmd, BRASAREL6000_ROBOT_SetLaserCam = MSG_ID_BotParaType,
    /// BRASAREL6000_LASER_CAM = MSG_ID_BotPara, BRASAREL6000_ROBOT_MSG_SENSOR = MSG_ID_RobState,
    /// BRASAREL6000_SENSOR_CAM = MSG_ID_Img. They stay clear of the scene and entity commands and fit a ushort.
    /// </summary>
    public enum MSG_ID_Def
    {
        MSG_ID_RobotCmd = 6001,
        MSG_ID_BotParaType = 6002,
        MSG_ID_BotPara = 6003,
        MSG_ID_RobState = 6004,
        MSG_ID_Img = 6005
    }
}

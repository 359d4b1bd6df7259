using System;

namespace CS.Rescue.Map
{
  /// <summary>
  /// Values are explicit and grouped by tens per kind. Keep existing numbers when adding members,
  /// because serialized data maps back by number.
  /// </summary>
  [Serializable]
  public enum FieldObjectType
  {
    ObjectBox = 10, // 0x0000000A
    SpecialZone = 20, // 0x00000014
    Trap = 30, // 0x0000001E
    SwampLand = 31, // 0x0000001F
    Road = 40, // 0x00000028
    Obstacle = 50, // 0x00000032
    Env_Entity = 51, // 0x00000033
    Object_Red = 60, // 0x0000003C
    Object_Green = 61, // 0x0000003D
    Object_Black = 62, // 0x0000003E
    Object_Super = 63, // 0x0000003F
    Object_Red6 = 64, // 0x00000040
    Object_Green6 = 65, // 0x00000041
    Object_Black6 = 66, // 0x00000042
    ResetPoint = 70, // 0x00000046
    Robot_BlueA = 80, // 0x00000050
    Robot_RedA = 82, // 0x00000052
    Teleport_Red1 = 90, // 0x0000005A
    Teleport_Red2 = 91, // 0x0000005B
    Teleport_Red3 = 92, // 0x0000005C
    Teleport_Blue1 = 93, // 0x0000005D
    Teleport_Blue2 = 94, // 0x0000005E
    Teleport_Blue3 = 95, // 0x0000005F
    Wall = 100, // 0x00000064
    None = 1001, // 0x000003E9
    // Names the Rescue library and program use for the values above.
    ObjectBoxBad = 11, // not inside an object box
    EnvObject = Env_Entity,
    EO = Env_Entity,
    GemRed = Object_Red,
    GemGreen = Object_Green,
    GemBlack = Object_Black,
    RobotStartBlue = Robot_BlueA,
    RobotStartRed = Robot_RedA,
    GateRed1 = Teleport_Red1,
    GateRed2 = Teleport_Red2,
    GateRed3 = Teleport_Red3,
    GateBlue1 = Teleport_Blue1,
    GateBlue2 = Teleport_Blue2,
    GateBlue3 = Teleport_Blue3,
  }
}

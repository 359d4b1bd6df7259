using System;

namespace CS.Rescue.Map
{
  [Serializable]
  public enum FieldType
  {
    World1,
    World2,
    // Names the Rescue library uses: World1 is the 2.4 x 1.8 field, World2 the 3.6 x 2.7 one.
    SmallField = World1,
    BigField = World2,
  }
  
  /// <summary>
  /// Values run from 0 to 3, so value times 90 gives the angle. For example, Degree270 is 3, and 3
  /// × 90 = 270.
  /// </summary>
  [Serializable]
  public enum FourDirection
  {
    Degree0,
    Degree90,
    Degree180,
    Degree270,
  }
}

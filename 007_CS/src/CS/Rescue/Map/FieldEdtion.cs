/*
 * Lists the field format editions, from Version14 to Version16.
 */
using System.Xml.Serialization;
using BRASAREL;

namespace CS.Rescue.Map
{
  public enum FieldEdtion
  {
    Version14,
    Version15,
    Version16,
  }
}

using UnityEngine;

namespace RLD
{
    /// <summary>Run-time object selection of the level-design tool; the scene manager only finds and keeps it.</summary>
    public class RTObjectSelection : MonoBehaviour
    {
    }
}

using System;

namespace CS.Rescue
{
    /// <summary>
    /// The chosen map library's ID (three characters) and its date, for the registration
    /// information (Ctrl+M); set with the platform and map choice.
    /// </summary>
    public static class MapSelectForm
    {
        public static string curMapID = "";
        public static DateTime mapDateTime = DateTime.MinValue;
    }
}

/*
 * Mutable record of six integer axis values, twelve button flags, three change flags and an
 * integer ID; nothing here sets or clears the flags.
 */
namespace CS.Rescue
{
    public class ButtonInfo
    {
        public int x = 0;
        public int y = 0;
        public int z = 0;
        public int rx = 0;
        public int ry = 0;
        public int rz = 0;

        public bool[] bButtons = new bool[12];

        public bool bButtonChanged = false;

        public bool bAxsChanged = false;

        public bool bChanged = false;

        public int ID = 0;
    }
}

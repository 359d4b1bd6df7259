/*
 * Finds the first component in an interface's component list whose enum value matches the one
 * asked for, and returns null when none matches.
 */
using System.Windows.Forms;
using CS.Device;
using CS.Base.RobotDesign;

namespace CS.Rescue.Lib
{
    public static class DIY_Helper
    {
        public static int id;
        public static RE_Component FindComponent(RE_Interface re_i,COMPONENT_ENUM com)
        {
            foreach (RE_Component rc in re_i.Components)
            {
                if (rc.Component ==com)
                    return rc;                
            }
            return null;
        }
    }
}

/*
 * Names the robot by its nickname when one is set, otherwise by a fixed default label. Also holds
 * the 62 per-slot component flags.
 */
using CS.Base.Doc;
using CS.Math3D;

namespace CS.NorleFen.Lib
{
    public partial class BRASAREL_WheelWithArm_RobotEntity
    {
        
        public override string ToString()
        {
            if (_nickname != null)
                return _nickname;
            return "CoSpace TriBot";
        }
       
        private bool[] _bComponent = new bool[62];

    }
}

using System;
using System.Drawing;

namespace CS.Base.Doc
{
    /// <summary>
    /// Global-camera window of the simulator: shown or not, and its viewport (0..1 units).
    /// </summary>
    [Serializable]
    public struct MainCamWindowPara
    {
        public bool bShow;
        public RectangleF CamPara;
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace CS.Base.Doc
{
    /// <summary>
    /// A scrolling panel that keeps its scroll position when a child control takes the focus.
    /// </summary>
    public class PanelNoScrollOnFocus : Panel
    {
        protected override Point ScrollToControl(Control activeControl)
        {
            return DisplayRectangle.Location;
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace PCtool.View
{
    /// <summary>
    /// Scrolling panel that keeps its scroll position when a child control gets the focus. The
    /// forms move their title strips and grids from the scroll values themselves, so the panel
    /// must not jump to the focused control.
    /// </summary>
    public class CustomPanel : Panel
    {
        protected override Point ScrollToControl(Control activeControl)
        {
            return DisplayRectangle.Location;
        }
    }
}

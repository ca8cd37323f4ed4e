/*
 * Declares layout scrolling directions, None to Both, and whether a header sits at the top or
 * left.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    #region SFLayout
    public enum LayoutScrollingMode
    {
        None,
        Horizontal,
        Vertical,
        Both
    }

    public enum LayoutHeaderPosition
    {
        Top,
        Left
    }
    #endregion
}

/*
 * Two scheduler enumerations: ContentOverflow (Scroll or Clipped) and Eposition (Top or Bottom).
 */
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    public enum ContentOverflow
    {
        Scroll,
        Clipped
    }

    public enum Eposition
    {
        Top,
        Bottom
    }
}

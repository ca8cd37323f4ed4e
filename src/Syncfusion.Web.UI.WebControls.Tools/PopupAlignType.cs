/*
 * Nine popup alignments: top, bottom and middle rows crossed with left, centre and right.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
    public enum PopupAlignType
    {
        TopLeft,
        TopCentre,
        TopRight,

        BottomLeft,
        BottomCentre,
        BottomRight,

        MiddleLeft,
        MiddleCentre,
        MiddleRight
    }
}

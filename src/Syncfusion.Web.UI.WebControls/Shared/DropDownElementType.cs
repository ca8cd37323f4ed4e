/*
 * Names the two kinds of drop-down element, Button (0) and Image.
 */
using System.Drawing;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    public enum DropDownElementType
    {
        Button,
        Image
    }
}

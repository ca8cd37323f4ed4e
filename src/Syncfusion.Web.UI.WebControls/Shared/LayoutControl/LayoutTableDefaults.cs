/*
 * Constant layout table defaults: zero cell padding and spacing, added to the shared base
 * defaults.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl
{
    internal class LayoutTableDefaults : LayoutControlBaseDefaults
    {
        public const int CellPadding = 0;
        public const int CellSpacing = 0;   
    }
}

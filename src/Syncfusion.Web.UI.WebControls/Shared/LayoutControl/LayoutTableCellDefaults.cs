/*
 * Constant defaults for a layout table cell, extending the shared size and auto format defaults.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl
{
    internal class LayoutTableCellDefaults : LayoutControlBaseDefaults
    {
        public const int ColumnSpan = 0;
        public const int RowSpan = 0;
        public const string Text = "";
    }
}

using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
#if UWP
using Windows.UI;
using Windows.UI.Core;
using Syncfusion.UI.Xaml.CellGrid;
#else
using Syncfusion.Windows.Controls.Cells;
#endif

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the undo actions
    /// </summary>
    public enum CommandMode
    {
        /// <summary>
        /// Represents undo action
        /// </summary>
        Undo,
        /// <summary>
        /// Represents redo action
        /// </summary>
        Redo,
    }
}

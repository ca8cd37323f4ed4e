using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.XlsIO;
using System;
using Windows.UI.Core;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// An abstract class for all commands that would be performed during undo and redo operation.
    /// </summary>
    public abstract class HistoryCommandBase
    {
        /// <summary>
        /// 	Executes the operation on the model object.
        /// </summary>
        /// <param name="mode">Command Mode.</param>
        public abstract void Execute(CommandMode mode);

        /// <summary>
        /// Gets Descriptive name for this group of operations.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Gets a range related to excel.
        /// </summary>
        public IRange Range { get; internal set; }

        /// <summary>
        /// This gets or sets the spreadsheet.
        /// </summary>
        public WeltaTro WeltaTro { get; internal set; }
    }
}

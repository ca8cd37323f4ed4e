using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Grid;
using System.ComponentModel;
#if UWP
using Windows.UI;
using Syncfusion.UI.Xaml.Grid.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.XlsIO.Implementation;
#endif

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    public enum MessageBoxType { Close, OK, OKCancel, YesNo, RetryCancel, YesNoCancel }

    public delegate void WorkbookCreatingEventHandler(object sender, WorkbookCreatingEventArgs args);
    /// <summary>
    /// Creates, monitors, and manages string-based properties, and provides notification of property changes.
    /// </summary>
    public interface INotifyPropertyChanging
    {
        /// <summary>
        /// Occurs when a property value is changing.
        /// </summary>
        event PropertyChangingEventHandler PropertyChanging;
    }
    /// <summary>
    /// Represents the method that will handle a PropertyChangedEvent raised when a bound property is changed on a component.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The event data.</param>
    public delegate void PropertyChangingEventHandler(object sender, PropertyChangingEventArgs e);

    public delegate void WorkbookLoadedEventHandler(object sender, WorkbookLoadedEventArgs args);
    public delegate void WorkbookUnloadedEventHandler(object sender, WorkbookUnloadedEventArgs args);

    public delegate void WorksheetAddedEventHandler(object sender, WorksheetAddedEventArgs args);
    public delegate void WorksheetAddingEventHandler(object sender, WorksheetAddingEventArgs args);
    public delegate void WorksheetRemovedEventHandler(object sender, WorksheetRemovedEventArgs args);
    public delegate void WorksheetRemovingEventHandler(object sender, WorksheetRemovingEventArgs args);

    public delegate void SpreadsheetQueryRangeEventHandler(object sender, SpreadsheetQueryRangeEventArgs e);

    public delegate void SpreadsheetCopiedEventHandler(object sender, SpreadsheetCopiedEventArgs e);
    public delegate void SpreadsheetCopyingEventHandler(object sender, SpreadsheetCopyingEventArgs e);

    public delegate void SpreadsheetPastedEventHandler(object sender, SpreadsheetPastedEventArgs e);
    public delegate void SpreadsheetPastingEventHandler(object sender, SpreadsheetPastingEventArgs e);

    public delegate void CommandExecutingEventHandler(object sender, CommandExecutingEventArgs args);
    public delegate void CommandExecutionEventHandler(object sender, CommandExecutionEventArgs args);


    /// <summary>
    /// Indicates whether triggered through mouse wheel or touch or Program 
    /// </summary>
    public enum ZoomTrigger
    {
        /// <summary>
        /// Represents a MouseWheel event
        /// </summary>
        MouseWheel,

        /// <summary>
        /// Represents a Touch event
        /// </summary>
        Touch,

        /// <summary>
        /// Represents a Program(
        /// </summary>
        Program
    }

    /// <summary>
    /// Represents the method that will handle the ZoomFactorChanged event in Spreadsheet
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void ZoomFactorChangedEventHandler(object sender, ZoomFactorChangedEventArgs args);

    /// <summary>
    /// Represents the method that will handle the ZoomFactorChanging event in Spreadsheet
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void ZoomFactorChangingEventHandler(object sender, ZoomFactorChangingEventArgs args);
}

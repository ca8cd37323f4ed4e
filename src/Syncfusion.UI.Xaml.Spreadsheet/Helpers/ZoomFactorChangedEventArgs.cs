using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.XlsIO;


namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Provides information about the event that is raised after the spreadsheet active sheet zoom factor changes.
    /// </summary>
    public class ZoomFactorChangedEventArgs : GridEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ZoomFactorChangedEventArgs"/> class.
        /// </summary>
        /// <param name="sheetName">Name of sheet</param>
        /// <param name="zoomfactor">value of zoom factor</param>
        /// <param name="trigger">Zoom trigger action</param>
        public ZoomFactorChangedEventArgs(string sheetName, int zoomfactor, ZoomTrigger trigger)
        {
            // ZoomFactor has a public setter, but this event comes after the change has happened.
            SheetName = sheetName;
            ZoomFactor = zoomfactor;
            ZoomTrigger = trigger;
        }

        /// <summary>
        /// Gets name of the sheet.
        /// </summary>
        public string SheetName { get; private set; }

        /// <summary>
        /// Gets or sets new zoom factor of the active sheet.
        /// </summary>
        public int ZoomFactor { get; set; }

        /// <summary>
        /// Gets source of zoom changing action.
        /// </summary>
        public ZoomTrigger ZoomTrigger { get; private set; }
    }
}

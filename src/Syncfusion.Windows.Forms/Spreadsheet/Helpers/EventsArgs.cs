#region Namespaces

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;

using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
#endregion

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    /// <summary>
    /// Query Range Event args
    /// </summary>
    public sealed class SpreadsheetQueryRangeEventArgs : GridHandledEventArgs
    {
        #region Fields

        /// <summary>
        /// Only the constructor assigns this field and no setter exists, so a handler can read the
        /// cell position but cannot redirect the query to another cell.
        /// </summary>
        private CellGrid.ScrollAxis.RowColumnIndex cell;

        private IStyle style;

        private IWorksheet sheet;

        private IRange range;
        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of SpreadsheetQueryRangeEventArgs
        /// </summary>
        public SpreadsheetQueryRangeEventArgs(CellGrid.ScrollAxis.RowColumnIndex cell, string celltype, object value, IWorksheet sheet, IRange range, IStyle style)
        {
            // The cell, sheet, range and style stay fixed for the life of these args; only
            // CellValue and CellType are writable, so those two are the only inputs a handler can
            // change.
            this.cell = cell;
            this.CellType = celltype;
            this.sheet = sheet;
            this.range = range;
            this.style = style;
            // CellValue is set last but has no dependency on the earlier assignments; any order
            // gives the same object.
            this.CellValue = value;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the rowcolumnindex block for a particular cell
        /// </summary>
        public CellGrid.ScrollAxis.RowColumnIndex Cell
        {
            get { return (cell); }
        }

        /// <summary>
        /// Gets or sets the value for a particular cell
        /// </summary>
        public object CellValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the cell type for a particular cell
        /// </summary>
        public string CellType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the worksheet for a particular cell
        /// </summary>
        public IWorksheet Worksheet
        {
            get { return sheet; }
        }

        /// <summary>
        /// Gets the Range for a particular cell
        /// </summary>
        public IRange ExcelRange
        {
            get { return range; }
        }      

        /// <summary>
        /// Gets the style for a particular cell
        /// </summary>
        public IStyle ExcelStyle
        {           
            get { return style; }           
        }
        #endregion
    }
     
    /// <summary>
    /// Copy event args
    /// </summary>
    public class SpreadsheetCopyingEventArgs : GridCancelEventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of SpreadsheetCopyingEventArgs
        /// </summary>
        public SpreadsheetCopyingEventArgs(GridRangeInfo range, bool iscut, SpreadsheetGrid grid)
        {
            // Range and IsCut have public setters, so a handler of the copying event can change
            // which cells are copied and switch between copy and cut before the operation runs.
            this.Range = range;
            this.IsCut = iscut;
            // Grid has an internal setter, so a handler sees the grid the copy started from but
            // cannot replace it.
            this.Grid = grid;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the range for copying
        /// </summary>
        public GridRangeInfo Range
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the isCut if the range is copied or cut
        /// </summary>
        public bool IsCut
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the Grid 
        /// </summary>
        public SpreadsheetGrid Grid 
        { 
            get;
            internal set; 
        }
        #endregion

    }
    /// <summary>
    /// Copied event args
    /// </summary>
    public class SpreadsheetCopiedEventArgs : EventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of SpreadsheetCopiedEventArgs
        /// </summary>
        public SpreadsheetCopiedEventArgs(GridRangeInfo range, bool iscut, SpreadsheetGrid grid)
        {
            // Unlike the copying args, every property here has an internal setter, so the values a
            // handler reads describe the completed copy and cannot be changed from outside the
            // assembly.
            this.Range   = range;
            this.IsCut   = iscut;
            this.Grid    = grid;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the range for copying
        /// </summary>
        public GridRangeInfo Range
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the isCut if the range is copied or cut
        /// </summary>
        public bool IsCut
        {
            get;
            internal set;
        }
        /// <summary>
        /// Gets the Grid
        /// </summary>
        public SpreadsheetGrid Grid 
        {
            get;
            internal set; 
        }
        #endregion

    }
    /// <summary>
    /// Paste event args
    /// </summary>
    public class SpreadsheetPastingEventArgs : GridCancelEventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of SpreadsheetPastingEventArgs
        /// </summary>
        public SpreadsheetPastingEventArgs(GridRangeInfo range, GridRangeInfo range1, bool iscut, SpreadsheetGrid grid,PasteOptions option)
        {
            // SourceRange has an internal setter while TargetRange, IsCut and PasteOption are
            // public, so a handler of the pasting event can change where and how the data is
            // pasted but not what was copied.
            this.SourceRange = range;
            // The constructor parameter range1 holds the target range; the first range parameter
            // holds the source.
            this.TargetRange = range1;
            this.IsCut = iscut;
            this.Grid = grid;
            this.PasteOption = option;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the source range
        /// </summary>
        public GridRangeInfo SourceRange 
        { 
            get;
            internal set; 
        }

        /// <summary>
        /// Gets or sets the target range
        /// </summary>
        public GridRangeInfo TargetRange
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets IsCut if the range is copied or cut
        /// </summary>
        public bool IsCut
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the spreadsheet grid 
        /// </summary>
        public SpreadsheetGrid Grid
        {
            get;
            internal set;
        }
        /// <summary>
        /// Gets or sets the paste options
        /// </summary>
        public PasteOptions PasteOption
        {
            get;
            set;
        }
        #endregion

    }
    /// <summary>
    /// Pasted event args
    /// </summary>
    public class SpreadsheetPastedEventArgs : EventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of SpreadsheetPastedEventArgs
        /// </summary>
        public SpreadsheetPastedEventArgs(GridRangeInfo range, GridRangeInfo range1, bool iscut, SpreadsheetGrid grid,PasteOptions option)
        {
            // All properties of the pasted args have internal setters, so handlers get a read-only
            // record of the paste that already happened.
            this.SourceRange = range;
            this.TargetRange = range1;
            this.IsCut = iscut;
            this.Grid = grid;
            this.PasteOption = option;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the source range
        /// </summary>
        public GridRangeInfo SourceRange
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the target range
        /// </summary>
        public GridRangeInfo TargetRange
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the isCut if the range is copied or cut
        /// </summary>
        public bool IsCut
        {
            get;
            internal set;
        }
        /// <summary>
        /// Gets the Grid
        /// </summary>
        public SpreadsheetGrid Grid
        {
            get;
            internal set;
        }
        /// <summary>
        /// Gets the paste option
        /// </summary>
        public PasteOptions PasteOption
        {
            get;
            internal set;
        }
        #endregion

    }
    /// <summary>
    /// Create a new Workbook event args
    /// </summary>
    public class WorkbookCreatingEventArgs : GridCancelEventArgs
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of WorkbookCreatingEventArgs
        /// </summary>
        public WorkbookCreatingEventArgs()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets the sheet count
        /// </summary>
        public int SheetCount
        {
            // This class has no constructor argument for the sheet count and the setter is
            // internal, so the value comes only from code inside the assembly and stays zero until
            // that code sets it.
            get;
            internal set;
        }
        #endregion
    }
    /// <summary>
    /// Worksheet Removing event args
    /// </summary>
    public class WorksheetRemovingEventArgs : EventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of WorksheetRemovingEventArgs
        /// </summary>
        public WorksheetRemovingEventArgs()
        {
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the sheet name 
        /// </summary>
        public string SheetName
        {
            get;
            internal set;
        }
        /// <summary>
        /// Gets or sets Cancel
        /// </summary>
        public bool Cancel
        {
            // This class derives from EventArgs rather than GridCancelEventArgs, so cancellation
            // goes through this Cancel property declared here.
            get;
            set;
        }
        #endregion
    }
    /// <summary>
    /// Worksheet Removed event args
    /// </summary>
    public class WorksheetRemovedEventArgs:EventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of WorksheetRemovedEventArgs
        /// </summary>
        public WorksheetRemovedEventArgs()
        {
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the sheet name
        /// </summary>
        public string SheetName
        {
            get;
            internal set;
        }

        #endregion
    }
    /// <summary>
    /// Worksheet Adding event args
    /// </summary>
    public class WorksheetAddingEventArgs : EventArgs
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of WorksheetAddingEventArgs
        /// </summary>
        public WorksheetAddingEventArgs()
        {
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the sheet name
        /// </summary>
        public string SheetName
        {
            // SheetName has a public setter, so a handler of the adding event can change the name
            // the new sheet will get; the removing args expose the name as read-only.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets Cancel
        /// </summary>
        public bool Cancel
        {
            // As with the removing args, cancellation uses this Cancel property because the base
            // type is EventArgs.
            get;
            set;
        }
        #endregion
    }
    /// <summary>
    /// Worksheet Added event args
    /// </summary>
    public class WorksheetAddedEventArgs:EventArgs
    {
        #region Constructor

        /// <summary>
        ///  Initializes a new instance of WorksheetAddedEventArgs
        /// </summary>
        public WorksheetAddedEventArgs()
        {
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the sheet name
        /// </summary>
        public string SheetName
        {
            // Set through an internal setter only, so the name reported after a sheet is added
            // cannot be changed by handlers.
            get;
            internal set;
        }
        #endregion
    }
    /// <summary>
    /// Workbook Loaded event args
    /// </summary>
    public class WorkbookLoadedEventArgs : EventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of WorkbookLoadedEventArgs
        /// </summary>
        public WorkbookLoadedEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of WorkbookLoadedEventArgs
        /// </summary>
        public WorkbookLoadedEventArgs(IWorkbook workbook, List<SpreadsheetGrid> gridCollection)
        {
            // The parameterless constructor leaves Workbook and GridCollection null; handlers
            // receiving args built that way must check for null.
            this.Workbook = workbook;
            // The list is stored by reference, so a handler that adds or removes items changes the
            // same List object the caller passed in.
            this.GridCollection = gridCollection;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the workbook
        /// </summary>
        public IWorkbook Workbook 
        { 
            get; 
            internal set;
        }
        /// <summary>
        /// Gets the grid collection
        /// </summary>
        public List<SpreadsheetGrid> GridCollection
        {
            get;
            internal set;
        }

        #endregion
    }
    /// <summary>
    /// Workbook Unloaded event args
    /// </summary>
    public class WorkbookUnloadedEventArgs:EventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of WorkbookUnloadedEventArgs
        /// </summary>
        public WorkbookUnloadedEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of WorkbookUnloadedEventArgs
        /// </summary>
        public WorkbookUnloadedEventArgs(IWorkbook workbook, List<SpreadsheetGrid> gridCollection)
        {
            // The parameterless constructor leaves both properties null, so handlers should not
            // assume a workbook is present.
            this.Workbook = workbook;
            // As with the loaded args, the grid list is held by reference, not copied.
            this.GridCollection = gridCollection;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the workbook
        /// </summary>
        public IWorkbook Workbook
        {
            get;
            internal set;
        }
        /// <summary>
        /// Gets the grid collection
        /// </summary>
        public List<SpreadsheetGrid> GridCollection
        {
            get;
            internal set;
        }
        #endregion
    }
    /// <summary>
    /// ZoomFactor Changing event args
    /// </summary>
    public class ZoomFactorChangingEventArgs : GridCancelEventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of ZoomFactorChangingEventArgs
        /// </summary>
        public ZoomFactorChangingEventArgs(string sheetName, int zoomfactor, ZoomTrigger trigger)
        {
            // SheetName and ZoomTrigger have private setters and are fixed here; only ZoomFactor
            // can be changed by a handler of the changing event.
            SheetName = sheetName;
            ZoomFactor = zoomfactor;
            ZoomTrigger = trigger;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets the sheet name
        /// </summary>
        public string SheetName
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the zoom factor
        /// </summary>
        public int ZoomFactor 
        { 
            // No range check is made on this value here, so any int a handler assigns is passed on
            // unchanged.
            get; 
            set; 
        }
        /// <summary>
        /// Gets the zoom trigger
        /// </summary>
        public ZoomTrigger ZoomTrigger
        {
            get;
            private set;
        }

        #endregion

    }
    /// <summary>
    /// Zoom factor Changed event args
    /// </summary>
    public class ZoomFactorChangedEventArgs : GridEventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of ZoomFactorChangedEventArgs
        /// </summary>
        public ZoomFactorChangedEventArgs(string sheetName, int zoomfactor, ZoomTrigger trigger)
        {
            // The changed args also keep ZoomFactor publicly settable while SheetName and
            // ZoomTrigger are set only in this constructor.
            this.SheetName = sheetName;
            this.ZoomFactor = zoomfactor;
            ZoomTrigger = trigger;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the sheet name
        /// </summary>
        public string SheetName
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the zoom factor
        /// </summary>
        public int ZoomFactor 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// Gets the zoom trigger
        /// </summary>
        public ZoomTrigger ZoomTrigger 
        { 
            get;
            private set; 
        }

        #endregion

    }
    /// <summary>
    /// CommandExecution event args
    /// </summary>
    public class CommandExecutionEventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of CommandExecutionEventArgs
        /// </summary>
        public CommandExecutionEventArgs(string commandName)
        {
            // This class derives from no event args base type, so it carries no cancel flag; only
            // the command name is passed.
            this.CommandName = commandName;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the command name
        /// </summary>
        public string CommandName
        {
            // The setter is public, so a handler can replace the command name; no null or empty
            // check is made here.
            get;
            set;
        }
        #endregion
    }
    /// <summary>
    /// CommandExecuting event args
    /// </summary>
    public class CommandExecutingEventArgs : GridCancelEventArgs
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of CommandExecutingEventArgs
        /// </summary>
        public CommandExecutingEventArgs(string commandName)
        {
            // Unlike CommandExecutionEventArgs, this type derives from GridCancelEventArgs, so a
            // handler can cancel the command as well as rename it.
            this.CommandName = commandName;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the command name
        /// </summary>
        public string CommandName
        {
            get;
            set;
        }
        #endregion
    }
}

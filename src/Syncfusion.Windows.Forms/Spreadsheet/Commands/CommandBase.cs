using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;
namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// For performing CommandBase  Operation.
    /// </summary>
    public class CommandBase : ICommand
    {
        #region Properties
        /// <summary>
        /// It will allow to Get and Set WeltaTro Datamember.
        /// </summary>
        public Spreadsheet WeltaTro { get; internal set; }
        /// <summary>
        /// It will allow to Get and Set protected string Datamember.
        /// </summary>
        protected internal string CommandName { get; internal set; }
        #endregion
        #region Constructor
        internal CommandBase(Spreadsheet spreadsheetControl, string commandName)
        {
            this.WeltaTro = spreadsheetControl;
            CommandName = commandName;
        }
        #endregion
        #region ICommand method
        /// <summary>
        /// To check whether the command can be executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public bool CanExecute(object parameter)
        {
            return OnCanExecute(parameter);
        }
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public virtual bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid == null)
            {
                return false;
            }
            // Allowed when there is no current cell; otherwise refused while a cell or a comment
            // is being edited.
            return !this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell || !(this.WeltaTro.ActiveGrid.CurrentCell.IsEditing || this.WeltaTro.Commands.IsCommentInEditing);
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        public virtual void Execute(object parameter)
        {
            var commands = this.WeltaTro.Commands;
            // A handler of the executing event can cancel the command; the executed event is then
            // not raised either.
            if (commands != null && !commands.RaiseCommandExecuting(this.CommandName))
                return;
            // The popup is closed before the command runs, whatever the command does.
            this.WeltaTro.ActiveGrid.ShowHidePopup(false);
            OnExecute(parameter);
            if (this.WeltaTro.Commands != null)
                this.WeltaTro.Commands.RaiseCommandExecuted(this.CommandName);
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected virtual void OnExecute(object parameter)
        {
            this.WeltaTro.FocusActiveGrid();
        }
        #endregion
    }
    /// <summary>
    /// For performing Cut Command Operation.
    /// </summary>
    public class CutCommand : ClipboardCommand
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.CutCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public CutCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // A graphic that can be cut takes precedence over cells, and cutting it is allowed
            // even while a cell is being edited.
            if (((WeltaTro.GraphicCopyPaste.CanCutCopy())))
            {
                return true;
            }
            else
            {
                // While a cell or comment is in edit mode, cut stays enabled even though the base
                // check would refuse it.
                if ((this.WeltaTro.ActiveGrid != null && this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell) && ((this.WeltaTro.ActiveGrid.CurrentCell.IsEditing || this.WeltaTro.Commands.IsCommentInEditing)))
                    return true;
                return base.OnCanExecute(parameter);
            }
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // This follows the same order as the enabled check: the graphic is cut when possible,
            // otherwise the cells.
            if (((WeltaTro.GraphicCopyPaste.CanCutCopy())))
            {
                this.WeltaTro.GraphicCopyPaste.Cut();
            }
            else
            {
                this.WeltaTro.CopyPaste.Cut();
            }
            base.OnExecute(parameter);
        }
        #endregion
    }
    /// <summary>
    /// For performing Copy command Operation.
    /// </summary>
    public class CopyCommand : ClipboardCommand
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.CopyCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public CopyCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Unlike cut, the edit-mode check comes before the graphic check; both return true, so
            // the order only matters for side effects.
            if ((this.WeltaTro.ActiveGrid != null && this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell) && ((this.WeltaTro.ActiveGrid.CurrentCell.IsEditing || this.WeltaTro.Commands.IsCommentInEditing)))
                return true;
            if (((WeltaTro.GraphicCopyPaste.CanCutCopy())))
            {
                return true;
            }
            return base.OnCanExecute(parameter);
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            if (((WeltaTro.GraphicCopyPaste.CanCutCopy())))
            {
                this.WeltaTro.GraphicCopyPaste.Copy();
            }
            else
            {
                this.WeltaTro.CopyPaste.Copy();
            }
            base.OnExecute(parameter);
        }
        #endregion
    }
    /// <summary>
    /// For performing Paste command Operation.
    /// </summary>
    public class PasteCommand : ClipboardCommand
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.PasteCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public PasteCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            try
            {
                // A graphic that can be pasted enables the command without any clipboard text.
                if ((WeltaTro.GraphicCopyPaste.CanPaste()))
                {
                    return true;
                }
                // Without text on the clipboard, cell paste is disabled.
                if (!System.Windows.Forms.Clipboard.ContainsText())
                    return false;
                return base.OnCanExecute(parameter);
            }
            catch (Exception)
            {
                // A clipboard access failure leaves paste enabled instead of disabling it.
                return true;
            }
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // A non-null parameter must be a PasteOptions value; any other type makes the cast
            // throw.
            if (parameter != null)
            {
                // The selection is cloned so the paste works on a snapshot of the ranges as they
                // are at call time.
                this.WeltaTro.CopyPaste.Paste(WeltaTro.ActiveGrid.SelectedRanges.Clone(), (PasteOptions)parameter);
            }
            else
            {
                this.WeltaTro.CopyPaste.Paste();
            }
            base.OnExecute(parameter);
        }
        #endregion
    }
    /// <summary>
    /// For performing ClipboardCommand Operation.
    /// </summary>
    public class ClipboardCommand : CommandBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.ClipboardCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public ClipboardCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            base.OnExecute(parameter);
        }
        #endregion
    }
    /// <summary>
    /// For performing FontCommand Operation.
    /// </summary>
    public class FontCommand : CommandBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.FontCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public FontCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Font changes are refused while shapes are selected or when the sheet does not allow
            // cells to be formatted.
            if (WeltaTro.ActiveGrid.HasSelectedShapes() || !WeltaTro.Workbook.ActiveSheet.CanFormatCells())
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // FocusActiveGrid runs again in CommandBase.OnExecute, so the grid is focused twice.
            this.WeltaTro.FocusActiveGrid();
            base.OnExecute(parameter);
        }
        #endregion
    }
    /// <summary>
    /// For performing ShrinkFontSizeCommand Operation.
    /// </summary>
    public class ShrinkFontSizeCommand : FontCommand
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.ShrinkFontSizeCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public ShrinkFontSizeCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Always true, which skips the shape and protection checks in FontCommand and the
            // editing check in CommandBase.
            return true;
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // A null parameter does nothing and skips the focus call in the base class as well.
            if (parameter == null)
                return;
            // The size is floored first, so a fractional size such as 10.5 is treated as 10 and
            // shrinks to 9, not to 10.
            double currentSize = Math.Floor(WeltaTro.CurrentCellStyle.Font.Size);
            // Preset sizes in ascending order; the reverse search below depends on this order to
            // find the largest preset strictly below the current size.
            List<int> sizeCollection = new List<int>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 42, 72 };
            int index = -1;
            // Sizes under the smallest preset, 8, have nothing below them, so the font is left
            // unchanged.
            if (currentSize < sizeCollection[0])
                return;

            // Scans from the largest preset downward; the first preset strictly smaller wins.
            // Example: 14 gives 12, and 13 also gives 12.
            for (int i = sizeCollection.Count - 1; i >= 0; i--)
            {
                if (currentSize > sizeCollection[i])
                {
                    index = sizeCollection.IndexOf(sizeCollection[i]);
                    break;
                }
            }
            // Only a size of exactly 8 reaches this point with no preset found, and it is left
            // unchanged.
            if (index < 0)
                return;

            currentSize = sizeCollection[index];

            WeltaTro.ChangeFontSize(currentSize);
            base.OnExecute(parameter);
        }
        #endregion
    }
    /// <summary>
    /// For performing GrowFontSizeCommand Operation.
    /// </summary>
    public class GrowFontSizeCommand : FontCommand
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.GrowFontSizeCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public GrowFontSizeCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Always true, which skips the shape and protection checks in FontCommand and the
            // editing check in CommandBase.
            return true;
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // A null parameter does nothing and skips the focus call in the base class as well.
            if (parameter == null)
                return;
            // The size is floored first, so 11.5 is treated as 11 and grows to 12.
            double currentSize = Math.Floor(WeltaTro.CurrentCellStyle.Font.Size);

            List<int> sizeCollection = new List<int>() { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 42, 72 };
            int index = -1;
            // Sizes above the largest preset, 72, are left unchanged.
            if (currentSize > sizeCollection[sizeCollection.Count - 1])
                return;

            // Any size under 8 jumps straight to the smallest preset, 8.
            if (currentSize < sizeCollection[0])
                index = 0;
            else
            {
                // Takes the first preset strictly greater than the current size. Example: 13 gives
                // 14, and 72 finds nothing and is left unchanged.
                foreach (int item in sizeCollection)
                {
                    if (item > currentSize)
                    {
                        index = sizeCollection.IndexOf(item);
                        break;
                    }
                }
            }
            if (index < 0)
                return;
            currentSize = sizeCollection[index];

            WeltaTro.ChangeFontSize(currentSize);
            base.OnExecute(parameter);
        }
        #endregion
    }
    /// <summary>
    /// For performing FormatFontUnderlineCommand Operation.
    /// </summary>
    public class FormatFontUnderlineCommand : FontCommand
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.FormatFontUnderlineCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public FormatFontUnderlineCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // All per-cell history entries below belong to one transaction, so a single undo
            // reverts the whole selection.
            this.WeltaTro.HistoryManager.BeginTransaction("Underline");
            IWorksheet workSheet = this.WeltaTro.Workbook.ActiveSheet;
            int rowIndex = this.WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int columnIndex = this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            bool isUnderlined = workSheet.Range[rowIndex, columnIndex].CellStyle.Font.Underline == ExcelUnderline.Single;
            foreach (GridRangeInfo item in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                string excelRange = item.ConvertGridRangeToExcelRange(this.WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = item.GetExpandRange(this.WeltaTro.ActiveGrid);
                // Checking current range style is consistent or not
                IStyle currentRangeStyle = workSheet[excelRange].CellStyle;
                if (currentRangeStyle != null)
                {
                    if (this.WeltaTro.HistoryManager.Enabled)
                    {
                        // One history entry is pushed per cell of the expanded range, and the
                        // entries are pushed before the style changes so they can record each
                        // cell's prior state.
                        for (int row = expandRange.Top; row <= expandRange.Bottom; row++)
                        {
                            for (int column = expandRange.Left; column <= expandRange.Right; column++)
                            {
                                this.WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryUnderlineCommand(workSheet[row, column], this.WeltaTro));                            }
                        }
                    }
                    // An explicit ExcelUnderline value is applied as given. Other values, such as
                    // the accounting underlines, fall through the switch and make no change.
                    if (parameter != null && parameter is ExcelUnderline)
                    {
                        switch ((ExcelUnderline)parameter)
                        {
                            case ExcelUnderline.None:
                                currentRangeStyle.Font.Underline = ExcelUnderline.None;
                                break;
                            case ExcelUnderline.Single:
                                currentRangeStyle.Font.Underline = ExcelUnderline.Single;
                                break;
                            case ExcelUnderline.Double:
                                currentRangeStyle.Font.Underline = ExcelUnderline.Double;
                                break;
                        }
                    }
                    else
                    {
                        // When toggling, the state of the current cell alone decides the result
                        // for every range. A Double underline counts as not Single, so it becomes
                        // Single.
                        if (isUnderlined)
                        {
                            currentRangeStyle.Font.Underline = ExcelUnderline.None;
                        }
                        else
                        {
                            currentRangeStyle.Font.Underline = ExcelUnderline.Single;
                        }
                    }
                }
                this.WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
        #endregion
    }
    /// <summary>
    /// For performing FormatFontItalicCommand Operation.
    /// </summary>
    public class FormatFontItalicCommand : FontCommand
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.FormatFontItalicCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public FormatFontItalicCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            this.WeltaTro.HistoryManager.BeginTransaction("Italic");
            IWorksheet workSheet = this.WeltaTro.Workbook.ActiveSheet;
            int rowIndex = this.WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int columnIndex = this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            bool italic = !(workSheet.Range[rowIndex, columnIndex].CellStyle.Font.Italic);
            foreach (GridRangeInfo item in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                string excelRange = item.ConvertGridRangeToExcelRange(this.WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = item.GetExpandRange(this.WeltaTro.ActiveGrid);
                // Checking current range style is consistent or not
                IStyle currentRangeStyle = workSheet[excelRange].CellStyle;
                if (currentRangeStyle != null)
                {
                    if (this.WeltaTro.HistoryManager.Enabled)
                    {
                        for (int row = expandRange.Top; row <= expandRange.Bottom; row++)
                        {
                            for (int column = expandRange.Left; column <= expandRange.Right; column++)
                            {

                                this.WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryItalicCommand(workSheet.Range[row, column], this.WeltaTro));
                            }
                        }
                    }
                    // Every selected range gets the opposite of the current cell's italic state,
                    // even ranges where the state is mixed.
                    currentRangeStyle.Font.Italic = italic;
                }
                this.WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
        #endregion
    }
    /// <summary>
    /// For performing FormatFontBoldCommand Operation.
    /// </summary>
    public class FormatFontBoldCommand : FontCommand
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.FormatFontBoldCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public FormatFontBoldCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {   
            return base.OnCanExecute(parameter);
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            this.WeltaTro.HistoryManager.BeginTransaction("Bold");
            IWorksheet workSheet = this.WeltaTro.Workbook.ActiveSheet;
            int rowIndex = this.WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int columnIndex = this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            bool bold = !(workSheet.Range[rowIndex, columnIndex].CellStyle.Font.Bold);
            foreach (GridRangeInfo item in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                string excelRange = item.ConvertGridRangeToExcelRange(this.WeltaTro.ActiveGrid);
                GridRangeInfo expandRange = item.GetExpandRange(this.WeltaTro.ActiveGrid);
                // Checking current range style is consistent or not
                IStyle currentRangeStyle = workSheet[excelRange].CellStyle;
                if (currentRangeStyle != null)
                {
                    // Unlike underline and italic, history entries are pushed here whether or not
                    // the history manager is enabled.
                    for (int row = expandRange.Top; row <= expandRange.Bottom; row++)
                    {
                        for (int column = expandRange.Left; column <= expandRange.Right; column++)
                        {

                            this.WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryBoldCommand(workSheet.Range[row, column], this.WeltaTro));
                        }
                    }
                    // Every selected range gets the opposite of the current cell's bold state.
                    currentRangeStyle.Font.Bold = bold;
                }
                this.WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
        #endregion
    }
    /// <summary>
    /// For performing FormatBorderCommand Operation.
    /// </summary>
    public class FormatBorderCommand : FontCommand
    {
        #region Fields
        #region public
        /// <summary>
        /// contain enumeration for Border.
        /// </summary>
        public enum ExcelBorderStyle
        {
            /// <summary>
            /// For bottom border.
            /// </summary>
            BottomBorder,
            /// <summary>
            /// For top border.
            /// </summary>
            TopBorder,
            /// <summary>
            /// For left border.
            /// </summary>
            LeftBorder,
            /// <summary>
            /// For Right border.
            /// </summary>
            RightBorder,
            /// <summary>
            /// For No border.
            /// </summary>
            NoBorder,
            /// <summary>
            /// For all border.
            /// </summary>
            AllBorder,
            /// <summary>
            /// For out side border.
            /// </summary>
            OutSideBorder,
            /// <summary>
            /// For inside border.
            /// </summary>
            InsideBorder,
            /// <summary>
            /// For thick box border.
            /// </summary>
            ThickBoxBorder,
            /// <summary>
            /// For thick top border.
            /// </summary>
            ThickTopBorder,
            /// <summary>
            /// For thick left border.
            /// </summary>
            ThickLeftBorder,
            /// <summary>
            /// For thick right border.
            /// </summary>
            ThickRightBorder,
            /// <summary>
            /// For thick bottom border.
            /// </summary>
            ThickBottomBorder,
            /// <summary>
            /// For top and bottom border.
            /// </summary>
            TopAndBottomBorder,
            /// <summary>
            /// For top, thick bottom border.
            /// </summary>
            TopAndThickBottomBorder

        }
        #endregion

        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.FormatBorderCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public FormatBorderCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // On a password-protected sheet, borders are refused while a cell or comment is being
            // edited.
            if ((this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.ActiveSheet == null) || ((this.WeltaTro.Workbook.ActiveSheet.IsPasswordProtected) && this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell && ((this.WeltaTro.ActiveGrid.CurrentCell.IsEditing || this.WeltaTro.Commands.IsCommentInEditing))))
                return false;
            return base.OnCanExecute(parameter);
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // The parameter is matched by its string form, so either an ExcelBorderStyle value or
            // its name works.
            if (parameter != null && !string.IsNullOrEmpty(parameter.ToString()))
            {
                // Borders are always drawn in opaque black.
                Color excel_borderColor = Color.FromArgb(255, 0, 0, 0);
                switch (parameter.ToString())
                {
                    case "BottomBorder":
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.BottomBorder, excel_borderColor, ExcelLineStyle.Thin);
                        break;
                    case "TopBorder":
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.TopBorder, excel_borderColor, ExcelLineStyle.Thin);
                        break;
                    case "LeftBorder":
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.LeftBorder, excel_borderColor, ExcelLineStyle.Thin);
                        break;
                    case "RightBorder":
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.RightBorder, excel_borderColor, ExcelLineStyle.Thin);
                        break;
                    case "AllBorder":
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.AllBorder, excel_borderColor, ExcelLineStyle.Thin);
                        break;
                    case "OutSideBorder":
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.OutSideBorder, excel_borderColor, ExcelLineStyle.Thin);
                        break;
                    case "ThickBoxBorder":
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.ThickBoxBorder, excel_borderColor, ExcelLineStyle.Thick);
                        break;
                    case "ThickBottomBorder":
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.ThickBottomBorder, excel_borderColor, ExcelLineStyle.Thick);
                        break;
                    case "TopAndBottomBorder":
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.TopAndBottomBorder, excel_borderColor, ExcelLineStyle.Thin);
                        break;
                    // This is done as two separate calls, each with its own history transaction,
                    // so undoing it takes two steps.
                    case "TopAndThickBottomBorder":
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.TopBorder, excel_borderColor, ExcelLineStyle.Thin);
                        ChangeBorder(FormatBorderCommand.ExcelBorderStyle.ThickBottomBorder, excel_borderColor, ExcelLineStyle.Thick);
                        break;
                    // Any unrecognised name, including "InsideBorder" and the thick single-edge
                    // names, removes all borders from the selection.
                    default: ChangeBorder(FormatBorderCommand.ExcelBorderStyle.NoBorder, excel_borderColor, ExcelLineStyle.None);
                        break;
                }
                // Listeners receive the raw parameter text, even when it fell to the default case.
                if (this.WeltaTro.SpreadsheetListener != null && this.WeltaTro.SpreadsheetListener.OnChangeCellBorders != null)
                    this.WeltaTro.SpreadsheetListener.OnChangeCellBorders.Invoke(parameter.ToString());
            }
            base.OnExecute(parameter);
        }
        #endregion
        /// <summary>
        /// For changng Border.
        /// </summary>
        /// <param name="excelBorderStyle">Excel BorderStyle.</param>
        /// <param name="excelbordercolor">A System.Drawing.Color that represents the Excel border color.</param>
        /// <param name="excel_linestyle">Excel LineStyle.</param>
        internal void ChangeBorder(FormatBorderCommand.ExcelBorderStyle excelBorderStyle, Color excelbordercolor, ExcelLineStyle excel_linestyle)
        {
            this.WeltaTro.HistoryManager.BeginTransaction("Border Command");
            IWorksheet workSheet = this.WeltaTro.Workbook.ActiveSheet;
            foreach (GridRangeInfo item in this.WeltaTro.ActiveGrid.SelectedRanges)
            {
                string rangeInfoToString = string.Empty;
                GridRangeInfo itemEx = item.GetExpandRange(this.WeltaTro.ActiveGrid);
                // History entries cover every cell of the expanded range, not only the edge that
                // receives the border.
                if (this.WeltaTro.HistoryManager.Enabled)
                {
                    for (int row = itemEx.Top; row <= itemEx.Bottom; row++)
                    {
                        for (int column = itemEx.Left; column <= itemEx.Right; column++)
                        {
                            this.WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryBorderCommand(workSheet[row, column], this.WeltaTro));
                        }
                    }
                }
                GridRangeInfo border_Range;
                // Single-edge styles shrink the target range to a one-cell-thick strip along that
                // edge. Example: rows 2–5 and columns 3–4 with BottomBorder become row 5, columns
                // 3–4.
                switch (excelBorderStyle)
                {
                    case ExcelBorderStyle.RightBorder:
                    case ExcelBorderStyle.ThickRightBorder:
                        border_Range = GridRangeInfo.Cells(itemEx.Top, itemEx.Right, itemEx.Bottom, itemEx.Right);
                        break;
                    case ExcelBorderStyle.LeftBorder:
                    case ExcelBorderStyle.ThickLeftBorder:
                        border_Range = GridRangeInfo.Cells(itemEx.Top, itemEx.Left, itemEx.Bottom, itemEx.Left);
                        break;
                    case ExcelBorderStyle.TopBorder:
                    case ExcelBorderStyle.ThickTopBorder:
                        border_Range = GridRangeInfo.Cells(itemEx.Top, itemEx.Left, itemEx.Top, itemEx.Right);
                        break;
                    case ExcelBorderStyle.BottomBorder:
                    case ExcelBorderStyle.ThickBottomBorder:
                        border_Range = GridRangeInfo.Cells(itemEx.Bottom, itemEx.Left, itemEx.Bottom, itemEx.Right);
                        break;
                    case ExcelBorderStyle.TopAndBottomBorder:
                    case ExcelBorderStyle.TopAndThickBottomBorder:
                        // The two-edge styles keep the top strip as a string here and the bottom
                        // strip in border_Range, and both are handled below.
                        rangeInfoToString = GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Cells(itemEx.Top, itemEx.Left, itemEx.Top, itemEx.Right), this.WeltaTro.ActiveGrid);
                        border_Range = GridRangeInfo.Cells(itemEx.Bottom, itemEx.Left, itemEx.Bottom, itemEx.Right);
                        break;
                    default:
                        border_Range = itemEx;
                        break;
                }
                if (excelBorderStyle == ExcelBorderStyle.TopAndBottomBorder)
                {
                    string border_RangeInfoToString = GridExcelHelper.ConvertGridRangeToExcelRange(border_Range, this.WeltaTro.ActiveGrid);
                    IRange toprange = workSheet.Range[rangeInfoToString];
                    IRange bottomRange = workSheet.Range[border_RangeInfoToString];
                    ChangeCellBorder(toprange, FormatBorderCommand.ExcelBorderStyle.TopBorder, excelbordercolor, excel_linestyle);
                    ChangeCellBorder(bottomRange, FormatBorderCommand.ExcelBorderStyle.BottomBorder, excelbordercolor, excel_linestyle);
                }
                else if (excelBorderStyle == ExcelBorderStyle.TopAndThickBottomBorder)
                {
                    string border_RangeInfoToString = GridExcelHelper.ConvertGridRangeToExcelRange(border_Range, this.WeltaTro.ActiveGrid);
                    IRange toprange = workSheet.Range[rangeInfoToString];
                    IRange bottomRange = workSheet.Range[border_RangeInfoToString];
                    ChangeCellBorder(toprange, FormatBorderCommand.ExcelBorderStyle.TopBorder, excelbordercolor, excel_linestyle);
                    // The line style passed in applies to both the top and the bottom edge, so the
                    // top edge is thick too when Thick is passed.
                    ChangeCellBorder(bottomRange, FormatBorderCommand.ExcelBorderStyle.ThickBottomBorder, excelbordercolor, excel_linestyle);
                }
                else
                {
                    rangeInfoToString = GridExcelHelper.ConvertGridRangeToExcelRange(border_Range, this.WeltaTro.ActiveGrid);
                    IRange range = workSheet.Range[rangeInfoToString];
                    ChangeCellBorder(range, excelBorderStyle, excelbordercolor, excel_linestyle);
                }
                this.WeltaTro.ActiveGrid.InvalidateCell(itemEx, true);
            }
            this.WeltaTro.HistoryManager.CommitTransaction();
        }
        /// <summary>
        /// For performing ChangeCellBorder Operation.
        /// </summary>
        /// <param name="range">Excel range.</param>
        /// <param name="excelBorderStyle">Excel BorderStyle.</param>
        /// <param name="excelbordercolor">Excel bor color.</param>
        /// <param name="linestyle">Excel linestyle.</param>
        private void ChangeCellBorder(IRange range, FormatBorderCommand.ExcelBorderStyle excelBorderStyle, Color excelbordercolor, ExcelLineStyle linestyle)
        {
            try
            {
                if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.InsideBorder)
                {
                    // Inside borders only make sense for more than one cell; a single cell is
                    // skipped.
                    if (range.Count > 1)
                    {
                        range.BorderInside(linestyle, excelbordercolor);
                    }
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.AllBorder)
                {
                    range.BorderAround(linestyle, excelbordercolor);
                    if (range.Count > 1)
                    {
                        range.BorderInside(linestyle, excelbordercolor);
                    }
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.OutSideBorder)
                {
                    range.BorderAround(linestyle, excelbordercolor);
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.ThickBoxBorder)
                {
                    range.BorderAround(linestyle, excelbordercolor);
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.BottomBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.LeftBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.RightBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeRight].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.TopBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeTop].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.ThickBottomBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.ThickTopBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeTop].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.ThickLeftBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.ThickRightBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeRight].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = excelbordercolor;
                }
                else if (excelBorderStyle == FormatBorderCommand.ExcelBorderStyle.TopAndBottomBorder)
                {
                    range.Borders[ExcelBordersIndex.EdgeTop].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = excelbordercolor;
                    range.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = linestyle;
                    range.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = excelbordercolor;
                }
                else
                {
                    // Any style not matched above, including NoBorder, removes all borders.
                    range.BorderNone();
                }
            }
            catch (Exception ex)
            {
                // XlsIO errors are shown to the user instead of thrown, so the transaction in
                // ChangeBorder is still committed.
                this.WeltaTro.DisplayMessageBox(ex.Message, GridResourceWrapper.Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
            }
        }
    }

    /// <summary>
    /// For performing AlignmentCommand Operation.
    /// </summary>
    public class AlignmentCommand : CommandBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.AlignmentCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">SpreadsheetControl.</param>
        /// <param name="commandName">command name.</param>
        public AlignmentCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName) { }
        #endregion
        #region Override method
        /// <summary>
        /// Occurs when command is executing.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        /// <returns>True. if the command can be execute else false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Alignment follows the same rule as font commands: no shapes selected and the sheet
            // must allow cell formatting.
            if (WeltaTro.ActiveGrid.HasSelectedShapes() || !WeltaTro.Workbook.ActiveSheet.CanFormatCells())
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }
        /// <summary>
        /// Occurs when command is executed.
        /// </summary>
        /// <param name="parameter">command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            this.WeltaTro.FocusActiveGrid();
            base.OnExecute(parameter);
        }
        #endregion
    }

}

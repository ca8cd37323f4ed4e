using System;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;
using Syncfusion.Drawing;
using System.Reflection;
namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Central registry that builds every editing command for one Spreadsheet and forwards
    /// execution and state notifications to its SpreadsheetListener.
    /// </summary>
    public class Commands : IDisposable
    {
        #region Events

        /// <summary>
        /// Raised when the command has been executed.
        /// </summary>
        public event CommandExecutionEventHandler CommandExecuted;

        /// <summary>
        /// Raised when the command is going to be executed.
        /// </summary>
        public event CommandExecutingEventHandler CommandExecuting;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the reference of the main container object of Spreadsheet control.
        /// </summary>
        protected Spreadsheet Spreadsheet
        {
            get;
            set;
        }

        internal bool IsCommentInEditing
        {
            get;
            set;
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of class <see cref="Syncfusion.Windows.Forms.Spreadsheet.Commands.Commands"/>.
        /// </summary>
        /// <param name="weltaTro">A reference for instance of Spreadsheet class.</param>
        public Commands(Spreadsheet weltaTro)
        {
            this.Spreadsheet = weltaTro;
            // Called from the constructor, so an override runs before a derived class's
            // constructor body and must not depend on fields set there.
            this.OnInitializeCommands();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Occurs when initializing all the commands.
        /// </summary>
        protected virtual void OnInitializeCommands()
        {
            //Initializing Home Commands
            this.FormatFontBold = new FormatFontBoldCommand(this.Spreadsheet, "FormatFontBold");
            this.FormatFontItalic = new FormatFontItalicCommand(this.Spreadsheet, "FormatFontItalic");
            this.FormatFontUnderline = new FormatFontUnderlineCommand(this.Spreadsheet, "FormatFontUnderline");
            this.FormatFontStrikethrough = new FormatFontStrikethroughCommand(this.Spreadsheet, "FormatFontStrikethrough");
            this.FormatBorder = new FormatBorderCommand(this.Spreadsheet, "FormatBorder");
            this.IncreaseIndent = new IncreaseIndentCommand(this.Spreadsheet, "IncreaseIndent");
            this.DecreaseIndent = new DecreaseIndentCommand(this.Spreadsheet, "DecreaseIndent");
            this.GrowFontSize = new GrowFontSizeCommand(this.Spreadsheet, "GrowFontSize");
            this.ShrinkFontSize = new ShrinkFontSizeCommand(this.Spreadsheet, "ShrinkFontSize");
            this.FormatVerticalAlignment = new FormatVerticalAlignmentCommand(this.Spreadsheet, "FormatVerticalAlignment");
            this.FormatHorizontalAlignment = new FormatHorizontalAlignmentCommand(this.Spreadsheet, "FormatHorizontalAlignment");
            this.WrapText = new WrapTextCommand(this.Spreadsheet, "WrapText");
            this.MergeCells = new MergeCellsCommand(this.Spreadsheet, "MergeCells");
            this.Orientation = new OrientationCommand(this.Spreadsheet, "Orientation");
            this.FormatNumber = new FormatNumberCommand(this.Spreadsheet, "FormatNumber");
            // Registered under the name "IncreaseDecimalCommand", which differs from the property
            // name; listeners that match on command names receive this string.
            this.IncreaseDecreaseDecimalCommand = new IncreaseDecreaseDecimalCommand(this.Spreadsheet, "IncreaseDecimalCommand");
            // The property is ClearContents, but the command name passed is
            // "ClearContentsCommand".
            this.ClearContents = new ClearCommand(this.Spreadsheet, "ClearContentsCommand");
            this.ConditonalFormattingHighlightCellsRules = new ConditonalFormattingHighlightCellsRulesCommand(this.Spreadsheet, "ConditonalFormattingHighlightCellsRules");
            this.ConditionalFormattingDataBars = new ConditionalFormattingDataBarsCommand(this.Spreadsheet, "ConditionalFormattingDataBars");
            this.ConditionalFormattingIconSets = new ConditionalFormattingIconSetsCommand(this.Spreadsheet, "ConditionalFormattingIconSets");
            this.ConditionalFormattingColorScales = new ConditionalFormattingColorScalesCommand(this.Spreadsheet, "ConditionalFormattingColorScales");
            this.ConditonalFormattingClearRules = new ConditionalFormattingClearRulesCommand(this.Spreadsheet, "ConditonalFormattingClearRules");
            this.FormatCellStyle = new FormatCellStyleCommand(this.Spreadsheet, "FormatCellStyle");
            this.FormatAsTable = new FormatAsTableCommand(this.Spreadsheet, "FormatAsTable");

            //Intializing Edit Commands
            this.FormatCells = new FormatCellsCommand(this.Spreadsheet, "FormatCells");
            this.DataValidation = new DataValidationCommand(this.Spreadsheet, "DataValidation");
            this.NameManager = new NameManagerCommand(this.Spreadsheet, "NameManager");
            this.Filter = new FilterCommand(this.Spreadsheet, "Filter");
            this.NewNameRange = new NewNameRangeCommand(this.Spreadsheet, "NewNameRangeCommand");
            this.AutoFitCommand = new AutoFitCommand(this.Spreadsheet, "AutoFitCommand");

            this.FormatDefaultColumnWidth = new FormatDefaultColumnWidthCommand(this.Spreadsheet, "FormatDefaultColumnWidth");
           
            //Insert Commands
            this.InsertSheetRows = new InsertSheetRowsCommand(this.Spreadsheet, "InsertSheetRows");
            this.InsertSheetColumns = new InsertSheetColumnsCommand(this.Spreadsheet, "InsertSheetColumns");
            this.InsertSheet = new InsertSheetCommand(this.Spreadsheet, "InsertSheet");
            this.InsertCells = new InsertCellsCommand(this.Spreadsheet, "InsertCells");

            //Delete Commands
            this.DeleteCells = new DeleteCellsCommand(this.Spreadsheet, "DeleteCells");
            this.DeleteSheetRows = new DeleteSheetRowsCommand(this.Spreadsheet, "DeleteSheetRows");
            this.DeleteSheetColumns = new DeleteSheetColumnsCommand(this.Spreadsheet, "DeleteSheetColumns");
            this.DeleteSheet = new DeleteSheetCommand(this.Spreadsheet, "DeleteSheet");

            //Format Commands
            this.FormatRowHeight = new FormatRowHeightCommand(this.Spreadsheet, "FormatRowHeight");
            this.FormatColumnWidth = new FormatColumnWidthCommand(this.Spreadsheet, "FormatColumnWidth");
            this.HideRows = new HideRowsCommand(this.Spreadsheet, "HideRows");
            this.HideColumns = new HideColumnsCommand(this.Spreadsheet, "HideColumns");
            this.HideSheet = new HideSheetCommand(this.Spreadsheet, "HideSheet");
            this.LockCell = new LockCellCommand(this.Spreadsheet, "LockCell");
            this.HiddenCell = new HiddenCellCommand(this.Spreadsheet, "HiddenCell");

            // File Commands
            this.FileNew = new FileNewCommand(this.Spreadsheet, "FileNew");
            this.FileSave = new FileSaveCommand(this.Spreadsheet, "FileSave");
            this.FileClose = new FileCloseCommand(this.Spreadsheet, "FileClose");
            this.FileEncrypt = new FileEncryptCommand(this.Spreadsheet, "FileEncrypt");
            this.FileSaveAs = new FileSaveAsCommand(this.Spreadsheet, "FileSaveAs");
            this.FileOpen = new FileOpenCommand(this.Spreadsheet, "FileOpen");

            this.ProtectSheet = new ProtectSheetCommand(this.Spreadsheet, "ProtectSheet");
            this.ProtectWorkbook = new ProtectWorkbookCommand(this.Spreadsheet, "ProtectWorkbook");
            this.RenameSheetCommand = new RenameSheetCommand(this.Spreadsheet, "RenameSheetCommand");

            //Hyperlink Commands
            this.InsertHyperlink = new InsertHyperlinkCommand(this.Spreadsheet, "InsertHyperlink");
            // The command names here are the literal strings "RemoveHypelrink" and "OpenHypelink";
            // handlers comparing names must use these exact spellings.
            this.RemoveHyperlink = new RemoveHyperlinkCommand(this.Spreadsheet, "RemoveHypelrink");
            this.OpenHyperlink = new OpenHyperlinkCommand(this.Spreadsheet, "OpenHypelink");

            //Comments Commands
            this.NewComment = new NewCommentCommand(this.Spreadsheet, "NewComment");
            this.EditComment = new EditCommentCommand(this.Spreadsheet, "EditComment");
            this.DeleteComment = new DeleteCommentCommand(this.Spreadsheet, "DeleteComment");

            this.Cut = new CutCommand(this.Spreadsheet, "Cut");
            this.Copy = new CopyCommand(this.Spreadsheet, "Copy");
            this.Paste = new PasteCommand(this.Spreadsheet, "Paste");
            
            //Data commands
            this.Group = new GroupCommand(this.Spreadsheet, "Group");
            // Registered as "UnGroup" with a capital G, unlike the property name Ungroup.
            this.Ungroup = new UngroupCommand(this.Spreadsheet, "UnGroup");
            this.GroupRowExpand = new GroupRowExpandCommand(this.Spreadsheet, "GroupRowExpand");
            this.GroupColumnExpand = new GroupColumnExpandCommand(this.Spreadsheet, "GroupColumnExpand");
            this.OutlineSettings = new OutlineSettingsCommand(this.Spreadsheet, "OutlineSettings");

            //Manage windows
            this.FreezePanes = new FreezePanesCommand(this.Spreadsheet, "FreezePanes");
            this.FreezeFirstColumn = new FreezeFirstColumnCommand(this.Spreadsheet, "FreezeFirstColumn");
            this.FreezeTopRow = new FreezeTopRowCommand(this.Spreadsheet, "FreezeTopRow");
            this.UnFreezePanes = new UnFreezePanesCommand(this.Spreadsheet, "UnFreezePanes");

            //ViewSheetOptions
            this.ShowGridLines = new GridLinesVisibilityCommand(this.Spreadsheet, "ShowGridLines");
            this.ShowHeadings = new HeadingsVisibilityCommand(this.Spreadsheet, "ShowHeadings");
            this.ShowFormulaBar = new FormulaBarVisibilityCommand(this.Spreadsheet, "ShowFormulaBar");
            this.InsertCutCopiedCells = new InsertCutCopiedCellsCommand(this.Spreadsheet, "InsertCutCopiedCells");
        }
        #endregion

        #region Protected Internal Methods

        /// <summary>
        /// Occurs when the command is going to be executed.
        /// </summary>
        /// <param name="commandName">A reference of the command going to be executed.</param>
        /// <returns>Returns whether the command can be executed or not.</returns>
        protected internal virtual bool RaiseCommandExecuting(string commandName)
        {
            if (CommandExecuting != null)
            {
                CommandExecutingEventArgs args = new CommandExecutingEventArgs(commandName);
                this.CommandExecuting(this, args);
                return !args.Cancel;
            }
            return true;
        }

        /// <summary>
        /// Occurs when the command has been executed.
        /// </summary>
        /// <param name="commandName">A reference of the command going to be executed.</param>
        protected internal virtual void RaiseCommandExecuted(string commandName)
        {
            if (CommandExecuted != null)
            {
                this.CommandExecuted(this, new CommandExecutionEventArgs(commandName));
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Gets or sets the file open command
        /// </summary>
        public FileOpenCommand FileOpen
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to save file.
        /// </summary>
        public FileSaveAsCommand FileSaveAs
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command for bolding the fonts.
        /// </summary>
        public FormatFontBoldCommand FormatFontBold
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command for italicizing the fonts.
        /// </summary>
        public FormatFontItalicCommand FormatFontItalic
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command for underlining the fonts.
        /// </summary>
        public FormatFontUnderlineCommand FormatFontUnderline
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command for striking through the fonts.
        /// </summary>
        public FormatFontStrikethroughCommand FormatFontStrikethrough
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to show format border dialog.
        /// </summary>
        public FormatBorderCommand FormatBorder
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the Format vertical alignment command.
        /// </summary>
        public FormatVerticalAlignmentCommand FormatVerticalAlignment
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to format horizontal alignment.
        /// </summary>
        public FormatHorizontalAlignmentCommand FormatHorizontalAlignment
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to increase indent.
        /// </summary>
        public IncreaseIndentCommand IncreaseIndent
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to decrease indent.
        /// </summary>
        public DecreaseIndentCommand DecreaseIndent
        {
            get;
            set;
        }
        /// <summary>
        /// gets or sets the orientation command.
        /// </summary>
        public OrientationCommand Orientation
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to increase font size.
        /// </summary>
        public GrowFontSizeCommand GrowFontSize
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to decrease font size.
        /// </summary>
        public ShrinkFontSizeCommand ShrinkFontSize
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to wrap text.
        /// </summary>
        public WrapTextCommand WrapText
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to merge cells.
        /// </summary>
        public MergeCellsCommand MergeCells
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to format number.
        /// </summary>
        public FormatNumberCommand FormatNumber
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to increase/decrease decimal places.
        /// </summary>
        public IncreaseDecreaseDecimalCommand IncreaseDecreaseDecimalCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to highlight rules.
        /// </summary>
        public ConditonalFormattingHighlightCellsRulesCommand ConditonalFormattingHighlightCellsRules
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to clear rules.
        /// </summary>
        public ConditionalFormattingClearRulesCommand ConditonalFormattingClearRules
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to conditional formatting databar.
        /// </summary>
        public ConditionalFormattingDataBarsCommand ConditionalFormattingDataBars
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to conditional formatting icon set.
        /// </summary>
        public ConditionalFormattingIconSetsCommand ConditionalFormattingIconSets
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to conditionl formatting color scale
        /// </summary>
        public ConditionalFormattingColorScalesCommand ConditionalFormattingColorScales
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to insert sheet rows.
        /// </summary>
        public InsertSheetRowsCommand InsertSheetRows
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to delete sheet rows.
        /// </summary>
        public DeleteSheetRowsCommand DeleteSheetRows
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to insert sheet columns.
        /// </summary>
        public InsertSheetColumnsCommand InsertSheetColumns
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to insert cut copied cells
        /// </summary>
        public InsertCutCopiedCellsCommand InsertCutCopiedCells
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to delete sheet columns.
        /// </summary>
        public DeleteSheetColumnsCommand DeleteSheetColumns
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to insert sheet.
        /// </summary>
        public InsertSheetCommand InsertSheet
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to delete sheet.
        /// </summary>
        public DeleteSheetCommand DeleteSheet
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to format rowheight.
        /// </summary>
        public FormatRowHeightCommand FormatRowHeight
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to format column width.
        /// </summary>
        public FormatColumnWidthCommand FormatColumnWidth
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to show/hide rows.
        /// </summary>
        public HideRowsCommand HideRows
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to show/hide columns.
        /// </summary>
        public HideColumnsCommand HideColumns
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to visible/hide sheet.
        /// </summary>
        public HideSheetCommand HideSheet
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets save file command.
        /// </summary>
        public FileSaveCommand FileSave
        {
            get;
            set;
        }
         /// <summary>
         /// Gets or sets the Command to CLose file.
         /// </summary>
        public FileCloseCommand FileClose
        {
            get;
            set;
        }
         /// <summary>
         /// Gets or sets the command to Autofit the width and height.
         /// </summary>
        public AutoFitCommand AutoFitCommand
        {
            get;
            set;
        }
         /// <summary>
         /// Gets or sets the command to rename sheet.
         /// </summary>
        public RenameSheetCommand RenameSheetCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to protect sheet.
        /// </summary>
        public ProtectSheetCommand ProtectSheet
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to create new file.
        /// </summary>
        public FileNewCommand FileNew
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to format cell style.
        /// </summary>
        public FormatCellStyleCommand FormatCellStyle
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to protect workbook.
        /// </summary>
        public ProtectWorkbookCommand ProtectWorkbook
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to insert hyperlink.
        /// </summary>
        public InsertHyperlinkCommand InsertHyperlink
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to remove hyperlink
        /// </summary>
        public RemoveHyperlinkCommand RemoveHyperlink
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to open hyperlink.
        /// </summary>
        public OpenHyperlinkCommand OpenHyperlink
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to insert cells.
        /// </summary>
        public InsertCellsCommand InsertCells
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to delete cells.
        /// </summary>
        public DeleteCellsCommand DeleteCells
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to encrypt file.
        /// </summary>
        public FileEncryptCommand FileEncrypt
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to format default column width.
        /// </summary>
        public FormatDefaultColumnWidthCommand FormatDefaultColumnWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to insert new comment
        /// </summary>
        public NewCommentCommand NewComment
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to edit comment
        /// </summary>
        public EditCommentCommand EditComment
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to delete comment
        /// </summary>
        public DeleteCommentCommand DeleteComment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to apply data validation
        /// </summary>
        public DataValidationCommand DataValidation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to apply filter
        /// </summary>
        public FilterCommand Filter
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to apply named range
        /// </summary>
        public NameManagerCommand NameManager
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the command to apply NewNameRange command.
        /// </summary>
        public NewNameRangeCommand NewNameRange
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to freeze panes.
        /// </summary>
        public FreezePanesCommand FreezePanes
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to freeze first columns.
        /// </summary>
        public FreezeFirstColumnCommand FreezeFirstColumn
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to freeze top rows.
        /// </summary>
        public FreezeTopRowCommand FreezeTopRow
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to remove sheet views.
        /// </summary>
        public UnFreezePanesCommand UnFreezePanes
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to cut 
        /// </summary>
        public CutCommand Cut
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to copy
        /// </summary>
        public CopyCommand Copy
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to paste.
        /// </summary>
        public PasteCommand Paste
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to format as table.
        /// </summary>
        public FormatAsTableCommand FormatAsTable
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to group
        /// </summary>
        public GroupCommand Group
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to ungroup
        /// </summary>
        public UngroupCommand Ungroup
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the outline setting command.
        /// </summary>
        public OutlineSettingsCommand OutlineSettings
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the show gridline command.
        /// </summary>
        public GridLinesVisibilityCommand ShowGridLines
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the show headings command.
        /// </summary>
        public HeadingsVisibilityCommand ShowHeadings
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to show formula bar.
        /// </summary>
        public FormulaBarVisibilityCommand ShowFormulaBar
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the command to clear the values, formatting or both of the cells.
        /// </summary>
        public ClearCommand ClearContents
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the group command.
        /// </summary>
        internal CollapseAllGroupCommand CollapseAllGroup
        {
            get;
            set;
        }


        /// <summary> 
        /// Gets or sets the command RowGroup Expand
        /// </summary>
        internal GroupRowExpandCommand GroupRowExpand
        {
            get;
            set;
        }

        /// <summary> 
        /// Gets or sets the command ColumnGroup Expand
        /// </summary> 
        internal GroupColumnExpandCommand GroupColumnExpand
        {
            get;
            set;

        }

        /// <summary>
        /// Gets or sets the command to lock cell.
        /// </summary>
        public LockCellCommand LockCell
        {
            get;
            set;

        }

        /// <summary>
        /// Gets or sets the command to format cell(s).
        /// </summary>
        public FormatCellsCommand FormatCells
        {
            get;
            set;

        }

        /// <summary>
        /// Gets or sets the command to hide cell.
        /// </summary>
        public HiddenCellCommand HiddenCell
        {
            get;
            set;
        }

        #endregion

        #region EventOverrides

        /// <summary>
        /// Occurs when activated sheet is navigating using WeltaTro.ActiveSheetIndex and Workbook.ActiveSheet.And, it also triggers after executing undo and redo commands.
        /// </summary>
        protected internal virtual void OnSheetNavigating()
        {
            if (this.Spreadsheet != null && this.Spreadsheet.SpreadsheetListener != null 
                && this.Spreadsheet.SpreadsheetListener.OnSheetNavigating != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnSheetNavigating();
            }
        }
        /// <summary>
        /// Occurs when current cell is loses focus and invalidated.
        /// </summary>
        protected internal virtual void OnCurrentCellEditing()
        {
            if (this.Spreadsheet != null && this.Spreadsheet.SpreadsheetListener != null
                && this.Spreadsheet.SpreadsheetListener.OnCurrentCellEditing != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCurrentCellEditing();
            }
        }
        /// <summary>
        /// Occurs when after committed the current cell value or on leave the spreadsheet.
        /// </summary>
        protected internal virtual void OnCurrentCellEndEdit()
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnCurrentCellEndEdit != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCurrentCellEndEdit();
            }
        }

        /// <summary>
        /// Occurs when click the cells in visible sheet.
        /// </summary>
        protected internal virtual void OnCellClick()
        {
            if (this.Spreadsheet != null && this.Spreadsheet.SpreadsheetListener != null
                && this.Spreadsheet.SpreadsheetListener.OnCellClick != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCellClick();
            }
        }

        /// <summary>
        /// Occurs when current cell is changed in visible sheet.
        /// </summary>
        protected internal virtual void OnCurrentCellActivated()
        {
            if (this.Spreadsheet != null && this.Spreadsheet.SpreadsheetListener != null 
                && this.Spreadsheet.SpreadsheetListener.OnCurrentCellActivated != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCurrentCellActivated();
            }
        }

        /// <summary>
        /// Occurs when WeltaTro.ActiveGrid.CurrentCell or WeltaTro.ActiveGrid.Selections are changed in visible sheet.
        /// </summary>
        protected internal virtual void OnSelectionChanged()
        {
            if (this.Spreadsheet != null && this.Spreadsheet.SpreadsheetListener != null 
                && this.Spreadsheet.SpreadsheetListener.OnSelectionChanged != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnSelectionChanged();
            }
        }
        /// <summary>
        /// Occurs when cells are clipboard copied.
        /// </summary>
        protected internal virtual void OnClipboardCopy()
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnClipboardCopy != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnClipboardCopy();
            }
        }
        /// <summary>
        /// Occurs when sheet is changed to protected sheet using Protection.Protect method.
        /// </summary>
        /// <param name="worksheet">Protected worksheet</param>
        protected internal virtual void OnProtectSheet(IWorksheet worksheet)
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnProtectSheet != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnProtectSheet();
            }

        }
        /// <summary>
        /// Occurs when active sheet is changed to unprotect sheet using Protection.Unprotect method.
        /// </summary>
        /// <param name="worksheet">Unprotected worksheet</param>
        protected internal virtual void OnUnProtectSheet(IWorksheet worksheet)
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnUnProtectSheet != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnUnProtectSheet();
            }

        }
        /// <summary>
        /// Occurs when Workbook is changed to protected Workbook using Protection.Protect method while WorkbookProtected is True.
        /// </summary>
        protected internal virtual void OnProtecWorkbook()
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnProtecWorkbook != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnProtecWorkbook();
            }

        }
        /// <summary>
        /// Occurs when Workbook is changed to unprotected Workbook using Protection.Unprotect method while WorkbookProtected is True.
        /// </summary>
        protected internal virtual void OnUnProtectWorkbook()
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnUnProtectWorkbook != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnUnProtectWorkbook();
            }

        }
        /// <summary>
        /// Occurs when cell comment is being editing.
        /// </summary>
        protected internal virtual void OnCommentEditing()
        {
            IsCommentInEditing = true;
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnCommentEditing != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCommentEditing();
            }

        }
        /// <summary>
        /// Occurs when cell comment ending edit.
        /// </summary>
        protected internal virtual void OnCommentEndEdit()
        {
            IsCommentInEditing = false;
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnCommentEndEdit != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCommentEndEdit();
            }

        }
        /// <summary>
        /// Occurs when delete cell comment.
        /// </summary>
        protected internal virtual void OnDeleteComment()
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnDeleteComment != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnDeleteComment();
            }
        }
        /// <summary>
        /// Occurs when changing the font size for visible cell.
        /// </summary>
        protected internal virtual void OnFontSizeChanged()
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnFontSizeChanged != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnFontSizeChanged();
            }
        }
        /// <summary>
        /// Occurs when changing cell text orientation.
        /// </summary>
        protected internal virtual void OnOrientationChanged()
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnOrientationChanged != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnOrientationChanged();
            }
        }  
        /// <summary>
        /// Occurs when WeltaTro.ActiveGrid.CurrentCell or WeltaTro.ActiveGrid.Selections are changed in visible sheet when shape or chart cell is selected.
        /// </summary>
        protected internal virtual void OnGraphicCellSelectionChanged()
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnGraphicCellSelectionChanged != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnGraphicCellSelectionChanged();
            }
        }

        /// <summary>
        /// Occurs when change sheet visiblity changes.
        /// </summary>
        protected internal virtual void OnSheetVisiblityChanged()
        {
            if (this.Spreadsheet.SpreadsheetListener != null &&
                this.Spreadsheet.SpreadsheetListener.OnSheetVisiblityChanged != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnSheetVisiblityChanged();
            }
        }

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Spreadsheet is set to null first, then each public property holding a CommandBase has
        /// its WeltaTro back-reference cleared. GetProperties returns public instance
        /// properties only, so the internal group-expand commands are not reached by this loop.
        /// Setting commandValue to null only clears the loop variable.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Spreadsheet = null;
                PropertyInfo[] prop=this.GetType().GetProperties();
                foreach(PropertyInfo value in prop)
                {
                    CommandBase commandValue=value.GetValue(this,null) as CommandBase;
                    if(commandValue!=null)
                    {
                        commandValue.WeltaTro=null;
                        commandValue=null;
                    }
                }

                // Every registered command property is then released. Commands added to
                // OnInitializeCommands should be added here too.
                this.FormatFontBold = null;
                this.FormatFontItalic = null;
                this.FormatFontUnderline = null;
                this.FormatFontStrikethrough = null;
                this.FormatBorder = null;
                this.IncreaseIndent = null;
                this.DecreaseIndent = null;
                this.GrowFontSize = null;
                this.ShrinkFontSize = null;
                this.FormatVerticalAlignment = null;
                this.FormatHorizontalAlignment = null;
                this.WrapText = null;
                this.MergeCells = null;
                this.FormatNumber = null;
                this.IncreaseDecreaseDecimalCommand = null;
                this.ClearContents = null;
                this.ConditonalFormattingHighlightCellsRules = null;
                this.ConditionalFormattingDataBars = null;
                this.ConditionalFormattingIconSets = null;
                this.ConditionalFormattingColorScales = null;
                this.ConditonalFormattingClearRules = null;

                this.FormatCellStyle = null;
                this.FormatAsTable = null;


                this.FormatCells = null;
                this.DataValidation = null;
                this.NameManager = null;
                this.Filter = null;
                this.NewNameRange = null;
                this.AutoFitCommand = null;
                this.FormatDefaultColumnWidth = null;

                this.InsertSheetRows = null;
                this.InsertSheet = null;
                this.InsertCells = null;

                this.DeleteCells = null;
                this.DeleteSheetRows = null;
                this.DeleteSheetColumns = null;
                this.DeleteSheet = null;

                this.FormatRowHeight = null;
                this.FormatColumnWidth = null;
                this.HideRows = null;
                this.HideColumns = null;
                this.HideSheet = null;
                this.LockCell = null;
                this.HiddenCell = null;


                this.FileNew = null;
                this.FileSave = null;
                this.FileClose = null;
                this.FileEncrypt = null;
                this.FileSaveAs = null;
                this.FileOpen = null;

                this.ProtectSheet = null;
                this.ProtectWorkbook = null;
                this.RenameSheetCommand = null;

                this.InsertHyperlink = null;
                this.RemoveHyperlink = null;
                this.OpenHyperlink = null;

                this.NewComment = null;
                this.EditComment = null;
                this.DeleteComment = null;

                this.Cut = null;
                this.Copy = null;
                this.Paste = null;

                this.Group = null;
                this.Ungroup = null;
                this.GroupRowExpand = null;
                this.GroupColumnExpand = null;
                this.OutlineSettings = null;                
                this.FreezePanes = null;
                this.FreezeFirstColumn = null;
                this.FreezeTopRow = null;
                this.UnFreezePanes = null;

                this.ShowGridLines = null;
                this.ShowHeadings = null;
                this.ShowFormulaBar = null;
                this.InsertCutCopiedCells = null;                
            }
        }
        #endregion
    }
}

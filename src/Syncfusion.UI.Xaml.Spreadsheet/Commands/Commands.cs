using System;
using Windows.Foundation;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Windows.UI.Popups;
using Syncfusion.XlsIO;
using System.Reflection;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the <see cref="Commands.Commands" /> provider manages all <see cref="CommandBase" />s in the <see cref="WeltaTro" /> control.
    /// </summary>
    public class Commands : IDisposable
    {
        /// <summary>
        /// Represents the method that will handle the Command Executed event and provides a way to return a value.
        /// </summary>
        public event CommandExecutionEventHandler CommandExecuted;

        /// <summary>
        /// Represents the method that will handle the Command Executing event and provides a way to cancel a command execution.
        /// </summary>
        public event CommandExecutingEventHandler CommandExecuting;

        /// <summary>
        /// Gets or sets bound <see cref="WeltaTro" />.
        /// </summary>
        protected WeltaTro Spreadsheet { get; set; }
        /// <summary>
        /// The flag is true between OnCommentEditing and OnCommentEndEdit, and it is read through
        /// this class by commands that must behave differently while a comment is open.
        /// </summary>
        internal bool IsCommentInEditing { get; set; }

        /// <summary>
        /// Constructor for the class commands.
        /// </summary>
        public Commands(WeltaTro weltaTro)
        {
            // The spreadsheet is stored before OnInitializeCommands runs, because every command is
            // built with this reference.
            this.Spreadsheet = weltaTro;
            // OnInitializeCommands is virtual and runs inside the base constructor, so an override
            // runs before the derived constructor's own field setup.
            OnInitializeCommands();
        }

        /// <summary>
        /// Method to initialize commands.
        /// </summary>
        protected virtual void OnInitializeCommands()
        {
            // The string passed to each command is its name, which is handed to the
            // CommandExecuting and CommandExecuted events; some names differ from the property
            // name, for example "RemoveHypelrink", "OpenHypelink", "UnGroup" and
            // "ClearContentsCommand", and handlers that match on the name must use these exact
            // strings.
            FormatFontBold = new FormatFontBoldCommand(this.Spreadsheet, "FormatFontBold");
            FormatFontItalic = new FormatFontItalicCommand(this.Spreadsheet, "FormatFontItalic");
            FormatFontUnderline = new FormatFontUnderlineCommand(this.Spreadsheet, "FormatFontUnderline");
            FormatFontStrikethrough = new FormatFontStrikethroughCommand(this.Spreadsheet, "FormatFontStrikethrough");
            FormatBorder = new FormatBorderCommand(this.Spreadsheet, "FormatBorder");
            IncreaseIndent = new IncreaseIndentCommand(this.Spreadsheet, "IncreaseIndent");
            DecreaseIndent = new DecreaseIndentCommand(this.Spreadsheet, "DecreaseIndent");
            GrowFontSize = new GrowFontSizeCommand(this.Spreadsheet, "GrowFontSize");
            ShrinkFontSize = new ShrinkFontSizeCommand(this.Spreadsheet, "ShrinkFontSize");
            FormatVerticalAlignment = new FormatVerticalAlignmentCommand(this.Spreadsheet, "FormatVerticalAlignment");
            FormatHorizontalAlignment = new FormatHorizontalAlignmentCommand(this.Spreadsheet, "FormatHorizontalAlignment");
            WrapText = new WrapTextCommand(this.Spreadsheet, "WrapText");
            MergeCells = new MergeCellsCommand(this.Spreadsheet, "MergeCells");
            Orientation = new OrientationCommand(this.Spreadsheet, "Orientation");
            FormatNumber = new FormatNumberCommand(this.Spreadsheet, "FormatNumber");
            // This single command carries the name "IncreaseDecimalCommand" although it is exposed
            // as IncreaseDecreaseDecimalCommand.
            this.IncreaseDecreaseDecimalCommand = new IncreaseDecreaseDecimalCommand(this.Spreadsheet, "IncreaseDecimalCommand");
            ClearContents = new ClearCommand(this.Spreadsheet, "ClearContentsCommand");
            ConditonalFormattingHighlightCellsRules = new ConditonalFormattingHighlightCellsRulesCommand(this.Spreadsheet, "ConditonalFormattingHighlightCellsRules");
            ConditionalFormattingDataBars = new ConditionalFormattingDataBarsCommand(this.Spreadsheet, "ConditionalFormattingDataBars");
            ConditionalFormattingIconSets = new ConditionalFormattingIconSetsCommand(this.Spreadsheet, "ConditionalFormattingIconSets");
            ConditionalFormattingColorScales = new ConditionalFormattingColorScalesCommand(this.Spreadsheet, "ConditionalFormattingColorScales");
            ConditonalFormattingClearRules = new ConditionalFormattingClearRulesCommand(this.Spreadsheet, "ConditonalFormattingClearRules");
            FormatCellStyle = new FormatCellStyleCommand(this.Spreadsheet, "FormatCellStyle");
            FormatAsTable = new FormatAsTableCommand(this.Spreadsheet, "FormatAsTable");
            FormatCells = new FormatCellsCommand(this.Spreadsheet, "FormatCells");
            this.DataValidation = new DataValidationCommand(this.Spreadsheet, "DataValidation");
            NameManager = new NameManagerCommand(this.Spreadsheet, "NameManager");
            FindAndReplace = new FindAndReplaceCommand(this.Spreadsheet, "FindAndReplace");
            this.NewNameRange = new NewNameRangeCommand(this.Spreadsheet, "NewNameRangeCommand");
            this.AutoFitCommand = new AutoFitCommand(this.Spreadsheet, "AutoFitCommand");
            FormatDefaultColumnWidth = new FormatDefaultColumnWidthCommand(this.Spreadsheet, "FormatDefaultColumnWidth");
            InsertSheetRows = new InsertSheetRowsCommand(this.Spreadsheet, "InsertSheetRows");
            InsertSheetColumns = new InsertSheetColumnsCommand(this.Spreadsheet, "InsertSheetColumns");
            InsertSheet = new InsertSheetCommand(this.Spreadsheet, "InsertSheet");
            InsertCells = new InsertCellsCommand(this.Spreadsheet, "InsertCells");
            DeleteCells = new DeleteCellsCommand(this.Spreadsheet, "DeleteCells");
            DeleteSheetRows = new DeleteSheetRowsCommand(this.Spreadsheet, "DeleteSheetRows");
            DeleteSheetColumns = new DeleteSheetColumnsCommand(this.Spreadsheet, "DeleteSheetColumns");
            DeleteSheet = new DeleteSheetCommand(this.Spreadsheet, "DeleteSheet");
            FormatRowHeight = new FormatRowHeightCommand(this.Spreadsheet, "FormatRowHeight");
            FormatColumnWidth = new FormatColumnWidthCommand(this.Spreadsheet, "FormatColumnWidth");
            HideRows = new HideRowsCommand(this.Spreadsheet, "HideRows");
            HideColumns = new HideColumnsCommand(this.Spreadsheet, "HideColumns");
            HideSheet = new HideSheetCommand(this.Spreadsheet, "HideSheet");
            LockCell = new LockCellCommand(this.Spreadsheet, "LockCell");
            HiddenCell = new HiddenCellCommand(this.Spreadsheet, "HiddenCell");
            FileNew = new FileNewCommand(this.Spreadsheet, "FileNew");
            FileSave = new FileSaveCommand(this.Spreadsheet, "FileSave");
            FileClose = new FileCloseCommand(this.Spreadsheet, "FileClose");
            FileEncrypt = new FileEncryptCommand(this.Spreadsheet, "FileEncrypt");
            FileSaveAs = new FileSaveAsCommand(this.Spreadsheet, "FileSaveAs");
            FileOpen = new FileOpenCommand(this.Spreadsheet, "FileOpen");
            ProtectSheet = new ProtectSheetCommand(this.Spreadsheet, "ProtectSheet");
            ProtectWorkbook = new ProtectWorkbookCommand(this.Spreadsheet, "ProtectWorkbook");
            InsertHyperlink = new InsertHyperlinkCommand(this.Spreadsheet, "InsertHyperlink");
            RemoveHyperlink = new RemoveHyperlinkCommand(this.Spreadsheet, "RemoveHypelrink");
            OpenHyperlink = new OpenHyperlinkCommand(this.Spreadsheet, "OpenHypelink");
            NewComment = new NewCommentCommand(this.Spreadsheet, "NewComment");
            EditComment = new EditCommentCommand(this.Spreadsheet, "EditComment");
            DeleteComment = new DeleteCommentCommand(this.Spreadsheet, "DeleteComment");
            Cut = new CutCommand(this.Spreadsheet, "Cut");
            Copy = new CopyCommand(this.Spreadsheet, "Copy");
            Paste = new PasteCommand(this.Spreadsheet, "Paste");
            Group = new GroupCommand(this.Spreadsheet, "Group");
            Ungroup = new UngroupCommand(this.Spreadsheet, "UnGroup");
            // GroupRowExpand and GroupColumnExpand are internal yet created here; CollapseAllGroup
            // is never created, so it stays null.
            GroupRowExpand = new GroupRowExpandCommand(this.Spreadsheet, "GroupRowExpand");
            GroupColumnExpand = new GroupColumnExpandCommand(this.Spreadsheet, "GroupColumnExpand");
            OutlineSettings = new OutlineSettingsCommand(this.Spreadsheet, "OutlineSettings");
            FreezePanes = new FreezePanesCommand(this.Spreadsheet, "FreezePanes");
            FreezeFirstColumn = new FreezeFirstColumnCommand(this.Spreadsheet, "FreezeFirstColumn");
            FreezeTopRow = new FreezeTopRowCommand(this.Spreadsheet, "FreezeTopRow");
            UnFreezePanes = new UnFreezePanesCommand(this.Spreadsheet, "UnFreezePanes");
            ShowGridLines = new GridLinesVisibilityCommand(this.Spreadsheet, "ShowGridLines");
            ShowHeadings = new HeadingsVisibilityCommand(this.Spreadsheet, "ShowHeadings");
            ShowFormulaBar = new FormulaBarVisibilityCommand(this.Spreadsheet, "ShowFormulaBar");
        }

        /// <summary>
        /// Method to raise command executing event.
        /// </summary>
        protected internal virtual bool RaiseCommandExecuting(string commandName)
        {
            // When no handler is attached, this returns true and the command runs without any
            // cancellation check.
            if (CommandExecuting != null)
            {
                // The same args object goes to every subscriber in turn, so a later handler can
                // reset Cancel that an earlier one set; the value after the last handler decides.
                var args = new CommandExecutingEventArgs(commandName);
                CommandExecuting.Invoke(this, args);
                
                // The return value is true when the command may go ahead, so callers must check it
                // and stop when it is false.
                return !args.Cancel;
            }

            return true;
        }

        /// <summary>
        /// Method to raise command executed event.
        /// </summary>
        protected internal virtual void RaiseCommandExecuted(string commandName)
        {
            // The executed event is raised only when it has subscribers; it carries just the
            // command name and no result.
            if (CommandExecuted != null)
            {
                CommandExecuted.Invoke(this, new CommandExecutionEventArgs(commandName));
            }
        }

        /// <summary>
        /// Gets the file open command.
        /// </summary>
        /// <value>
        /// The file open command.
        /// </value>
        public FileOpenCommand FileOpen
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the file save as command.
        /// </summary>
        /// <value>
        /// The file save as command.
        /// </value>
        public FileSaveAsCommand FileSaveAs
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the format font bold command.
        /// </summary>
        /// <value>
        /// The format font bold command.
        /// </value>
        public FormatFontBoldCommand FormatFontBold
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the format font italic command.
        /// </summary>
        /// <value>
        /// The format font italic command.
        /// </value>
        public FormatFontItalicCommand FormatFontItalic
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the format font underline command.
        /// </summary>
        /// <value>
        /// The format font underline command.
        /// </value>
        public FormatFontUnderlineCommand FormatFontUnderline
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the format font strikethrough command.
        /// </summary>
        /// <value>
        /// The format font strikethrough command.
        /// </value>
        public FormatFontStrikethroughCommand FormatFontStrikethrough
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the format border command.
        /// </summary>
        /// <value>
        /// The format border command.
        /// </value>
        public FormatBorderCommand FormatBorder
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the vertical alignment command.
        /// </summary>
        /// <value>
        /// The vertical alignment command.
        /// </value>
        public FormatVerticalAlignmentCommand FormatVerticalAlignment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the format horizontal alignment command.
        /// </summary>
        /// <value>
        /// The format horizontal alignment command.
        /// </value>
        public FormatHorizontalAlignmentCommand FormatHorizontalAlignment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the format increase indent command.
        /// </summary>
        /// <value>
        /// The format increase indent command.
        /// </value>
        public IncreaseIndentCommand IncreaseIndent
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the decrease indent command.
        /// </summary>
        /// <value>
        /// The decrease indent command.
        /// </value>
        public DecreaseIndentCommand DecreaseIndent
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the orientation command.
        /// </summary>
        /// <value>
        /// The orientation command.
        /// </value>
        public OrientationCommand Orientation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the grow font size command.
        /// </summary>
        /// <value>
        /// The grow font size command.
        /// </value>
        public GrowFontSizeCommand GrowFontSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the shrink font size command.
        /// </summary>
        /// <value>
        /// The shrink font size command.
        /// </value>
        public ShrinkFontSizeCommand ShrinkFontSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the WrapText command.
        /// </summary>
        /// <value>
        /// The WrapText command.
        /// </value>
        public WrapTextCommand WrapText
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the MergeCells command.
        /// </summary>
        /// <value>
        /// The MergeCells command.
        /// </value>
        public MergeCellsCommand MergeCells
        {
            get;
            set;
        }        
        /// <summary>
        /// Gets the FormatNumber command.
        /// </summary>
        /// <value>
        /// The FormatNumber command.
        /// </value>
        public FormatNumberCommand FormatNumber
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the IncreaseDecimal command.
        /// </summary>
        /// <value>
        /// The IncreaseDecimal command.
        /// </value>
        public IncreaseDecreaseDecimalCommand IncreaseDecreaseDecimalCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the ConditonalFormattingHighlightCellsRules command.
        /// </summary>
        /// <value>
        /// The ConditonalFormattingHighlightCellsRules command.
        /// </value>

        public ConditonalFormattingHighlightCellsRulesCommand ConditonalFormattingHighlightCellsRules
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the ConditionalFormattingClearRules command.
        /// </summary>
        /// <value>
        /// The ConditionalFormattingClearRules command.
        /// </value>
        public ConditionalFormattingClearRulesCommand ConditonalFormattingClearRules
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the ConditionalFormattingDataBars command.
        /// </summary>
        /// <value>
        /// The ConditionalFormattingDataBars command.
        /// </value>
        public ConditionalFormattingDataBarsCommand ConditionalFormattingDataBars
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the ConditionalFormattingIconSets command.
        /// </summary>
        /// <value>
        /// The ConditionalFormattingIconSets command.
        /// </value>
        public ConditionalFormattingIconSetsCommand ConditionalFormattingIconSets
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the ConditionalFormattingColorScales command.
        /// </summary>
        /// <value>
        /// The ConditionalFormattingColorScales command.
        /// </value>
        public ConditionalFormattingColorScalesCommand ConditionalFormattingColorScales
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the InsertSheetRow command.
        /// </summary>
        /// <value>
        /// The InsertSheetRow command.
        /// </value>
        public InsertSheetRowsCommand InsertSheetRows
        {
            get;
            set;
        }
        /// <summary> 
        /// Gets the DeleteSheetRow command. 
        /// </summary> 
        /// <value> 
        /// The DeleteSheetRow command. 
        /// </value> 
        public DeleteSheetRowsCommand DeleteSheetRows
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the InsertSheetColumn command.
        /// </summary>
        /// <value>
        /// The InsertSheetColumn command.
        /// </value>
        public InsertSheetColumnsCommand InsertSheetColumns
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the DeleteSheetColumn command.
        /// </summary>
        /// <value>
        /// The DeleteSheetColumn command.
        /// </value>
        public DeleteSheetColumnsCommand DeleteSheetColumns
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the InsertSheet command.
        /// </summary>
        /// <value>
        /// The InsertSheet command.
        /// </value>
        public InsertSheetCommand InsertSheet
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the DeleteSheet command.
        /// </summary>
        /// <value>
        /// The DeleteSheet command.
        /// </value>
        public DeleteSheetCommand DeleteSheet
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the FormatRowHeight command.
        /// </summary>
        /// <value>
        /// The FormatRowHeight command.
        /// </value>
        public FormatRowHeightCommand FormatRowHeight
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the FormatColumnWidth command.
        /// </summary>
        /// <value>
        /// The FormatColumnWidth command.
        /// </value>
        public FormatColumnWidthCommand FormatColumnWidth
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the HideRows command.
        /// </summary>
        /// <value>
        /// The HideRows command.
        /// </value>
        public HideRowsCommand HideRows
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the HideColumns command.
        /// </summary>
        /// <value>
        /// The HideColumns command.
        /// </value>
        public HideColumnsCommand HideColumns
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the HideSheet command.
        /// </summary>
        /// <value>
        /// The HideSheet command.
        /// </value>
        public HideSheetCommand HideSheet
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the FileSave command.
        /// </summary>
        /// <value>
        /// The FileSave command.
        /// </value>
        public FileSaveCommand FileSave
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the FileClose command.
        /// </summary>
        /// <value>
        /// The FileClose command.
        /// </value>
        public FileCloseCommand FileClose
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the AutoFit column/Row command.
        /// </summary>
        /// <value>
        /// The AutoFit column/Row command.
        /// </value>
        public AutoFitCommand AutoFitCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the ProtectSheet command.
        /// </summary>
        /// <value>
        /// The ProtectSheet command.
        /// </value>
        public ProtectSheetCommand ProtectSheet
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the FileNew command.
        /// </summary>
        /// <value>
        /// The FileNew command.
        /// </value>
        public FileNewCommand FileNew
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Format cell style command.
        /// </summary>
        /// <value>
        /// The Format cell style command.
        /// </value>
        public FormatCellStyleCommand FormatCellStyle
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets the ProtectWorkbook command.
        /// </summary>
        /// <value>
        /// The ProtectWorkbook command.
        /// </value>
        public ProtectWorkbookCommand ProtectWorkbook
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the InsertHyperlink command.
        /// </summary>
        /// <value>
        /// The InsertHyperlink command.
        /// </value>
        public InsertHyperlinkCommand InsertHyperlink
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the RemoveHyperlink command.
        /// </summary>
        /// <value>
        /// The RemoveHyperlink command.
        /// </value>
        public RemoveHyperlinkCommand RemoveHyperlink
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the OpenHyperlink command.
        /// </summary>
        /// <value>
        /// The OpenHyperlink command.
        /// </value>
        public OpenHyperlinkCommand OpenHyperlink
        {
            get;
            set;
        }        
        /// <summary>
        /// Gets the InsertCells command.
        /// </summary>
        /// <value>
        /// The InsertCells command.
        /// </value>
        public InsertCellsCommand InsertCells
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the DeleteCells command.
        /// </summary>
        /// <value>
        /// The DeleteCells command.
        /// </value>
        public DeleteCellsCommand DeleteCells
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the FileEncrypt command.
        /// </summary>
        /// <value>
        /// The FileEncrypt command.
        /// </value>
        public FileEncryptCommand FileEncrypt
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the DefaultColumnWidth command.
        /// </summary>
        /// <value>
        /// The DefaultColumnWidth command.
        /// </value>
        public FormatDefaultColumnWidthCommand FormatDefaultColumnWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the NewComment command.
        /// </summary>
        /// <value>
        /// The NewComment command.
        /// </value>
        public NewCommentCommand NewComment
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the EditComment command.
        /// </summary>
        /// <value>
        /// The EditComment command.
        /// </value>
        public EditCommentCommand EditComment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the DeleteComment command.
        /// </summary>
        /// <value>
        /// The DeleteComment command.
        /// </value>
        public DeleteCommentCommand DeleteComment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the DataValidation command.
        /// </summary>
        /// <value>
        /// The DataValidation command.
        /// </value>
        public DataValidationCommand DataValidation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Find and replace command.
        /// </summary>
        /// <value>
        /// The Find and replace command.
        /// </value>
        public FindAndReplaceCommand FindAndReplace
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the NameManager command.
        /// </summary>
        /// <value>
        /// The NameManager command.
        /// </value>
        public NameManagerCommand NameManager
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the newNameRange command.
        /// </summary>
        /// <value>
        /// The newNameRange command.
        /// </value>
        public NewNameRangeCommand NewNameRange
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the FreezePanes command.
        /// </summary>
        /// <value>
        /// The FreezePanes command.
        /// </value>
        public FreezePanesCommand FreezePanes
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the FreezeFirstColumn command.
        /// </summary>
        /// <value>
        /// The FreezeFirstColumn command.
        /// </value>
        public FreezeFirstColumnCommand FreezeFirstColumn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the FreezeTopRow command.
        /// </summary>
        /// <value>
        /// The FreezeTopRow command.
        /// </value>
        public FreezeTopRowCommand FreezeTopRow
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the UnFreezePanes command.
        /// </summary>
        /// <value>
        /// The UnFreezePanes command.
        /// </value>
        public UnFreezePanesCommand UnFreezePanes
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the CutCommand for cell.
        /// </summary>
        /// <value>
        /// CutCommand.
        /// </value>
        public CutCommand Cut
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the CopyCommand for cell.
        /// </summary>
        /// <value>
        /// CopyCommand.
        /// </value>
        public CopyCommand Copy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the PasteCommand for cell.
        /// </summary>
        /// <value>
        /// PasteCommand.
        /// </value>
        public PasteCommand Paste
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the FormatAsTable command.
        /// </summary>
        /// <value>
        /// The FormatAsTable command.
        /// </value>
        public FormatAsTableCommand FormatAsTable
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the GroupCommand for rows or columns.
        /// </summary>
        /// <value>
        /// The GroupCommand.
        /// </value>
        public GroupCommand Group
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the UnGroupCommand for rows or columns.
        /// </summary>
        /// <value>
        /// The UnGroupCommand.
        /// </value>
        public UngroupCommand Ungroup
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the OutlineSettingsCommand for rows or columns.
        /// </summary>
        /// <value>
        /// The OutlineSettingsCommand.
        /// </value>
        public OutlineSettingsCommand OutlineSettings
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the ShowGridLines command.
        /// </summary>
        /// <value>
        /// The ShowGridLines command.
        /// </value>
        public GridLinesVisibilityCommand ShowGridLines
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the ShowHeadings command.
        /// </summary>
        /// <value>
        /// The ShowHeadings command.
        /// </value>
        public HeadingsVisibilityCommand ShowHeadings
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the ShowFormulaBar command.
        /// </summary>
        /// <value>
        /// The ShowFormulaBar command.
        /// </value>
        public FormulaBarVisibilityCommand ShowFormulaBar
        {
            get;
            set;
        }
        /// <summary>
        /// Gets the ClearContents command.
        /// </summary>
        /// <value>
        /// The ClearContents command.
        /// </value>
        public ClearCommand ClearContents
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the CollapseAllGroup command.
        /// </summary>
        /// <value>
        /// The CollapseAllGroup command.
        /// </value>
        internal CollapseAllGroupCommand CollapseAllGroup
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the GroupRowExpand command.
        /// </summary>
        /// <value>
        /// The GroupRowExpand command.
        /// </value>
        internal GroupRowExpandCommand GroupRowExpand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the GroupColumnExpand command.
        /// </summary>
        /// <value>
        /// The GroupColumnExpand command.
        /// </value>
        internal GroupColumnExpandCommand GroupColumnExpand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the LockCell command.
        /// </summary>
        /// <value>
        /// The LockCell command.
        /// </value>
        public LockCellCommand LockCell
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the FormatCells command.
        /// </summary>
        /// <value>
        /// The FormatCells command.
        /// </value>
        public FormatCellsCommand FormatCells
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the HiddenCell command.
        /// </summary>
        /// <value>
        /// The HiddenCell command.
        /// </value>
        public HiddenCellCommand HiddenCell
        {
            get;
            set;
        }


        /// <summary>
        /// Method to raise sheet navigating event.
        /// </summary>
        protected internal virtual void OnSheetNavigating()
        {
            if (this.Spreadsheet != null && this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnSheetNavigating != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnSheetNavigating();
            }

            // CommonCommandsExecute runs after the listener callback, so handlers see the command
            // states from before the refresh, and commands re-query CanExecute against the newly
            // active sheet.
            CommonCommandsExecute();
            // Sheet-level commands are refreshed one by one after the common set, because
            // switching sheets changes their protection and visibility state.
            HideSheet.RaiseCanExecuteChanged();
            DeleteSheet.RaiseCanExecuteChanged();
            InsertSheet.RaiseCanExecuteChanged();
            ProtectSheet.RaiseCanExecuteChanged();
            ProtectWorkbook.RaiseCanExecuteChanged();
            // MergeCells and DeleteComment are refreshed here even though CommonCommandsExecute
            // already covers them, so each raises CanExecuteChanged twice for one navigation.
            MergeCells.RaiseCanExecuteChanged();
            DeleteComment.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise Current cell editing event.
        /// </summary>
        protected internal virtual void OnCurrentCellEditing()
        {
            if (this.Spreadsheet != null && this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnCurrentCellEditing != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCurrentCellEditing();
            }
            CommonCommandsExecute();
            HideSheet.RaiseCanExecuteChanged();
            DeleteSheet.RaiseCanExecuteChanged();
            InsertSheet.RaiseCanExecuteChanged();
            ProtectSheet.RaiseCanExecuteChanged();
            ProtectWorkbook.RaiseCanExecuteChanged();
            // The freeze commands are refreshed because they can change state while a cell is in
            // edit mode.
            FreezePanes.RaiseCanExecuteChanged();
            UnFreezePanes.RaiseCanExecuteChanged();
            FreezeFirstColumn.RaiseCanExecuteChanged();
            FreezeTopRow.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise Current cell edit end event.
        /// </summary>
        protected internal virtual void OnCurrentCellEndEdit()
        {
            // This handler does not test Spreadsheet for null, unlike OnSheetNavigating, so
            // calling it after Dispose throws a NullReferenceException.
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnCurrentCellEndEdit != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCurrentCellEndEdit();
            }
            CommonCommandsExecute();
            HideSheet.RaiseCanExecuteChanged();
            DeleteSheet.RaiseCanExecuteChanged();
            InsertSheet.RaiseCanExecuteChanged();
            ProtectSheet.RaiseCanExecuteChanged();
            ProtectWorkbook.RaiseCanExecuteChanged();
            FreezePanes.RaiseCanExecuteChanged();
            UnFreezePanes.RaiseCanExecuteChanged();
            FreezeFirstColumn.RaiseCanExecuteChanged();
            FreezeTopRow.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise cell click event.
        /// </summary>
        protected internal virtual void OnCellClick()
        {
            // Cell clicks only notify the listener; no command states are refreshed.
            if (this.Spreadsheet != null && this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnCellClick != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCellClick();
            }
        }

        /// <summary>
        /// Method to raise activate current cell event.
        /// </summary>
        protected internal virtual void OnCurrentCellActivated()
        {
            if (this.Spreadsheet != null && this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnCurrentCellActivated != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCurrentCellActivated();
            }
            // Activating a cell refreshes only the commands that depend on the current cell
            // (comments, clipboard, names, table, merge); the full refresh is left to navigation
            // and edit events.
            EditComment.RaiseCanExecuteChanged();
            NewComment.RaiseCanExecuteChanged();
            DeleteComment.RaiseCanExecuteChanged();
            this.NewNameRange.RaiseCanExecuteChanged();
            ClearContents.RaiseCanExecuteChanged();
            Copy.RaiseCanExecuteChanged();
            Cut.RaiseCanExecuteChanged();
            Paste.RaiseCanExecuteChanged();
            FormatAsTable.RaiseCanExecuteChanged();
            MergeCells.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise selection changed event.
        /// </summary>       
        protected internal virtual void OnSelectionChanged()
        {
            if (this.Spreadsheet != null && this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnSelectionChanged != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnSelectionChanged();
            }
            // Selection changes refresh commands whose enablement depends on the selected range,
            // such as merging, hyperlinks and inserting or deleting rows, columns and cells.
            MergeCells.RaiseCanExecuteChanged();
            DeleteComment.RaiseCanExecuteChanged();
            NewComment.RaiseCanExecuteChanged();
            FindAndReplace.RaiseCanExecuteChanged();
            EditComment.RaiseCanExecuteChanged();
            InsertHyperlink.RaiseCanExecuteChanged();
            RemoveHyperlink.RaiseCanExecuteChanged();
            InsertCells.RaiseCanExecuteChanged();
            DeleteCells.RaiseCanExecuteChanged();
            InsertSheetColumns.RaiseCanExecuteChanged();
            InsertSheetRows.RaiseCanExecuteChanged();
            DeleteSheetColumns.RaiseCanExecuteChanged();
            DeleteSheetRows.RaiseCanExecuteChanged();
            FormatAsTable.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise clipboard copy event.
        /// </summary>
        protected internal virtual void OnClipboardCopy()
        {
            // Spreadsheet is dereferenced without a null test; the same holds for every handler
            // from here to OnGraphicCellSelectionChanged.
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnClipboardCopy != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnClipboardCopy();
            }
            // After a copy there is clipboard content, so Paste is refreshed to pick up its new
            // CanExecute state.
            Paste.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise sheet protected event.
        /// </summary>        
        protected internal virtual void OnProtectSheet(IWorksheet worksheet)
        {
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnProtectSheet != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnProtectSheet();
            }
            // The worksheet argument is not used; the state is read again through each command's
            // CanExecute.
            CommonCommandsExecute();
            ProtectSheet.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise sheet unprotected event.
        /// </summary>
        protected internal virtual void OnUnProtectSheet(IWorksheet worksheet)
        {
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnUnProtectSheet != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnUnProtectSheet();
            }
            CommonCommandsExecute();
            ProtectSheet.RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Method to raise workbook protected event.
        /// </summary>        
        protected internal virtual void OnProtecWorkbook()
        {
            // OnProtecWorkbook and OnUnProtectWorkbook leave cell-level commands alone and refresh
            // only the sheet-structure and protection commands that workbook protection affects.
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnProtecWorkbook != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnProtecWorkbook();
            }
            HideSheet.RaiseCanExecuteChanged();
            DeleteSheet.RaiseCanExecuteChanged();
            InsertSheet.RaiseCanExecuteChanged();
            ProtectSheet.RaiseCanExecuteChanged();
            ProtectWorkbook.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise workbook unproteceted event.
        /// </summary>
        protected internal virtual void OnUnProtectWorkbook()
        {
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnUnProtectWorkbook != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnUnProtectWorkbook();
            }
            HideSheet.RaiseCanExecuteChanged();
            DeleteSheet.RaiseCanExecuteChanged();
            InsertSheet.RaiseCanExecuteChanged();
            ProtectSheet.RaiseCanExecuteChanged();
            ProtectWorkbook.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise comment editing event.
        /// </summary>
        protected internal virtual void OnCommentEditing()
        {
            // The flag is set before the listener and the command refresh run, so CanExecute
            // checks that read IsCommentInEditing see the comment as being edited.
            IsCommentInEditing = true;
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnCommentEditing != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCommentEditing();
            }
            CommonCommandsExecute();
            HideSheet.RaiseCanExecuteChanged();
            DeleteSheet.RaiseCanExecuteChanged();
            InsertSheet.RaiseCanExecuteChanged();
            ProtectSheet.RaiseCanExecuteChanged();
            ProtectWorkbook.RaiseCanExecuteChanged();
            FreezePanes.RaiseCanExecuteChanged();
            UnFreezePanes.RaiseCanExecuteChanged();
            FreezeFirstColumn.RaiseCanExecuteChanged();
            FreezeTopRow.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise comment end edit event.
        /// </summary>
        protected internal virtual void OnCommentEndEdit()
        {
            // The flag is cleared before the refresh, so commands blocked during comment editing
            // become available again in the same pass.
            IsCommentInEditing = false;
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnCommentEndEdit != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnCommentEndEdit();
            }
            CommonCommandsExecute();
            HideSheet.RaiseCanExecuteChanged();
            DeleteSheet.RaiseCanExecuteChanged();
            InsertSheet.RaiseCanExecuteChanged();
            ProtectSheet.RaiseCanExecuteChanged();
            ProtectWorkbook.RaiseCanExecuteChanged();
            FreezePanes.RaiseCanExecuteChanged();
            UnFreezePanes.RaiseCanExecuteChanged();
            FreezeFirstColumn.RaiseCanExecuteChanged();
            FreezeTopRow.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise comment delete event.
        /// </summary>
        protected internal virtual void OnDeleteComment()
        {
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnDeleteComment != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnDeleteComment();
            }
            // Deleting a comment changes whether the current cell has one, so both DeleteComment
            // and NewComment are refreshed.
            DeleteComment.RaiseCanExecuteChanged();
            NewComment.RaiseCanExecuteChanged();
        }
        
        /// <summary>
        /// Method to raise FontSize changed event.
        /// </summary>
        protected internal virtual void OnFontSizeChanged()
        {
            // Font size and orientation changes only notify the listener; no command states are
            // refreshed.
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnFontSizeChanged != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnFontSizeChanged();
            }
        }

        /// <summary>
        /// Method to raise orientation changed event.
        /// </summary>
        protected internal virtual void OnOrientationChanged()
        {
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnOrientationChanged != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnOrientationChanged();
            }
        }

        /// <summary>
        /// Method to raise graphic cell selection changed event.
        /// </summary>
        protected internal virtual void OnGraphicCellSelectionChanged()
        {
            if (this.Spreadsheet.SpreadsheetListener != null && this.Spreadsheet.SpreadsheetListener.OnGraphicCellSelectionChanged != null)
            {
                this.Spreadsheet.SpreadsheetListener.OnGraphicCellSelectionChanged();
            }
            CommonCommandsExecute();
            HideSheet.RaiseCanExecuteChanged();
            DeleteSheet.RaiseCanExecuteChanged();
            InsertSheet.RaiseCanExecuteChanged();
            ProtectSheet.RaiseCanExecuteChanged();
            ProtectWorkbook.RaiseCanExecuteChanged();
            FreezePanes.RaiseCanExecuteChanged();
            UnFreezePanes.RaiseCanExecuteChanged();
            FreezeFirstColumn.RaiseCanExecuteChanged();
            FreezeTopRow.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Method to raise sheet visiblity changed event.
        /// </summary>
        protected internal virtual void OnSheetVisiblityChanged()
        {
            // Only HideSheet is refreshed; no listener callback is raised for this event.
            HideSheet.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Refreshes the enabled state of every cell-level command at once; the event handlers
        /// above call it and then refresh the sheet- and workbook-level commands that this list
        /// does not cover.
        /// </summary>
        private void CommonCommandsExecute()
        {
            // FormatFontStrikethrough, HiddenCell, the File commands, the Freeze commands, the
            // sheet and workbook protection commands and CollapseAllGroup are not refreshed by
            // this method.
            FormatFontBold.RaiseCanExecuteChanged();
            FormatFontItalic.RaiseCanExecuteChanged();
            FormatFontUnderline.RaiseCanExecuteChanged();
            FormatHorizontalAlignment.RaiseCanExecuteChanged();
            FormatVerticalAlignment.RaiseCanExecuteChanged();
            FormatBorder.RaiseCanExecuteChanged();
            IncreaseIndent.RaiseCanExecuteChanged();
            DecreaseIndent.RaiseCanExecuteChanged();
            WrapText.RaiseCanExecuteChanged();
            MergeCells.RaiseCanExecuteChanged();
            Orientation.RaiseCanExecuteChanged();
            FormatNumber.RaiseCanExecuteChanged();
            this.IncreaseDecreaseDecimalCommand.RaiseCanExecuteChanged();
            GrowFontSize.RaiseCanExecuteChanged();
            ShrinkFontSize.RaiseCanExecuteChanged();
            ConditonalFormattingHighlightCellsRules.RaiseCanExecuteChanged();
            ConditionalFormattingColorScales.RaiseCanExecuteChanged();
            ConditionalFormattingDataBars.RaiseCanExecuteChanged();
            ConditionalFormattingIconSets.RaiseCanExecuteChanged();
            ConditonalFormattingClearRules.RaiseCanExecuteChanged();
            FormatAsTable.RaiseCanExecuteChanged();
            FormatCellStyle.RaiseCanExecuteChanged();
            FormatCells.RaiseCanExecuteChanged();
            InsertCells.RaiseCanExecuteChanged();
            DeleteCells.RaiseCanExecuteChanged();
            InsertSheetRows.RaiseCanExecuteChanged();
            InsertSheetColumns.RaiseCanExecuteChanged();
            DeleteSheetRows.RaiseCanExecuteChanged();
            DeleteSheetColumns.RaiseCanExecuteChanged();
            this.AutoFitCommand.RaiseCanExecuteChanged();
            FormatRowHeight.RaiseCanExecuteChanged();
            FormatColumnWidth.RaiseCanExecuteChanged();
            FormatDefaultColumnWidth.RaiseCanExecuteChanged();
            HideRows.RaiseCanExecuteChanged();
            HideColumns.RaiseCanExecuteChanged();
            LockCell.RaiseCanExecuteChanged();
            InsertHyperlink.RaiseCanExecuteChanged();
            RemoveHyperlink.RaiseCanExecuteChanged();
            OpenHyperlink.RaiseCanExecuteChanged();
            NameManager.RaiseCanExecuteChanged();
            this.NewNameRange.RaiseCanExecuteChanged();
            this.DataValidation.RaiseCanExecuteChanged();
            Group.RaiseCanExecuteChanged();
            Ungroup.RaiseCanExecuteChanged();
            GroupRowExpand.RaiseCanExecuteChanged();
            GroupColumnExpand.RaiseCanExecuteChanged();
            OutlineSettings.RaiseCanExecuteChanged();
            EditComment.RaiseCanExecuteChanged();
            NewComment.RaiseCanExecuteChanged();
            DeleteComment.RaiseCanExecuteChanged();
            ShowGridLines.RaiseCanExecuteChanged();
            ShowHeadings.RaiseCanExecuteChanged();
            ShowFormulaBar.RaiseCanExecuteChanged();
            Cut.RaiseCanExecuteChanged();
            Copy.RaiseCanExecuteChanged();
            Paste.RaiseCanExecuteChanged();
            ClearContents.RaiseCanExecuteChanged();
            FindAndReplace.RaiseCanExecuteChanged();
        }

        #region Dispose

        /// <summary>
        /// To Dispose Commands members.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) marks the call as coming from user code, so the managed command
            // references are released.
            this.Dispose(true);
            // SuppressFinalize tells the runtime that a finalizer, if a derived class adds one,
            // does not need to run again for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// To Dispose Commands members.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Work is done only for an explicit Dispose call; a call with false releases nothing,
            // because the class holds no unmanaged state of its own.
            if (disposing)
            {
                // Spreadsheet is cleared before the loop; Spreadsheet is protected, so
                // GetProperties() does not return it and the loop never reads it.
                this.Spreadsheet = null;
                // Reflection walks every public instance property, so any command property added
                // later is reached here without listing it; internal properties such as
                // GroupRowExpand, GroupColumnExpand and CollapseAllGroup are not returned by
                // GetProperties() and so never have WeltaTro cleared by this loop.
                foreach (var properties in this.GetType().GetProperties())
                {
                    var HasCommand = properties.GetValue(this, null) as CommandBase;
                    if (HasCommand != null)
                    {
                        // FindAndReplaceCommand is the only command given its own Dispose call
                        // here; every other command only has its spreadsheet reference cleared.
                        if ((HasCommand as FindAndReplaceCommand) != null)
                        {
                            ((FindAndReplaceCommand)HasCommand).Dispose();
                        }

                        // Clearing WeltaTro on each command drops the command's back
                        // reference to the control, so a command still held by a binding no longer
                        // keeps the spreadsheet reachable.
                        HasCommand.WeltaTro = null;
                        // This only clears the local variable; the property itself still holds the
                        // command until the assignments below set it to null.
                        HasCommand = null;
                    }
                }
                // After the loop, each command property is set to null by name, including the
                // internal group-expand commands that the reflection loop cannot see;
                // CollapseAllGroup is not listed and keeps whatever value it had.
                FormatFontBold = null;
                FormatFontItalic = null;
                FormatFontUnderline = null;
                FormatFontStrikethrough = null;
                FormatBorder = null;
                IncreaseIndent = null;
                DecreaseIndent = null;
                GrowFontSize = null;
                ShrinkFontSize = null;
                FormatVerticalAlignment = null;
                FormatHorizontalAlignment = null;
                WrapText = null;
                MergeCells = null;
                Orientation = null;
                FormatNumber = null;
                IncreaseDecreaseDecimalCommand = null;
                ClearContents = null;
                ConditonalFormattingHighlightCellsRules = null;
                ConditionalFormattingDataBars = null;
                ConditionalFormattingIconSets = null;
                ConditionalFormattingColorScales = null;
                ConditonalFormattingClearRules = null;
                FormatCellStyle = null;
                FormatAsTable = null;
                FormatCells = null;
                DataValidation = null;
                NameManager = null;
                FindAndReplace = null;
                NewNameRange = null;
                AutoFitCommand = null;
                FormatDefaultColumnWidth = null;
                InsertSheetRows = null;
                InsertSheet = null;
                InsertCells = null;
                DeleteCells = null;
                DeleteSheetRows = null;
                DeleteSheetColumns = null;
                DeleteSheet = null;
                FormatRowHeight = null;
                FormatColumnWidth = null;
                HideRows = null;
                HideColumns = null;
                HideSheet = null;
                LockCell = null;
                HiddenCell = null;
                FileNew = null;
                FileSave = null;
                FileClose = null;
                FileEncrypt = null;
                FileSaveAs = null;
                FileOpen = null;
                ProtectSheet = null;
                ProtectWorkbook = null;
                InsertHyperlink = null;
                RemoveHyperlink = null;
                OpenHyperlink = null;
                NewComment = null;
                EditComment = null;
                DeleteComment = null;
                Cut = null;
                Copy = null;
                Paste = null;
                Group = null;
                Ungroup = null;
                GroupRowExpand = null;
                GroupColumnExpand = null;
                OutlineSettings = null;
                FreezePanes = null;
                FreezeFirstColumn = null;
                FreezeTopRow = null;
                UnFreezePanes = null;
                ShowGridLines = null;
                ShowHeadings = null;
                ShowFormulaBar = null;
            }
        }

        #endregion
    }
}

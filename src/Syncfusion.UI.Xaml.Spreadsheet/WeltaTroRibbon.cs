/*
 * Keeps a ribbon of formatting, file and review controls in step with a WeltaTro spreadsheet, and
 * sends the user's ribbon actions back to it. When MyDataContext becomes a WeltaTro, the ribbon
 * unwires the old one, refreshes its controls from the new one's active sheet, workbook and
 * current cell, and then subscribes to its listener callbacks, command events and property
 * changes. OnApplyTemplate finds the named template parts and WireEvents attaches handlers to
 * them; the font boxes finish their wiring in their own Loaded handlers. Programmatic refreshes
 * set isInChange so that selection handlers do not write the refreshed values back, and a typed
 * font size waits until Enter, Shift+Tab or a list pick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Windows.ApplicationModel;
using Windows.System.Profile;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Controls.Input;
using Syncfusion.UI.Xaml.Controls.Media;
using Syncfusion.UI.Xaml.Controls.QuasaTra;
using Syncfusion.UI.Xaml.Grid.Utility;
using Syncfusion.UI.Xaml.Spreadsheet.Commands;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents the control class that has WeltaTroRibbon control support. 
    /// </summary>
    public partial class WeltaTroRibbon : QuasaTra, IDisposable
    {
        #region Fields

        /// <summary>
        /// Indicates the spreadsheet ribbon is in loaded state.
        /// </summary>
        protected bool IsLoaded;

        /// <summary>
        /// Indicates whether template is in applied state or not.
        /// </summary>
        protected bool IsTemplateApplied;

        /// <summary>
        /// To indicate the isEventsFired.
        /// </summary>
        private bool isEventsFired;

        /// <summary>
        /// To indicate the spreadsheet.
        /// </summary>
        private WeltaTro _WeltaTro;

        /// <summary>
        /// Indicates whether any change is in process.
        /// </summary>
        internal bool isInChange = false;

        /// <summary>
        /// Specifies whether the current hyperlink textbox has any typed changes, or it is a refreshed text.
        /// </summary>
        private bool isTextChanged = false;

        /// <summary>
        /// Specifies whether the current font size changed has any typed changes, or it is a refreshed text.
        /// </summary>
        private bool isInTextChange = false;
        #endregion

        #region Parts

        /// <summary>
        /// Backstage button of the inner ribbon. It is not a template part here: Ribbon_Loaded
        /// reads it by reflection, and it stays null until that handler has run.
        /// </summary>
        private Button PART_BackStage;

        /// <summary>
        /// To reference the ribbon.
        /// </summary>
        private QuasaTra Ribbon;

        /// <summary>
        /// To reference the ribbon backstage.
        /// </summary>
        private SfBackstage RibbonBackStage;

        /// <summary>
        /// To reference the ribbon backstage new item.
        /// </summary>
        private SfBackStageTabItem File_New;

        /// <summary>
        /// To reference the file properties grid.
        /// </summary>
        private Windows.UI.Xaml.Controls.Grid File_PropertiesGrid;
        /// <summary>
        /// To reference the file properties button.
        /// </summary>
        private Button File_ShowPropertiesButton;

        /// <summary>
        /// To reference the show gridlines check box.
        /// </summary>
        private CheckBox View_ShowGridLines;

        /// <summary>
        /// To reference the show formula bar check box.
        /// </summary>
        private CheckBox View_ShowFormulaBar;

        /// <summary>
        /// To reference the show headings check box.
        /// </summary>
        private CheckBox View_ShowHeadings;

        /// <summary>
        /// To reference the ribbon font family combo box.
        /// </summary>
        private QuasaTraComboBox Font_FontFamily;

        /// <summary>
        /// To reference the ribbon font size combo box.
        /// </summary>
        private QuasaTraComboBox Font_FontSize;

        /// <summary>
        /// Indicates the font size text box.
        /// </summary>
        private SfTextBoxExt Font_FontSizeTextBox;

        /// <summary>
        /// To reference the rinbon font family presenter.
        /// </summary>
        private ContentPresenter Font_FontFamilyTextPresenter;

        /// <summary>
        /// To reference the ribbon increase font size button.
        /// </summary>
        private QuasaTraButton Font_IncreaseFontSize;

        /// <summary>
        /// To reference the ribbon decrease font size button.
        /// </summary>
        private QuasaTraButton Font_DecreaseFontSize;

        /// <summary>
        /// To reference the ribbon fill color split button.
        /// </summary>
        private SfDropDownButton Font_FillColor;

        /// <summary>
        /// To reference the ribbon font color split button.
        /// </summary>
        private SfDropDownButton Font_FontColor;

        /// <summary>
        /// To reference the ribbon merge and center split button.
        /// </summary>
        private SfDropDownButton MergeAndCenterButton;

        /// <summary>
        /// To reference the fill color picker.
        /// </summary>
        private SfColorPicker Font_FillColorPicker;

        /// <summary>
        /// To reference the font color picker.
        /// </summary>
        private SfColorPicker Font_FontColorPicker;

        /// <summary>
        /// To reference the ribbon bold button.
        /// </summary>
        private QuasaTraToggleButton Font_Bold;

        /// <summary>
        /// To reference the ribbon italic button.
        /// </summary>
        private QuasaTraToggleButton Font_Italic;

        /// <summary>
        /// To reference the ribbon underline button.
        /// </summary>
        private QuasaTraToggleButton Font_Underline;

        /// <summary>
        /// To reference the ribbon top align button.
        /// </summary>
        private QuasaTraToggleButton Alignment_TopAlign;

        /// <summary>
        /// To reference the ribbon middle align button.
        /// </summary>
        private QuasaTraToggleButton Alignment_MiddleAlign;

        /// <summary>
        /// To reference the ribbon bottom align button.
        /// </summary>
        private QuasaTraToggleButton Alignment_BottomAlign;

        /// <summary>
        /// To reference the ribbon left align button.
        /// </summary>
        private QuasaTraToggleButton Alignment_AlignLeft;

        /// <summary>
        /// To reference the ribbon center align button.
        /// </summary>
        private QuasaTraToggleButton Alignment_Center;

        /// <summary>
        /// To reference the ribbon right align button.
        /// </summary>
        private QuasaTraToggleButton Alignment_AlignRight;

        /// <summary>
        /// To reference the ribbon text orientation split button.
        /// </summary>
        private SfDropDownButton Orientation;

        /// <summary>
        /// To reference the ribbon text angle counter clockwise button.
        /// </summary>
        private QuasaTraToggleButton Orientation_Counterclockwise;

        /// <summary>
        /// To reference the ribbon text angle clockwise button.
        /// </summary>
        private QuasaTraToggleButton Orientation_Clockwise;

        /// <summary>
        /// To reference the ribbon text rotate up button.
        /// </summary>
        private QuasaTraToggleButton Orientation_RotateTextUp;

        /// <summary>
        /// To reference the ribbon text rotate down button.
        /// </summary>
        private QuasaTraToggleButton Orientation_RotateTextDown;

        /// <summary>
        /// To reference the ribbon wrap text button.
        /// </summary>
        private QuasaTraToggleButton Alignment_WrapText;

        /// <summary>
        /// To reference the ribbon number format combo box.
        /// </summary>
        private QuasaTraComboBox Number_NumberFormat;

        /// <summary>
        /// To reference the ribbon number format presenter.
        /// </summary>
        private ContentPresenter Number_NumberFormat_Presenter;

        /// <summary>
        /// To reference the ribbon new comments button.
        /// </summary>
        private QuasaTraButton Comments_NewComment;

        /// <summary>
        /// To reference the ribbon edit comment button.
        /// </summary>
        private QuasaTraButton Comments_EditComment;

        /// <summary>
        /// To reference the ribbon delete comment button.
        /// </summary>
        private QuasaTraButton Comments_DeleteComment;

        /// <summary>
        /// To reference the ribbon comment ribbon bar.
        /// </summary>
        private QuasaTraBar Comments_RibbonBar;

        /// <summary>
        /// To reference the ribbon protect sheet button.
        /// </summary>
        private QuasaTraButton Changes_ProtectSheet;

        /// <summary>
        /// To reference the ribbon un protect sheet button.
        /// </summary>
        private QuasaTraButton Changes_UnProtectSheet;

        /// <summary>
        /// To reference the ribbon protect workbook button.
        /// </summary>
        private QuasaTraToggleButton Changes_ProtectWorkbook;

        /// <summary>
        /// To reference the ribbon alignment ribbon bar.
        /// </summary>
        private QuasaTraBar Alignment_RibbonBar;

        /// <summary>
        /// To reference the number formats ribbon bar.
        /// </summary>
        private QuasaTraBar Number_RibbonBar;

        /// <summary>
        /// To reference the style ribbon bar.
        /// </summary>
        private QuasaTraBar Styles_RibbonBar;

        /// <summary>
        /// To reference the ribbon insert button.
        /// </summary>
        private SfDropDownButton Cells_Insert;

        /// <summary>
        /// To reference the ribbon delete button.
        /// </summary>
        private SfDropDownButton Cells_Delete;

        /// <summary>
        /// To reference the ribbon freeze panes button.
        /// </summary>
        private SfDropDownButton Window_FreezePanes;

        /// <summary>
        /// To reference the ribbon lock cell button.
        /// </summary>
        private QuasaTraToggleButton LockCell;

        /// <summary>
        /// To reference the ribbon alignment ribbon bar1.
        /// </summary>
        private QuasaTraBar Alignment_RibbonBar1;

        /// <summary>
        /// To reference the ribbon number ribbon bar1.
        /// </summary>
        private QuasaTraBar Number_RibbonBar1;

        /// <summary>
        /// To reference the ribbon outline group).
        /// </summary>
        private QuasaTraBar Outline_RibbonBar;

        /// <summary>
        /// To reference the ribbon border drop-down button.
        /// </summary>
        private SfDropDownButton Font_Border;

        /// <summary>
        /// To reference the ribbon freeze panes menu item.
        /// </summary>
        private QuasaTraButton FreezePanes;

        /// <summary>
        /// To reference the ribbon unfreeze panes menu item.
        /// </summary>
        private QuasaTraButton UnFreezePanes;

        /// <summary>
        /// To reference the ribbon protectsheet menu item.
        /// </summary>
        private QuasaTraButton Format_ProtectSheet;

        /// <summary>
        /// To reference the ribbon unprotect sheet menu item.
        /// </summary>
        private QuasaTraButton Format_UnProtectSheet;

        /// <summary>
        /// To reference the ribbon cells format menu item.
        /// </summary>
        private QuasaTraMenu Cells_Format;

        /// <summary>
        /// To reference insert hyperlink address box.
        /// </summary>
        private TextBox AddressBox;

        /// <summary>
        /// To reference insert hyperlink text to display box.
        /// </summary>
        private TextBox TextToDisplay;

        /// <summary>
        /// Command to insert hyper link.
        /// </summary>
        private QuasaTraButton Insert_Link;

        /// <summary>
        /// This box gets the current range's comment text in UpdateCommentsStatus. Outside the
        /// mobile device family it is disabled on a password-protected sheet.
        /// </summary>
        private TextBox CommentBox;
        /// <summary>
        /// The hyperlink and comment drop-downs are switched on and off together with the other
        /// editable groups in UpdateRibbonItems.
        /// </summary>
        private SfDropDownButton Insert_Hyperlink;
        private SfDropDownButton Insert_Comment;
        /// <summary>
        /// True between the current cell's editing and end-edit callbacks. While it is set,
        /// RaiseCanExecute keeps the formatting controls disabled.
        /// </summary>
        private bool isediting;
        /// <summary>
        /// Does the same as isediting, but for comment editing. Either flag on its own disables the
        /// formatting controls.
        /// </summary>
        private bool iscommentediting;

        #endregion

        #region DependencyProperties

        /// <summary>
        /// Registers the <see cref="DependencyProperty"/> for number format source.
        /// </summary>
        public static readonly DependencyProperty NumberFormatSourceProperty =
             DependencyProperty.Register("NumberFormatSource",
             typeof(IEnumerable), typeof(WeltaTroRibbon), new PropertyMetadata(default(object)));

        /// <summary>
        /// Registers the <see cref="DependencyProperty"/> for font family.
        /// </summary>
        public static readonly DependencyProperty FontFamilyNamesProperty =
             DependencyProperty.Register("FontFamilyNames",
             typeof(List<string>), typeof(WeltaTroRibbon), new PropertyMetadata(default(object)));

        /// <summary>
        /// Registers the <see cref="DependencyProperty"/> for fontsize source.
        /// </summary>
        public static readonly DependencyProperty FontSizeSourceProperty =
             DependencyProperty.Register("FontSizeSource",
             typeof(double[]), typeof(WeltaTroRibbon), new PropertyMetadata(new double[]
        {
            8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 26, 28, 36, 48, 72
        }));

        #endregion

        #region ctor

        /// <summary>
        /// To handle the removal of Template instances.
        /// </summary>
        private void WeltaTroRibbon_Unloaded(object sender, RoutedEventArgs e)
        {
            // Only the template part handlers are detached here; this handler does not call
            // UnWire, so the spreadsheet subscriptions stay. UnWireEvents resets isEventsFired,
            // which lets WireEvents attach again later.
            UnWireEvents();
            this.IsLoaded = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="DependencyProperty"/> for NumberFormat source.
        /// </summary>
        public IEnumerable NumberFormatSource
        {
            // UpdateNumberFormat matches the items of this source on their Format text, and the
            // selection handler casts the selected item to NumberFormat.
            get { return (IEnumerable)GetValue(NumberFormatSourceProperty); }
            set
            {
                SetValue(NumberFormatSourceProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="DependencyProperty"/> for font families.
        /// </summary>
        public List<string> FontFamilyNames
        {
            get { return (List<string>)GetValue(FontFamilyNamesProperty); }
            set
            {
                SetValue(FontFamilyNamesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="DependencyProperty"/> for fontsizes.
        /// </summary>
        public double[] FontSizeSource
        {
            // Defaults to fifteen sizes from 8 to 72. The property metadata holds one default
            // array, so every ribbon that does not set its own source shares the same instance.
            get { return (double[])GetValue(FontSizeSourceProperty); }
            set { SetValue(FontSizeSourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets spreadsheet.
        /// </summary>
        /// <value>The spreadsheet.</value>
        public WeltaTro WeltaTro
        {
            get
            {
                return _WeltaTro;
            }
            set
            {
                // The setter only stores the reference. It does not wire events or refresh
                // controls; OnMyDataContextChanged does both after assigning it.
                _WeltaTro = value;
            }
        }
        #endregion

        #region DependencyPropertyCallback

        #region MyDataContext

        /// <summary>
        /// To store the MyDataContext property for binding.
        /// </summary>
        internal static readonly DependencyProperty MyDataContextProperty =
                                    DependencyProperty.Register("MyDataContext", typeof(object), 
                                    typeof(WeltaTroRibbon), 
                                    new PropertyMetadata(null, OnMyDataContextChanged));

        /// <summary>
        /// Setting this to a WeltaTro is what connects the ribbon to a spreadsheet. A value of any
        /// other type only unwires the previous spreadsheet and leaves the WeltaTro property as it
        /// was.
        /// </summary>
        internal object MyDataContext
        {
            get { return GetValue(MyDataContextProperty); }
            set { SetValue(MyDataContextProperty, value); }
        }

        /// <summary>
        /// This is the static callback that the property metadata requires. It forwards to the
        /// instance overload, which subclasses can override.
        /// </summary>
        protected static void OnMyDataContextChanged(DependencyObject dependencyObject,
        DependencyPropertyChangedEventArgs args)
        {
            ((WeltaTroRibbon)dependencyObject).OnMyDataContextChanged(args);
        }

        /// <summary>
        /// To call the wire and unwire methods based on DataContext Property.
        /// </summary>
        protected virtual void OnMyDataContextChanged(DependencyPropertyChangedEventArgs e)
        {
            // The old spreadsheet is unwired first, which clears its listener and command
            // subscriptions before the new spreadsheet is connected.
            if (e.OldValue is WeltaTro)
            {
                this.UnWire(e.OldValue as WeltaTro);
            }

            if (e.NewValue is WeltaTro)
            {
                // The property is assigned before RefreshRibbon because every update method reads
                // this.WeltaTro. The refresh runs before Wire, so the controls already show the
                // new sheet's state when its callbacks are attached.
                this.WeltaTro = (WeltaTro)e.NewValue;
                this.RefreshRibbon();
                this.Wire(this.WeltaTro);
            }
        }
        #endregion
        #endregion

        #region Wiring, UnWiring listeners

        /// <summary>
        /// To wire control events and subscribe to events.
        /// </summary>
        private void Wire(WeltaTro spreadsheet)
        {
            if(spreadsheet==null)
                return;
            // The ribbon's callbacks are installed only when the spreadsheet has no listener yet.
            // If one is already set, it is kept and none of these callbacks reach this ribbon.
            // UnWire clears the listener, so a later Wire can install a fresh one.
            if (spreadsheet.SpreadsheetListener == null)
            {
                spreadsheet.SpreadsheetListener = new SpreadsheetListener();
                spreadsheet.SpreadsheetListener.OnCommentEditing = OnCommentEditing;
                spreadsheet.SpreadsheetListener.OnCommentEndEdit = OnCommentEndEdit;
                spreadsheet.SpreadsheetListener.OnCurrentCellActivated = OnCurrentCellActivated;
                spreadsheet.SpreadsheetListener.OnCellClick = OnCellClick;
                spreadsheet.SpreadsheetListener.OnCurrentCellEditing = OnCurrentCellEditing;
                spreadsheet.SpreadsheetListener.OnCurrentCellEndEdit = OnCurrentCellEndEdit;
                spreadsheet.SpreadsheetListener.OnGraphicCellSelectionChanged = OnGraphicCellSelectionChanged;
                spreadsheet.SpreadsheetListener.OnProtecWorkbook = OnProtecWorkbook;
                spreadsheet.SpreadsheetListener.OnProtectSheet = OnProtectSheet;
                spreadsheet.SpreadsheetListener.OnSelectionChanged = OnSelectionChanged;
                spreadsheet.SpreadsheetListener.OnSheetNavigating = OnSheetNavigating;
                spreadsheet.SpreadsheetListener.OnUnProtectSheet = OnUnProtectSheet;
                spreadsheet.SpreadsheetListener.OnUnProtectWorkbook = OnUnProtectWorkbook;
                spreadsheet.SpreadsheetListener.OnClipboardCopy = OnClipBoardCopy;
                spreadsheet.SpreadsheetListener.OnFontSizeChanged = OnFontSizeChanged;
                spreadsheet.SpreadsheetListener.OnChangeCellBorders = OnChangeCellBorders;
                spreadsheet.SpreadsheetListener.OnFontFamilyChanged = OnFontFamilyChanged;
                spreadsheet.SpreadsheetListener.OnOrientationChanged = OnOrientationChanged;
                spreadsheet.SpreadsheetListener.OnNumberFormatChanged = OnNumberFormatChanged;
                // Lock-state changes call UpdateLockCell directly; there is no separate On method
                // for them.
                spreadsheet.SpreadsheetListener.OnLockCellsChanged = UpdateLockCell;
                spreadsheet.SpreadsheetListener.OnCurrentCellStyleChanged = OnCurrentCellStyleChanged;
                spreadsheet.SpreadsheetListener.OnWorkbookChanged = OnWorkbookChanged;
                spreadsheet.SpreadsheetListener.OnVisualStateChanged = OnVisualStateChanged;
            }

            // Command events are subscribed only when a command set exists. UnWire checks the same
            // condition before it removes them.
            if (spreadsheet.Commands != null)
            {
                spreadsheet.Commands.CommandExecuted += this.OnCommandExecuted;
                spreadsheet.Commands.CommandExecuting += this.OnCommandExecuting;
            }

            // Property changes drive the style, range and active-sheet refreshes through
            // OnSpreadSheetPropertyChanged.
            spreadsheet.PropertyChanged += OnSpreadSheetPropertyChanged;
        }

        /// <summary>
        /// To Unwire control event and to distrupt all subscribed event handllers from ribbon.
        /// </summary>
        private void UnWire(WeltaTro spreadsheet)
        {
            if(spreadsheet==null)
                return;
            if (spreadsheet.SpreadsheetListener != null)
            {
                // Setting the listener to null drops at once every callback that Wire assigned.
                spreadsheet.SpreadsheetListener = null;
            }
            if (spreadsheet.Commands != null)
            {
                spreadsheet.Commands.CommandExecuted -= this.OnCommandExecuted;
                spreadsheet.Commands.CommandExecuting -= this.OnCommandExecuting;
            }
            spreadsheet.PropertyChanged -= OnSpreadSheetPropertyChanged;
        }

        protected virtual void OnSpreadSheetPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Exactly three property names are handled and all others are ignored. The names are
            // compared as exact, case-sensitive strings.
            if (e.PropertyName == "CurrentCellStyle")
            {
                this.OnCurrentCellStyleChanged();
            }
            else if (e.PropertyName == "CurrentCellRange")
            {
                this.OnCurrentCellRangeChanged();
            }
            else if (e.PropertyName == "ActiveSheet")
                this.OnActiveSheetChanged();
        }

        /// <summary>
        /// To Refresh Ribbon.
        /// </summary>
        public virtual void RefreshRibbon()
        {
            // Does nothing until a spreadsheet is set, so OnApplyTemplate can call it before
            // MyDataContext is assigned.
            if (this.WeltaTro == null)
                return;
            // Updates run in this order: sheet protection, freeze panes and view check boxes
            // first, then the workbook's version state and protection, then the current cell's
            // style, and last the comment and hyperlink state of the current range.
            this.OnActiveSheetChanged();
            this.OnWorkbookChanged();
            this.OnCurrentCellStyleChanged();
            this.OnCurrentCellRangeChanged();
        }
        #endregion

        #region OnApplyTemplate

        /// <summary>
        /// To implement UI after applying template.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            // When a new template replaces an old one, handlers on the old parts are removed
            // before the fields are overwritten. Otherwise the old parts would keep calling into
            // this ribbon.
            if (this.IsTemplateApplied)
                this.UnWireEvents();
            this.IsTemplateApplied = true;

            // Each part is looked up by name and cast with as. A part that is absent or has
            // another type leaves its field null, and the Update methods skip null parts.
            base.OnApplyTemplate();
            this.Ribbon = GetTemplateChild("Ribbon") as QuasaTra;
            RibbonBackStage = GetTemplateChild("RibbonBackStage") as SfBackstage;
            File_New = GetTemplateChild("File_New") as SfBackStageTabItem;
            File_PropertiesGrid = GetTemplateChild("File_PropertiesGrid") as Windows.UI.Xaml.Controls.Grid;
            File_ShowPropertiesButton = GetTemplateChild("File_ShowPropertiesButton") as Button;
            View_ShowGridLines = GetTemplateChild("View_ShowGridLines") as CheckBox;
            View_ShowFormulaBar = GetTemplateChild("View_ShowFormulaBar") as CheckBox;
            View_ShowHeadings = GetTemplateChild("View_ShowHeadings") as CheckBox;
            Font_FontFamily = GetTemplateChild("Font_FontFamily") as QuasaTraComboBox;
            Font_FontSize = GetTemplateChild("Font_FontSize") as QuasaTraComboBox;
            Font_IncreaseFontSize = GetTemplateChild("Font_IncreaseFontSize") as QuasaTraButton;
            Font_DecreaseFontSize = GetTemplateChild("Font_DecreaseFontSize") as QuasaTraButton;
            MergeAndCenterButton = GetTemplateChild("MergeAndCenterButton") as SfDropDownButton;
            Font_FillColor = GetTemplateChild("Font_FillColor") as SfDropDownButton;
            Font_FontColor = GetTemplateChild("Font_FontColor") as SfDropDownButton;
            Font_FillColorPicker = GetTemplateChild("Font_FillColorPicker") as SfColorPicker;
            Font_FontColorPicker = GetTemplateChild("Font_FontColorPicker") as SfColorPicker;
            Font_Bold = GetTemplateChild("Font_Bold") as QuasaTraToggleButton;
            Font_Italic = GetTemplateChild("Font_Italic") as QuasaTraToggleButton;
            Font_Underline = GetTemplateChild("Font_Underline") as QuasaTraToggleButton;
            Alignment_TopAlign = GetTemplateChild("Alignment_TopAlign") as QuasaTraToggleButton;
            Alignment_MiddleAlign = GetTemplateChild("Alignment_MiddleAlign") as QuasaTraToggleButton;
            Alignment_BottomAlign = GetTemplateChild("Alignment_BottomAlign") as QuasaTraToggleButton;
            Alignment_AlignLeft = GetTemplateChild("Alignment_AlignLeft") as QuasaTraToggleButton;
            Alignment_Center = GetTemplateChild("Alignment_Center") as QuasaTraToggleButton;
            Alignment_AlignRight = GetTemplateChild("Alignment_AlignRight") as QuasaTraToggleButton;
            Orientation = GetTemplateChild("Orientation") as SfDropDownButton;
            Orientation_Counterclockwise = GetTemplateChild("AngleCounterclockwise") as QuasaTraToggleButton;
            Orientation_Clockwise = GetTemplateChild("AngleClockwise") as QuasaTraToggleButton;
            Orientation_RotateTextDown = GetTemplateChild("RotateTextUp") as QuasaTraToggleButton;
            Orientation_RotateTextUp = GetTemplateChild("RotateTextDown") as QuasaTraToggleButton;
            Alignment_WrapText = GetTemplateChild("Alignment_WrapText") as QuasaTraToggleButton;
            Number_NumberFormat = GetTemplateChild("Number_NumberFormat") as QuasaTraComboBox;
            Comments_NewComment = GetTemplateChild("Comments_NewComment") as QuasaTraButton;
            Comments_EditComment = GetTemplateChild("Comments_EditComment") as QuasaTraButton;
            Comments_DeleteComment = GetTemplateChild("Comments_DeleteComment") as QuasaTraButton;
            Comments_RibbonBar = GetTemplateChild("Comments_RibbonBar") as QuasaTraBar;
            Changes_ProtectSheet = GetTemplateChild("Changes_ProtectSheet") as QuasaTraButton;
            Changes_UnProtectSheet = GetTemplateChild("Changes_UnProtectSheet") as QuasaTraButton;
            Changes_ProtectWorkbook = GetTemplateChild("Changes_ProtectWorkbook") as QuasaTraToggleButton;
            Number_RibbonBar = GetTemplateChild("Number_RibbonBar") as QuasaTraBar;
            Alignment_RibbonBar = GetTemplateChild("Alignment_RibbonBar") as QuasaTraBar;
            Styles_RibbonBar = GetTemplateChild("Styles_RibbonBar") as QuasaTraBar;
            Cells_Insert = GetTemplateChild("Cells_Insert") as SfDropDownButton;
            Cells_Delete = GetTemplateChild("Cells_Delete") as SfDropDownButton;
            Window_FreezePanes = GetTemplateChild("Window_FreezePanes") as SfDropDownButton;
            // The lock toggle is looked up under a template name that differs from its field name.
            LockCell = GetTemplateChild("LockCellToggleButton") as QuasaTraToggleButton;
            Number_RibbonBar1 = GetTemplateChild("Number_RibbonBar1") as QuasaTraBar;
            Alignment_RibbonBar1 = GetTemplateChild("Alignment_RibbonBar1") as QuasaTraBar;
            Outline_RibbonBar = GetTemplateChild("Outline_RibbonBar") as QuasaTraBar;
            Font_Border = GetTemplateChild("Font_Border") as SfDropDownButton;
            FreezePanes = GetTemplateChild("FreezePanes") as QuasaTraButton;
            UnFreezePanes = GetTemplateChild("UnFreezePanes") as QuasaTraButton;
            Cells_Format = GetTemplateChild("Cells_Format") as QuasaTraMenu;
            Format_ProtectSheet = GetTemplateChild("Format_ProtectSheet") as QuasaTraButton;
            Format_UnProtectSheet = GetTemplateChild("Format_UnProtectSheet") as QuasaTraButton;
            AddressBox = GetTemplateChild("AddressBox") as TextBox;
            TextToDisplay = GetTemplateChild("TextToDisplay") as TextBox;
            Insert_Link = GetTemplateChild("Insert_Link") as QuasaTraButton;
            CommentBox = GetTemplateChild("CommentBox") as TextBox;
            Insert_Hyperlink = GetTemplateChild("Insert_Hyperlink") as SfDropDownButton;
            Insert_Comment = GetTemplateChild("Insert_Comment") as SfDropDownButton;
            // The refresh runs before WireEvents, so the number format box gets its selection
            // before its SelectionChanged handler is attached.
            this.RefreshRibbon();
            this.WireEvents();
        }

        /// <summary>
        /// Called when an event handler takes over UI events 
        /// generated when the user interacts with visual elements hosted in the ribbon.
        /// </summary>
        protected virtual void WireEvents()
        {
            // isEventsFired keeps handlers from being attached twice, and only UnWireEvents resets
            // it. Nothing is wired before a template has been applied.
            if (!this.IsTemplateApplied || this.isEventsFired)
                return;
            this.isEventsFired = true;
            
            if (Ribbon != null)
            {
                Ribbon.Loaded += Ribbon_Loaded;
                Ribbon.PointerPressed += Ribbon_PointerPressed;
            }
            if (File_ShowPropertiesButton != null)
                File_ShowPropertiesButton.Click += File_ShowPropertiesButton_Click;

            // Here the font boxes get only a Loaded handler. Their selection, key, text and focus
            // handlers are attached in Font_FontFamily_Loaded and Font_FontSize_Loaded, which
            // search the box's visual tree for its inner text box or presenter.
            if (Font_FontFamily != null)
            {
                Font_FontFamily.Loaded += Font_FontFamily_Loaded;
            }
            if (Font_FontSize != null)
            {
                Font_FontSize.Loaded += Font_FontSize_Loaded;
            }
            if (Font_FillColorPicker != null)
                Font_FillColorPicker.SelectedColorChanged += Font_FillColorPicker_ColorChanged;
            if (Font_FontColorPicker != null)
                Font_FontColorPicker.SelectedColorChanged += Font_FontColorPicker_ColorChanged;
            if (Number_NumberFormat != null)
            {
                Number_NumberFormat.SelectionChanged += NumberNumberFormatSelectionChanged;
                Number_NumberFormat.Loaded += NumberNumberFormatLoaded;
            }
            if (Insert_Link != null)
                Insert_Link.Click += Insert_Link_Click;
        }

        /// <summary>
        /// Detaches the handlers attached by <see cref="WireEvents"/> and by the loaded handlers
        /// of the font boxes.
        /// </summary>
        protected virtual void UnWireEvents()
        {
            // Without an earlier WireEvents nothing is removed, so the calls from OnApplyTemplate
            // and Unloaded do not conflict.
            if (!this.isEventsFired)
                return;
            this.isEventsFired = false;

            if (Ribbon != null)
            {
                Ribbon.Loaded -= Ribbon_Loaded;
                Ribbon.PointerPressed -= Ribbon_PointerPressed;
            }
            if (File_ShowPropertiesButton != null)
                File_ShowPropertiesButton.Click -= File_ShowPropertiesButton_Click;
            // The selection, key, text and focus handlers added by the Loaded handlers are removed
            // here as well. Removing a handler that was never attached has no effect.
            if (Font_FontFamily != null)
            {
                Font_FontFamily.Loaded -= Font_FontFamily_Loaded;
                Font_FontFamily.SelectionChanged -= Font_FontFamily_SelectionChanged;
            }
            if (Font_FontSize != null)
            {
                Font_FontSize.Loaded -= Font_FontSize_Loaded;
                Font_FontSize.SelectionChanged -= Font_FontSize_SelectionChanged;
                Font_FontSize.KeyDown -= Font_FontSize_KeyDown;
            }
            if (Font_FontSizeTextBox != null)
            {
                Font_FontSizeTextBox.TextChanged -= Font_FontSizeTextBox_TextChanged;
                Font_FontSizeTextBox.LostFocus -= Font_FontSizeTextBox_LostFocus;
            }
            if (Font_FillColorPicker != null)
                Font_FillColorPicker.SelectedColorChanged -= Font_FillColorPicker_ColorChanged;
            if (Font_FontColorPicker != null)
                Font_FontColorPicker.SelectedColorChanged -= Font_FontColorPicker_ColorChanged;
            if (Number_NumberFormat != null)
            {
                Number_NumberFormat.SelectionChanged -= NumberNumberFormatSelectionChanged;
                Number_NumberFormat.Loaded -= NumberNumberFormatLoaded;
            }
            if (Insert_Link != null)
                Insert_Link.Click -= Insert_Link_Click;
        }

        void Font_FontSize_Loaded(object sender, RoutedEventArgs e)
        {
            Font_FontSize.SelectionChanged += Font_FontSize_SelectionChanged;
            Font_FontSize.KeyDown += Font_FontSize_KeyDown;
            // In design mode the inner text box is not searched for and stays null. Otherwise
            // GridUtil.GetVisualChild looks it up in the combo box's visual tree.
            Font_FontSizeTextBox = DesignMode.DesignModeEnabled ? null : GridUtil.GetVisualChild<SfTextBoxExt>(Font_FontSize);
            if (Font_FontSizeTextBox != null)
            {
                Font_FontSizeTextBox.TextChanged += Font_FontSizeTextBox_TextChanged;
                Font_FontSizeTextBox.LostFocus += Font_FontSizeTextBox_LostFocus;
                // The text box is seeded with the raw current font size, without the half-point
                // rounding that UpdateFontSize applies.
                if (this.WeltaTro != null && this.WeltaTro.CurrentCellStyle != null)
                    Font_FontSizeTextBox.Text = this.WeltaTro.CurrentCellStyle.Font.Size.ToString();
            }
        }

        void Font_FontFamily_Loaded(object sender, RoutedEventArgs e)
        {
            Font_FontFamily.SelectionChanged += Font_FontFamily_SelectionChanged;
            // The presenter that shows the family name is found in the visual tree. Its content is
            // written here and again in UpdateFontFamily.
            Font_FontFamilyTextPresenter = GridUtil.GetVisualChild<ContentPresenter>(Font_FontFamily);
            if (Font_FontFamilyTextPresenter != null && this.WeltaTro != null && this.WeltaTro.CurrentCellStyle != null)
            {
                Font_FontFamilyTextPresenter.Content = this.WeltaTro.CurrentCellStyle.Font.FontName;
            }
        }

        void Insert_Link_Click(object sender, RoutedEventArgs e)
        {
            // The hyperlink goes on the active grid's current cell, addressed in the workbook's
            // active sheet by that cell's row and column indices.
            SpreadsheetCurrentCell currentcell =this.WeltaTro.ActiveGrid.CurrentCell;
            IRange range = this.WeltaTro.Workbook.ActiveSheet.Range[currentcell.RowIndex, currentcell.ColumnIndex];
            IHyperLink hLink = this.WeltaTro.ActiveSheet.HyperLinks.Add(range);
            string address = AddressBox.Text;
            if (address.Contains("!"))
                hLink.Type = ExcelHyperLinkType.Workbook;
            else
            {
                hLink.Type = ExcelHyperLinkType.Url;
                address = "http://" + address;
            }
            hLink.Address = address;
            hLink.TextToDisplay = TextToDisplay.Text;
            // The cell is redrawn so the new link shows at once, and focus goes back to the grid.
            this.WeltaTro.ActiveGrid.InvalidateCell(GridRangeInfo.Cell(currentcell.RowIndex, currentcell.ColumnIndex), true);
            this.WeltaTro.FocusActiveGrid();
        }

        /// <summary>
        /// Applies the picker's currently selected color as the font color, just as picking a new
        /// color does.
        /// </summary>
        private void Font_FontColor_Click(object sender, RoutedEventArgs e)
        {
            this.SaveFontFontColor();
        }

        private void Font_FontColorPicker_ColorChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.SaveFontFontColor();
        }

        /// <summary>
        /// Both the picker and the spreadsheet must exist; otherwise the fill color is left
        /// unchanged.
        /// </summary>
        private void SaveFontFillColor()
        {
            if (Font_FillColorPicker != null && this.WeltaTro != null)
                this.WeltaTro.ChangeFillColor(Font_FillColorPicker.SelectedColor);
        }

        private void Font_FillColor_Click(object sender, RoutedEventArgs e)
        {
            this.SaveFontFillColor();
        }

        private void Font_FillColorPicker_ColorChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.SaveFontFillColor();
        }

        private void SaveFontFontColor()
        {
            if (Font_FontColorPicker != null && this.WeltaTro != null)
                this.WeltaTro.ChangeFontColor(Font_FontColorPicker.SelectedColor);
        }

        /// <summary>
        /// The presenter can be found only after the box has loaded. The selection is then synced
        /// to the current cell's number format.
        /// </summary>
        private void NumberNumberFormatLoaded(object sender, RoutedEventArgs e)
        {
            Number_NumberFormat_Presenter = GridUtil.GetVisualChild<ContentPresenter>(Number_NumberFormat);
            UpdateNumberFormat();
        }

        private void NumberNumberFormatSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // UpdateNumberFormat sets isInChange while it writes the selection, so that
            // programmatic change returns here without reapplying the format.
            if (isInChange || Number_NumberFormat.SelectedItem == null)
                return;
            // When the first item is selected and its value text already equals the current
            // range's format, nothing is reapplied.
            if (this.WeltaTro.CurrentCellRange.NumberFormat == Number_NumberFormat.SelectedValue.ToString() && Number_NumberFormat.SelectedIndex == 0)
                return;
            var selectedNumberFormat = Number_NumberFormat.SelectedItem as NumberFormat;
            if (selectedNumberFormat != null)
            {
                // The items are the NumberFormat objects of NumberFormatSource.
                this.WeltaTro.ChangeNumberFormat(selectedNumberFormat.Format);
            }
        }

        private void Font_FontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A selection change is not applied while the user types in the size box or while the
            // ribbon is refreshing. The key handler applies typed sizes instead.
            if (isInTextChange||isInChange)
                return;
            if (Font_FontSize == null || Font_FontSize.SelectedValue == null)
                return;
            // A size picked from the list is passed on as text, for example "14". It goes through
            // the same range check and rounding as a typed size.
            SaveFontSize(Font_FontSize.SelectedValue.ToString());
            this.WeltaTro.FocusActiveGrid();
        }

        private void Font_FontSizeTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text changes made while the box has no focus come from refreshes, not from typing,
            // and are ignored.
            if (Font_FontSizeTextBox.FocusState == FocusState.Unfocused)
                return;
            if (this.isInChange)
                return;
            // Both flags mark a pending typed value. isTextChanged lets Enter or Shift+Tab commit
            // it, and isInTextChange stops the combo box's selection handler from applying a size
            // in the meantime.
            isTextChanged = true;
            isInTextChange = true;
        }

        private void Font_FontSize_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (isTextChanged)
            {
                // Only Enter, or Tab with Shift held, commits a typed size; a plain Tab does not.
                if (e.Key == Windows.System.VirtualKey.Enter || (Syncfusion.UI.Xaml.CellGrid.SelectionHelper.CheckShiftKeyPressed() && e.Key == Windows.System.VirtualKey.Tab))
                    this.SaveFontSize();
            }

            // Escape drops the typed text, puts the current cell's size back in the box and
            // returns focus to the grid.
            if (e.Key == Windows.System.VirtualKey.Escape)
            {
                isTextChanged = false;
                isInTextChange = false;
                this.UpdateFontSize();
                this.WeltaTro.FocusActiveGrid();
            }
        }

        private void Font_FontSizeTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Losing focus while the drop-down is open keeps the pending state. Otherwise the
            // typed text is dropped and the box shows the cell's size again.
            if (Font_FontSize.IsDropDownOpen)
                return;
            isInTextChange = false;
            isTextChanged = false;
            this.UpdateFontSize();
        }

        /// <summary>
        /// Parses the size text and rejects values outside 0 to 409 with a message. Accepted values
        /// are rounded to the nearest half point and applied only if they differ from the cell's
        /// rounded size. The method is async void, so its callers carry on before the message box
        /// closes.
        /// </summary>
        private async void SaveFontSize(string fontsizetext = null)
        {
            isInTextChange = false;
            isTextChanged = false;
            // TryParse replaces this starting value, and it sets fontsize to 0 when parsing fails.
            double fontsize = this.WeltaTro.CurrentCellStyle.Font.Size;
            // When no text is passed in, as from the key handler, the typed text of the inner box
            // is used.
            if (fontsizetext == null)
            {
                fontsizetext = Font_FontSizeTextBox.Text;
            }
            // Text that does not parse, such as "abc", changes nothing; UpdateFontSize then puts
            // the cell's size back into the box.
            if (double.TryParse(fontsizetext, out fontsize))
            {
                // The accepted range is 0 to 409 inclusive. A value of 410 shows the error message
                // and returns without refreshing the box or refocusing the grid.
                if (fontsize < 0 || fontsize > 409)
                {
                    await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.FontSizeError,
                                                              MessageBoxType.OK);
                    return;
                }
                else
                {
                    double currentcellfontsize = this.WeltaTro.CurrentCellStyle.Font.Size;
                    // Both sizes are rounded to half points before they are compared. Math.Round
                    // rounds halves to even, so 11.3 becomes 11.5 (22.6 rounds to 23) and 10.25
                    // becomes 10 (20.5 rounds to 20).
                    currentcellfontsize = Math.Round(currentcellfontsize * 2) / 2;
                    fontsize = Math.Round(fontsize * 2) / 2;
                    // An equal rounded size is not reapplied. For example, typing 11.2 into an
                    // 11-point cell rounds to 11 and leaves the cell unchanged.
                    if (!fontsize.Equals(currentcellfontsize))
                        this.WeltaTro.ChangeFontSize(fontsize);
                }
            }
            this.UpdateFontSize();
            this.WeltaTro.FocusActiveGrid();
        }

        private void Font_FontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A selection that UpdateFontFamily sets while refreshing returns here, so it is not
            // saved as a user change.
            if (isInChange)
                return;
            SaveFontFamily();
        }

        private void SaveFontFamily()
        {
            isInTextChange = false;
            isTextChanged = false;
            // A null selection leaves the cell alone, although the typing flags above have already
            // been cleared.
            string format = this.WeltaTro.CurrentCellStyle.Font.FontName;
            if (Font_FontFamily.SelectedValue == null)
                return;
            var fontFamily = Font_FontFamily.SelectedValue.ToString();
            // The family is changed only when the picked name differs from the cell's current font
            // name. The comparison is ordinal and case-sensitive.
            if (!fontFamily.Equals(format))
            {
                this.WeltaTro.ChangeFontFamily(fontFamily);
            }
            // The box is then synced again and focus returns to the grid, even when nothing
            // changed.
            UpdateFontFamily();
            this.WeltaTro.FocusActiveGrid();
        }

        /// <summary>
        /// Only returns focus to the grid; NumberNumberFormatSelectionChanged applies the format
        /// itself.
        /// </summary>
        private void SaveNumberFormat()
        {
            this.WeltaTro.FocusActiveGrid();
        }

        private void CloseBackStage()
        {
            // CloseBackStage is called only when the inner ribbon part exists.
            if (Ribbon != null)
                Ribbon.CloseBackStage();
        }

        /// <summary>
        /// The backstage button is a private field of QuasaTra, so it is read by reflection on the
        /// field name "PART_BackStage". If that field is renamed or missing, no click handler is
        /// attached and nothing fails.
        /// </summary>
        void Ribbon_Loaded(object sender, RoutedEventArgs e)
        {
            var backStageProperty = Ribbon.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(fl => fl.Name == "PART_BackStage");
            // A missing field gives null from FirstOrDefault, which equals default(FieldInfo), so
            // the click handler is not attached.
            if (backStageProperty != default(System.Reflection.FieldInfo))
            {
                PART_BackStage = backStageProperty.GetValue(Ribbon) as Button;
                if (PART_BackStage != null)
                    PART_BackStage.Click += PART_BackStage_Click;
            }
        }

        private void Ribbon_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // Any open cell context menu is closed first, and then focus returns to the grid.
            if (this.WeltaTro.ActiveGrid != null && this.WeltaTro.ActiveGrid.CellContextMenu != null)
                this.WeltaTro.ActiveGrid.CellContextMenu.ShowHidePopup(false);
            if (this.WeltaTro.ActiveGrid != null)
            {
                this.WeltaTro.ActiveGrid.Focus(FocusState.Programmatic);
                // Once the grid has focus, marking the event handled stops the press from routing
                // further up the tree.
                e.Handled = true;
            }
        }

        void PART_BackStage_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a spreadsheet and an active grid. The edit is ended and
            // popups are hidden only when the backstage part exists.
            if (this.WeltaTro == null || this.WeltaTro.ActiveGrid == null)
                return;
            if (RibbonBackStage != null)
            {
                // When the backstage button is clicked, an open cell edit is ended with
                // EndEdit(false) and the grid's popups are hidden.
                if (this.WeltaTro.ActiveGrid != null && this.WeltaTro.ActiveGrid.CurrentCell.IsEditing)
                    this.WeltaTro.ActiveGrid.CurrentCell.EndEdit(false);
                this.WeltaTro.ActiveGrid.ShowHidePopup(false);
            }
        }

        private void File_ShowPropertiesButton_Click(object sender, RoutedEventArgs e)
        {
            // The button's own parent grid is used, not the File_PropertiesGrid part. Nothing
            // happens when the parent is not a Grid.
            Windows.UI.Xaml.Controls.Grid propertiesGrid = (File_ShowPropertiesButton.Parent as Windows.UI.Xaml.Controls.Grid);
            if (propertiesGrid == null)
                return;
            // The current mode is read from the button's text. If it shows the show-all label,
            // rows 3, 5, 6 and 12 are shown at 26 pixels and the text switches to the show-fewer
            // label; otherwise those rows collapse to height 0. The grid needs at least 13 row
            // definitions.
            if (File_ShowPropertiesButton.Content.ToString() == GridResourceWrapper.ShowAllProperties)
            {
                File_ShowPropertiesButton.Content = GridResourceWrapper.ShowFewerProperties;
                propertiesGrid.RowDefinitions[3].Height = new GridLength(26);
                propertiesGrid.RowDefinitions[5].Height = new GridLength(26);
                propertiesGrid.RowDefinitions[6].Height = new GridLength(26);
                propertiesGrid.RowDefinitions[12].Height = new GridLength(26);
            }
            else
            {
                File_ShowPropertiesButton.Content = GridResourceWrapper.ShowAllProperties;
                propertiesGrid.RowDefinitions[3].Height = new GridLength(0);
                propertiesGrid.RowDefinitions[5].Height = new GridLength(0);
                propertiesGrid.RowDefinitions[6].Height = new GridLength(0);
                propertiesGrid.RowDefinitions[12].Height = new GridLength(0);
            }
        }

        void OnVisualStateChanged(string stateName)
        {
            // The spreadsheet listener supplies the state names, and the switch uses visual
            // transitions.
            VisualStateManager.GoToState(this, stateName, true);
        }
        #endregion

        #region Updating ribbon items

        /// <summary>
        /// Refreshes every style-bound control from CurrentCellStyle. It runs on style changes,
        /// from RefreshRibbon, and after merge commands.
        /// </summary>
        protected virtual void OnCurrentCellStyleChanged()
        {
            this.UpdateFontSize();
            this.UpdateFontFamily();
            this.UpdateFontStyle();
            this.UpdateHorizontalAlignment();
            this.UpdateVerticalAlignment();
            this.UpdateNumberFormat();
            this.UpdateWrapText();
            this.UpdateLockCell();
            this.UpdateOrientation();
            this.UpdateMergeAndCenter();
        }

        protected virtual void OnCurrentCellRangeChanged()
        {
            this.UpdateCommentsStatus();
            // The hyperlink boxes are synced only on the mobile device family. On other families,
            // changing the current range leaves their text as it was.
            if (AnalyticsInfo.VersionInfo.DeviceFamily == "Windows.Mobile")
            {
                this.UpdateHyperlink();
            }
        }

        protected virtual void OnWorkbookChanged()
        {
            if (this.WeltaTro == null || this.WeltaTro.Workbook == null)
                return;
            // Excel 2007 and 2010 workbooks switch the template to the Excel2010 visual state;
            // every other version uses Excel2013.
            if (this.WeltaTro.Workbook.Version == ExcelVersion.Excel2010 || this.WeltaTro.Workbook.Version == ExcelVersion.Excel2007)
                VisualStateManager.GoToState(this, "Excel2010", true);
            else
                VisualStateManager.GoToState(this, "Excel2013", true);
            this.UpdateWorkbookProtection();
        }

        protected virtual void OnActiveSheetChanged()
        {
            // The protection and freeze buttons are updated before the sheet null check because
            // those methods make their own checks.
            this.UpdateSheetProtection();
            this.UpdateFreezePaneStatus();
            if (this.WeltaTro.ActiveSheet == null)
                return;
            if (this.View_ShowGridLines != null)
                this.View_ShowGridLines.IsChecked = this.WeltaTro.ActiveSheet.IsGridLinesVisible;
            if (this.View_ShowHeadings != null)
                this.View_ShowHeadings.IsChecked = this.WeltaTro.ActiveSheet.IsRowColumnHeadersVisible;
            // Off the mobile device family, a password-protected sheet disables the hyperlink
            // drop-down, the comment box and all three comment buttons.
            if (AnalyticsInfo.VersionInfo.DeviceFamily != "Windows.Mobile")
            {
                var enabled = !this.WeltaTro.ActiveSheet.IsPasswordProtected;
                if (Insert_Hyperlink != null)
                    this.Insert_Hyperlink.IsEnabled = enabled;
                if (CommentBox != null)
                    this.CommentBox.IsEnabled = enabled;
                if (Comments_DeleteComment != null)
                    this.Comments_DeleteComment.IsEnabled = enabled;
                if (Comments_EditComment != null)
                    this.Comments_EditComment.IsEnabled = enabled;
                if (Comments_NewComment != null)
                    this.Comments_NewComment.IsEnabled = enabled;
            }
        }

        private void UpdateBorderSplitButton(string borderStyle)
        { }

        void UpdateFontSize()
        {
            // isInChange is held only around the write, so a refresh that happens while the box
            // has focus is not taken as typing.
            if (this.WeltaTro.CurrentCellStyle == null || Font_FontSize == null)
                return;
            isInChange = true;
            // The size shown is rounded to half points; for example, 10.8 shows as 11 and 10.7
            // shows as 10.5.
            double fontsize = System.Math.Round(this.WeltaTro.CurrentCellStyle.Font.Size * 2) / 2;
            if (Font_FontSizeTextBox != null)
                this.Font_FontSizeTextBox.Text = fontsize.ToString();
            isInChange = false;
        }

        void UpdateFontFamily()
        {
            if (this.WeltaTro.CurrentCellStyle == null)
                return;
            // Both the presenter text and SelectedValue are set. isInChange keeps the selection
            // handler from writing the name back as a font change.
            isInChange = true;
            if (Font_FontFamilyTextPresenter != null)
                this.Font_FontFamilyTextPresenter.Content = this.WeltaTro.CurrentCellStyle.Font.FontName;
            if (Font_FontFamily != null)
                this.Font_FontFamily.SelectedValue = this.WeltaTro.CurrentCellStyle.Font.FontName;
            isInChange = false;
        }

        void UpdateFontStyle()
        {
            if (Font_Bold != null)
                this.Font_Bold.IsChecked = this.WeltaTro.CurrentCellStyle != null && this.WeltaTro.CurrentCellStyle.Font.Bold;
            if (Font_Italic != null)
                this.Font_Italic.IsChecked = this.WeltaTro.CurrentCellStyle != null && this.WeltaTro.CurrentCellStyle.Font.Italic;
            if (Font_Underline != null)
                this.Font_Underline.IsChecked = this.WeltaTro.CurrentCellStyle != null && this.WeltaTro.CurrentCellStyle.Font.Underline == ExcelUnderline.Single;
        }

        void UpdateVerticalAlignment()
        {
            if (this.WeltaTro == null)
                return;
            // Each button checks for one distinct value, so at most one is checked; any other
            // vertical alignment leaves all three unchecked.
            if (Alignment_TopAlign != null)
            {
                var isTopAlign = this.WeltaTro.CurrentCellStyle != null && this.WeltaTro.CurrentCellStyle.VerticalAlignment == ExcelVAlign.VAlignTop;
                this.Alignment_TopAlign.IsChecked = isTopAlign;
            }
            if (Alignment_MiddleAlign != null)
            {
                var isMiddleAlign = this.WeltaTro.CurrentCellStyle != null && this.WeltaTro.CurrentCellStyle.VerticalAlignment == ExcelVAlign.VAlignCenter;
                this.Alignment_MiddleAlign.IsChecked = isMiddleAlign;
            }
            if (Alignment_BottomAlign != null)
            {
                var isBottomAlign = this.WeltaTro.CurrentCellStyle != null && this.WeltaTro.CurrentCellStyle.VerticalAlignment == ExcelVAlign.VAlignBottom;
                this.Alignment_BottomAlign.IsChecked = isBottomAlign;
            }
        }

        void UpdateHorizontalAlignment()
        {
            if (this.WeltaTro == null)
                return;
            // As with vertical alignment, at most one button is checked. An alignment other than
            // left, center or right leaves all three unchecked.
            if (Alignment_AlignLeft != null)
            {
                var isAlignLeft = this.WeltaTro.CurrentCellStyle != null && this.WeltaTro.CurrentCellStyle.HorizontalAlignment == ExcelHAlign.HAlignLeft;
                this.Alignment_AlignLeft.IsChecked = isAlignLeft;
            }
            if (Alignment_Center != null)
            {
                var isCenter = this.WeltaTro.CurrentCellStyle != null && this.WeltaTro.CurrentCellStyle.HorizontalAlignment == ExcelHAlign.HAlignCenter;
                this.Alignment_Center.IsChecked = isCenter;
            }
            if (Alignment_AlignRight != null)
            {
                var isAlignRight = this.WeltaTro.CurrentCellStyle != null && this.WeltaTro.CurrentCellStyle.HorizontalAlignment == ExcelHAlign.HAlignRight;
                this.Alignment_AlignRight.IsChecked = isAlignRight;
            }
        }

        void UpdateMergeAndCenter()
        {
            // Each selected range is checked in turn. The button is disabled when the range
            // overlaps a table and enabled otherwise, so with several ranges the last range
            // checked decides, unless an earlier range hits a merge and returns.
            if (this.MergeAndCenterButton != null && this.WeltaTro.ActiveGrid != null)
            {
                foreach (var selectedRange in this.WeltaTro.ActiveGrid.SelectedRanges)
                {
                    if (TableFormatHelper.IsRangeIntersectWithTable(this.WeltaTro, selectedRange))
                    {
                        this.MergeAndCenterButton.IsEnabled = false;
                    }

                    else
                    {
                        this.MergeAndCenterButton.IsEnabled = true;
                    }
                    // If the range intersects any covered range, the part's border gets a fixed
                    // highlight color and the loop ends there. Otherwise the border is set to
                    // transparent and the next range is checked.
                    var mergedCellBorder = this.MergeAndCenterButton.GetChildObject<Border>("PART_Border");
                    if (mergedCellBorder != null)
                    {
                        if (this.WeltaTro.ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(selectedRange))
                        {
                            mergedCellBorder.Background = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 194, 213, 242));
                            return;
                        }
                        else
                        {
                            mergedCellBorder.Background = new SolidColorBrush(Windows.UI.Colors.Transparent);

                        }
                    }
                }
            }
        }

        void UpdateNumberFormat()
        {
            if (this.WeltaTro == null)
                return;
            if (this.Number_NumberFormat == null)
                return;

            if (this.WeltaTro.CurrentCellStyle == null)
                return;
            // The current format text is matched against the Format of each NumberFormatSource
            // item. When nothing matches, FirstOrDefault gives null and the selection is cleared.
            var format = this.WeltaTro.CurrentCellStyle.NumberFormat;
            this.isInChange = true;
            if (format != null)
                this.Number_NumberFormat.SelectedItem = FunctionalExtensions.ToList<NumberFormat>(this.NumberFormatSource).FirstOrDefault(item => item.Format.Equals(format));
            this.isInChange = false;
        }

        void UpdateWrapText()
        {
            if (this.WeltaTro == null)
                return;
            if (this.Alignment_WrapText == null)
                return;
            if (this.WeltaTro.CurrentCellStyle == null)
                return;
            this.Alignment_WrapText.IsChecked = this.WeltaTro.CurrentCellStyle != null && this.WeltaTro.CurrentCellStyle.WrapText;
        }

        void UpdateSheetProtection()
        {
            if (this.WeltaTro == null)
                return;
            if (this.WeltaTro.ActiveSheet == null)
                return;
            // Each protect button mirrors its unprotect button, so exactly one of each pair is
            // visible. A password-protected sheet shows only the unprotect buttons.
            if (Format_ProtectSheet != null)
                Format_ProtectSheet.Visibility = this.WeltaTro.ActiveSheet.IsPasswordProtected ? Visibility.Collapsed : Visibility.Visible;
            if (Format_UnProtectSheet != null)
                Format_UnProtectSheet.Visibility = this.WeltaTro.ActiveSheet.IsPasswordProtected ? Visibility.Visible : Visibility.Collapsed;
            if (Changes_ProtectSheet != null)
                Changes_ProtectSheet.Visibility = this.WeltaTro.ActiveSheet.IsPasswordProtected ? Visibility.Collapsed : Visibility.Visible;
            if (Changes_UnProtectSheet != null)
                Changes_UnProtectSheet.Visibility = this.WeltaTro.ActiveSheet.IsPasswordProtected ? Visibility.Visible : Visibility.Collapsed;
        }

        void UpdateHyperlink()
        {
            if (AddressBox == null || TextToDisplay == null)
                return;
            // Only the first hyperlink of the current range is shown. A range with no hyperlinks
            // clears both boxes.
            if (this.WeltaTro.CurrentCellRange != null && this.WeltaTro.CurrentCellRange.Hyperlinks.Count > 0)
            {
                AddressBox.Text = this.WeltaTro.CurrentCellRange.Hyperlinks[0].Address;
                TextToDisplay.Text = this.WeltaTro.CurrentCellRange.Hyperlinks[0].TextToDisplay;
            }
            else
            {
                AddressBox.Text = string.Empty;
                TextToDisplay.Text = string.Empty;
            }
        }

        void UpdateCommentsStatus()
        {
            if (this.WeltaTro == null)
                return;
            if (this.WeltaTro.CurrentCellRange == null)
                return;
            // New and Edit are exclusive: a range without a comment shows New, and a range with a
            // comment shows Edit.
            if (Comments_NewComment != null)
                this.Comments_NewComment.Visibility = this.WeltaTro.CurrentCellRange.Comment == null ? Visibility.Visible : Visibility.Collapsed;
            if (Comments_EditComment != null)
                this.Comments_EditComment.Visibility = this.WeltaTro.CurrentCellRange.Comment == null ? Visibility.Collapsed : Visibility.Visible;
            if (AnalyticsInfo.VersionInfo.DeviceFamily != "Windows.Mobile")
            {
                // Delete is enabled only when a comment exists and the sheet is not
                // password-protected. This applies only off the mobile device family.
                if (Comments_DeleteComment != null && this.WeltaTro.ActiveSheet != null)
                    this.Comments_DeleteComment.IsEnabled = this.WeltaTro.CurrentCellRange.Comment != null && !this.WeltaTro.ActiveSheet.IsPasswordProtected ? true : false;
            }
            if (CommentBox == null)
                return;
            // The comment box shows the current comment's text, or is emptied when there is no
            // comment.
            if (this.WeltaTro.CurrentCellRange.Comment != null)
                CommentBox.Text = this.WeltaTro.CurrentCellRange.Comment.Text;
            else
                CommentBox.Text = string.Empty;
        }

        void UpdateWorkbookProtection()
        {
            if (this.WeltaTro == null)
                return;
            if (this.WeltaTro.Workbook == null)
                return;
            // The toggle is checked when either cell protection or window protection is on.
            if (this.Changes_ProtectWorkbook != null)
                Changes_ProtectWorkbook.IsChecked = this.WeltaTro.Workbook.IsCellProtection || this.WeltaTro.Workbook.IsWindowProtection;
        }

        void UpdateFreezePaneStatus()
        {
            if (this.WeltaTro == null)
                return;
            var sheet = this.WeltaTro.ActiveSheet;
            if (this.WeltaTro.ActiveSheet == null)
                return;
            // Panes count as frozen when either split is positive. For example, HorizontalSplit 2
            // with VerticalSplit 0 shows UnFreezePanes and hides FreezePanes, while 0 and 0 shows
            // only FreezePanes.
            if (FreezePanes != null)
                FreezePanes.Visibility = (sheet.HorizontalSplit == 0 && sheet.VerticalSplit == 0) ? Visibility.Visible : Visibility.Collapsed;
            if (UnFreezePanes != null)
                UnFreezePanes.Visibility = (sheet.HorizontalSplit > 0 || sheet.VerticalSplit > 0) ? Visibility.Visible : Visibility.Collapsed;
        }

        void UpdateLockCell()
        {
            if (this.WeltaTro.CurrentCellStyle == null)
                return;
            // Mirrors the Locked flag of the current cell style.
            if (LockCell != null)
                LockCell.IsChecked = this.WeltaTro.CurrentCellStyle.Locked;
        }

        void UpdateOrientation()
        {
            if (this.WeltaTro.CurrentCellStyle == null)
                return;

            var currentCellStyle = this.WeltaTro.CurrentCellStyle;
            // Each toggle is checked for one exact rotation value: 45, 135, 90 or 180. Any other
            // rotation leaves all four unchecked.
            if (Orientation_Counterclockwise != null)
                this.Orientation_Counterclockwise.IsChecked = (currentCellStyle.Rotation == 45);

            if (Orientation_Clockwise != null)
                this.Orientation_Clockwise.IsChecked = (currentCellStyle.Rotation == 135);

            if (Orientation_RotateTextDown != null)
                this.Orientation_RotateTextDown.IsChecked = (currentCellStyle.Rotation == 90);

            if (Orientation_RotateTextUp != null)
                this.Orientation_RotateTextUp.IsChecked = (currentCellStyle.Rotation == 180);
        }
        #endregion

        #region SpreadsheetListener Methods
        private void OnUnProtectWorkbook()
        {
            // After the workbook is unprotected, the protection branch of UpdateRibbonItems
            // enables Insert and Delete again.
            this.UpdateRibbonItems(true, true);
        }

        private void OnUnProtectSheet()
        {
            // The formatting controls are re-evaluated before Insert and Delete are enabled again.
            this.RaiseCanExecute();
            this.UpdateRibbonItems(true, true);
        }

        private void OnSheetNavigating()
        {
        }

        private void OnSelectionChanged()
        {
            // A new selection can add or leave merged or table ranges, so the merge button is
            // updated and the formatting controls are checked again.
            this.UpdateMergeAndCenter();
            this.RaiseCanExecute();
        }

        private void OnProtectSheet()
        {
            this.RaiseCanExecute();
            // Protection disables Insert and Delete only when the sheet allows neither rows nor
            // columns to be added or removed and the workbook has a protection flag; see
            // UpdateRibbonItems.
            this.UpdateRibbonItems(true, false);
        }

        private void OnProtecWorkbook()
        {
            this.UpdateRibbonItems(true, false);
        }

        private void OnClipBoardCopy()
        {
        }

        private void OnGraphicCellSelectionChanged()
        {
            // A change in shape selection re-runs RaiseCanExecute, which disables cell formatting
            // while any shape is selected.
            this.RaiseCanExecute();
        }

        private void OnDeleteComment()
        {
        }

        private void OnCurrentCellEndEdit()
        {
            // The flag is cleared before RaiseCanExecute reads it, and !isediting passes true, so
            // the editable groups are enabled again.
            isediting = false;
            this.RaiseCanExecute();
            this.UpdateRibbonItems(false, !isediting);
        }

        private void OnCurrentCellEditing()
        {
            // Starting an edit disables the formatting controls. Passing false to
            // UpdateRibbonItems also disables the number, alignment, style, cells, freeze, border,
            // outline, hyperlink and comment groups.
            isediting = true;
            this.RaiseCanExecute();
            this.UpdateRibbonItems(false, !isediting);
        }

        private void OnCellClick()
        {
            // On the mobile device family, a cell click closes the backstage.
            if (AnalyticsInfo.VersionInfo.DeviceFamily == "Windows.Mobile")
                this.CloseBackStage();
        }

        private void OnCurrentCellActivated()
        {
        }

        private void OnCommentEndEdit()
        {
            // Ending a comment edit re-enables the controls, just as OnCurrentCellEndEdit does for
            // cell editing.
            iscommentediting = false;
            this.RaiseCanExecute();
            this.UpdateRibbonItems(false, !iscommentediting);
        }

        private void OnCommentEditing()
        {
            // Starting a comment edit disables the same controls as a cell edit does.
            iscommentediting = true;
            this.RaiseCanExecute();
            this.UpdateRibbonItems(false, !iscommentediting);
        }
        private void OnFontSizeChanged()
        {
            this.UpdateFontSize();
        }

        private void OnOrientationChanged()
        {
            this.UpdateOrientation();
        }

        private void OnChangeCellBorders(string lastSelectedBorder)
        {
            this.UpdateBorderSplitButton(lastSelectedBorder);
        }

        private void OnFontFamilyChanged()
        {
            this.UpdateFontFamily();
        }

        private void OnNumberFormatChanged()
        {
            this.UpdateNumberFormat();
        }

        private void RaiseCanExecute()
        {
            // Controls are enabled only when an active sheet exists, the sheet allows formatting
            // cells, neither a cell nor a comment is being edited, and no shape is selected. Each
            // check runs only if the earlier ones passed.
            var sheet = this.WeltaTro.Workbook.ActiveSheet;
            var canEnable = sheet != null;
            if (canEnable)
            {
                if (sheet.CanFormatCells() == false) canEnable = false; else canEnable = true;
            }
            if (canEnable) canEnable = !this.isediting && !this.iscommentediting;
            // Any selected shape disables cell formatting; only a count of 0 keeps it enabled.
            if (canEnable) canEnable = this.WeltaTro.ActiveGrid.GraphicModel.SelectedShapes.Count <= 0;
            // All results land on one shared flag, so these controls are always enabled or
            // disabled together.
            if (Orientation != null)
                this.Orientation.IsEnabled = canEnable;
            if (Font_FontFamily != null)
                this.Font_FontFamily.IsEnabled = canEnable;
            if (Font_FontSize != null)
                this.Font_FontSize.IsEnabled = canEnable;
            if (Font_FontColor != null)
                this.Font_FontColor.IsEnabled = canEnable;
            if (Font_FillColor != null)
                this.Font_FillColor.IsEnabled = canEnable;
            if (Number_NumberFormat != null)
                this.Number_NumberFormat.IsEnabled = canEnable;
            if (Font_IncreaseFontSize != null)
                this.Font_IncreaseFontSize.IsEnabled = canEnable;
            if (Font_DecreaseFontSize != null)
                this.Font_DecreaseFontSize.IsEnabled = canEnable;
            if (Styles_RibbonBar != null)
                this.Styles_RibbonBar.IsEnabled = canEnable;
            if (Alignment_RibbonBar1 != null)
                this.Alignment_RibbonBar1.IsEnabled = canEnable;
            if (Outline_RibbonBar != null)
                this.Outline_RibbonBar.IsEnabled = canEnable;
        }

        private void UpdateRibbonItems(bool isInProtection, bool enable)
        {
            var sheet = this.WeltaTro.Workbook.ActiveSheet;

            // In protection mode only Insert and Delete change. A value of true enables both and
            // returns. A value of false disables each one only when the workbook has window or
            // cell protection and the sheet allows neither its rows nor its columns to be
            // inserted, or deleted.
            if (isInProtection)
            {
                if (enable)
                {
                    if (this.Cells_Insert != null)
                        this.Cells_Insert.IsEnabled = enable;
                    if (this.Cells_Delete != null)
                        this.Cells_Delete.IsEnabled = enable;
                    return;
                }
                var protectFlag = this.WeltaTro.Workbook.IsWindowProtection || this.WeltaTro.Workbook.IsCellProtection;
                // The & operators evaluate every call; because all operands are bools, the result
                // matches &&. For example, a sheet that allows column inserts but not row inserts
                // keeps Insert enabled.
                if (this.Cells_Insert != null && (!sheet.CanInsertRows() & !sheet.CanInsertColumns()) & protectFlag)
                {
                    this.Cells_Insert.IsEnabled = enable;
                }

                if (this.Cells_Delete != null && (!sheet.CanDeleteRows() & !sheet.CanDeleteColumns()) & protectFlag)
                {
                    this.Cells_Delete.IsEnabled = enable;
                }
                return;
            }

            // In editing mode, all these groups are switched together. RaiseCanExecute also sets
            // Styles_RibbonBar, Alignment_RibbonBar1 and Outline_RibbonBar, and the callbacks call
            // it first, so the value set here is the one that remains.
            if (Number_RibbonBar != null)
                this.Number_RibbonBar.IsEnabled = enable;
            if (Alignment_RibbonBar != null)
                this.Alignment_RibbonBar.IsEnabled = enable;
            if (Styles_RibbonBar != null)
                this.Styles_RibbonBar.IsEnabled = enable;
            if (Cells_Insert != null)
                this.Cells_Insert.IsEnabled = enable;
            if (Cells_Delete != null)
                this.Cells_Delete.IsEnabled = enable;
            if (Cells_Format != null)
                this.Cells_Format.IsEnabled = enable;
            if (Window_FreezePanes != null)
                this.Window_FreezePanes.IsEnabled = enable;
            if (Alignment_RibbonBar1 != null)
                this.Alignment_RibbonBar1.IsEnabled = enable;
            if (Number_RibbonBar1 != null)
                this.Number_RibbonBar1.IsEnabled = enable;
            if (Font_Border != null)
                this.Font_Border.IsEnabled = enable;
            if (Outline_RibbonBar != null)
                this.Outline_RibbonBar.IsEnabled = enable;
            if (Insert_Hyperlink != null)
                this.Insert_Hyperlink.IsEnabled = enable;
            if (Insert_Comment != null)
                this.Insert_Comment.IsEnabled = enable;
        }

        protected virtual void OnCommandExecuting(object sender, CommandExecutingEventArgs args)
        {
            // File and protection commands close the backstage before they run; all other commands
            // pass through untouched.
            if (args.CommandName == "FileNew")
            {
                this.CloseBackStage();
            }

            else if (args.CommandName == "FileOpen")
            {
                this.CloseBackStage();
            }

            else if (args.CommandName == "FileSave")
            {
                this.CloseBackStage();
            }

            else if (args.CommandName == "FileSaveAs")
            {
                this.CloseBackStage();
            }

            else if (args.CommandName == "FileEncrypt")
            {
                this.CloseBackStage();
            }

            else if (args.CommandName == "FileClose")
            {
                this.CloseBackStage();
            }

            else if (args.CommandName == "ProtectSheet")
            {
                this.CloseBackStage();
            }

            else if (args.CommandName == "ProtectWorkbook")
            {
                this.CloseBackStage();
            }
        }

        protected virtual void OnCommandExecuted(object sender, CommandExecutionEventArgs args)
        {
            // Each formatting or structure command refreshes only the controls it can affect;
            // other command names are ignored.
            if (args.CommandName == "FormatVerticalAlignment")
            {
                this.UpdateVerticalAlignment();
            }
            else if (args.CommandName == "FormatHorizontalAlignment")
            {
                this.UpdateHorizontalAlignment();
            }
            else if (args.CommandName == "FormatNumber")
            {
                this.UpdateNumberFormat();
            }
            else if (args.CommandName == "WrapText")
            {
                this.UpdateWrapText();
            }
            else if (args.CommandName == "ProtectSheet")
            {
                this.UpdateSheetProtection();
            }
            else if (args.CommandName == "NewComment")
            {
                // All three comment commands use the same refresher, which swaps the New and Edit
                // buttons and reloads the comment box.
                this.UpdateCommentsStatus();
            }
            else if (args.CommandName == "EditComment")
            {
                this.UpdateCommentsStatus();
            }
            else if (args.CommandName == "DeleteComment")
            {
                this.UpdateCommentsStatus();
            }
            else if (args.CommandName == "ProtectWorkbook")
            {
                this.UpdateWorkbookProtection();
            }
            else if (args.CommandName == "FreezePanes" || args.CommandName == "UnFreezePanes" || args.CommandName == "FreezeTopRow" || args.CommandName == "FreezeFirstColumn")
            {
                // All four freeze commands re-read the sheet's split values to decide which of
                // FreezePanes and UnFreezePanes is shown.
                this.UpdateFreezePaneStatus();
            }
            else if (args.CommandName == "MergeCells")
            {
                // Merging changes both the cell style and the current range, so both refresh paths
                // run; the style path also updates the merge button.
                this.OnCurrentCellStyleChanged();
                this.OnCurrentCellRangeChanged();
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// To reclaim all memory currently handled by ribbon. 
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) does the cleanup, and GC.SuppressFinalize then tells the runtime not
            // to run a finalizer for this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }

}

/*
 * Builds a WinForms ribbon over a spreadsheet control and keeps the two in step in both
 * directions. The constructor creates the tabs, groups and backstage through the Initialize
 * helpers, which share SetGroup, SetLargeButton and RibbonTextButton for sizing, then fills the
 * listener callbacks and wires events. Assigning the Spreadsheet property makes the ribbon that
 * control's listener, subscribes to WorkbookLoaded and hands the control to the ribbon manager.
 * From then on the callbacks run Update methods that read the current cell style, the active sheet
 * and the workbook, and set the checked, enabled and text state of the items. The Save methods and
 * key handlers go the other way: they push what the user typed or picked into the spreadsheet,
 * then read the cell back, and the numberFormats table serves both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// The ribbon of a spreadsheet: Home (clipboard, font, alignment, number, styles, cells),
    /// Data, View and Review tabs and a File backstage. Its buttons run the spreadsheet's
    /// commands through the ribbon manager; as the listener of the spreadsheet it shows the state
    /// of the current cell, the sheet and the workbook.
    /// </summary>
    public partial class SpreadsheetRibbon : RibbonControlAdv, ISpreadsheetRibbonControlAdvNotifier, ISpreadsheetBackStageNotifier, IVisualStyle
    {
        #region Fields

        /// <summary>
        /// Created with the ribbon, receives the spreadsheet from the Spreadsheet setter, and is
        /// disposed in Dispose only after the spreadsheet has been detached.
        /// </summary>
        private readonly RibbonManager ribbonManager = new RibbonManager();
        /// <summary>
        /// Null until the Spreadsheet property is assigned; the Update methods and CurrentCellStyle
        /// check it before reading anything.
        /// </summary>
        private Spreadsheet spreadsheet;
        /// <summary>
        /// Holds whatever was last assigned through SelectedBorderItem, even an item that is not in
        /// the border drop-down.
        /// </summary>
        private ToolStripMenuItem selectedBorderItem;
        /// <summary>
        /// Maps the names shown in the number box to format strings. The box's item list is copied
        /// from the keys once, in InitializeNumber, so entries added later through NumberFormats
        /// are used for lookup in UpdateNumberFormat and UpdatedNumberFormatDropDown but never
        /// appear in the list. Keys use the default comparer, so a typed name must match in case.
        /// </summary>
        private readonly Dictionary<string, string> numberFormats = new Dictionary<string, string>
        {
            { "General", "General" },
            { "Number", "0.00" },
            { "Currency", "$#,##0.00" },
            { "Short Date", "m/d/yyyy" },
            { "Long Date", "[$-F800]dddd, mmmm dd, yyyy" },
            { "Accounting", "_($* #,##0.00_);_($* (#,##0.00);_($* \"-\"??_);_(@_)" },
            { "Time", "[$-F400]h:mm:ss AM/PM" },
            { "Percentage", "0.00%" }
        };

        // Tabs and backstage.
        private ToolStripTabItem homeToolStripTab;
        private ToolStripTabItem dataToolStripTab;
        private ToolStripTabItem viewToolStripTab;
        private ToolStripTabItem reviewToolStripTab;
        private BackStageView backStageView;
        private BackStage backStage;
        private BackStageTab infoBackStageTab;
        private BackStageTab newBackStageTab;
        private BackStageButton openBackStageButton;
        private BackStageButton saveBackStageButton;
        private BackStageButton saveAsBackStageButton;
        private BackStageButton closeBackStageButton;
        private InfoTabControlExt infoTabControlExt;
        private NewTabControlExt newTabControlExt;

        // Groups.
        private ToolStripEx clipboardToolStrip;
        private ToolStripEx fontToolStrip;
        private ToolStripEx alignmentToolStrip;
        private ToolStripEx numberToolStrip;
        private ToolStripEx stylesToolStrip;
        private ToolStripEx cellsToolStrip;
        private ToolStripEx linksToolStrip;
        private ToolStripEx outlineToolStrip;
        private ToolStripEx dataValidationToolStrip;
        private ToolStripEx formulaToolStrip;
        private ToolStripEx filterStrip;
        private ToolStripEx showToolStrip;
        private ToolStripEx windowToolStrip;
        private ToolStripEx commentsToolStrip;
        private ToolStripEx changesToolStrip;

        // Clipboard.
        private ToolStripPanelItem clipboardToolStripPanel;
        private ToolStripButton pasteToolStripButton;
        private ToolStripButton cutToolStripButton;
        private ToolStripButton copyToolStripButton;

        // Font.
        private ToolStripPanelItem fontToolStripPanel;
        private ToolStripPanelItem boldToolStripPanel;
        private ToolStripPanelItem fontSizeToolStripPanel;
        private ToolStripButton boldToolStripButton;
        private ToolStripButton italicToolStripButton;
        private ToolStripButton underlineToolStripButton;
        private ToolStripButton growFontSizeToolStripButton;
        private ToolStripButton shrinkFontSizeToolStripButton;
        private ToolStripSplitButtonEx borderStyleToolStripSplitButton;
        private ToolStripMenuItemExt bordersToolStripMenuItemExt;
        private ToolStripSplitButtonExt fillColorToolStripSplitButtonExt;
        private ToolStripSplitButtonExt fontColorToolStripSplitButtonExt;
        private ToolStripComboBoxEx fontSizeComboBoxExt;
        private FontComboBoxExt fontNameComboBox;
        private ColorPickerUIAdv fillColorPicker;
        private ColorPickerUIAdv fontColorPicker;

        // Alignment.
        private ToolStripPanelItem alignmentToolStripPanel;
        private ToolStripPanelItem hAlignmentToolStripPanel;
        private ToolStripPanelItem vAlignmentToolStripPanel;
        private ToolStripPanelItem rotateToolStripPanel;
        private ToolStripPanelItem textOrientationToolStripPanel;
        private ToolStripPanelItem indentOrientToolStripPanel;
        private ToolStripPanelItem wrapTextToolStripPanel;
        private ToolStripButton topAlignToolStripButton;
        private ToolStripButton centerAlignToolStripButton;
        private ToolStripButton bottomAlignToolStripButton;
        private ToolStripButton leftAlignToolStripButton;
        private ToolStripButton centerHAlignToolStripButton;
        private ToolStripButton rightAlignToolStripButton;
        private ToolStripButton increaseIndentToolStripButton;
        private ToolStripButton decreaseIndentToolStripButton;
        private ToolStripButton wrapTextToolStripButton;
        private ToolStripSplitButtonExt mergeToolStripSplitButton;
        private ToolStripDropDownButton rotateToolStripDropDownButton;
        private ToolStripMenuItemExt counterClockwiseToolStripMenuItem;
        private ToolStripMenuItemExt clockWiseToolStripMenuItem;
        private ToolStripMenuItemExt rotateTextUpToolStripMenuItem;
        private ToolStripMenuItemExt rotateTextDownStripMenuItem;

        // Number.
        private ToolStripComboBoxEx numberComboBoxExt;
        private ToolStripButton currencyToolStripButton;
        private ToolStripButton accountingToolStripButton;
        private ToolStripButton percentageToolStripButton;
        private ToolStripButton increaseDecimalToolStripButton;
        private ToolStripButton decreaseDecimalToolStripButton;

        // Styles: conditional formatting.
        private ToolStripDropDownButton conditionalFormatDropDownButton;
        private ToolStripMenuItem greaterThanMenuItem;
        private ToolStripMenuItem lessThanMenuItem;
        private ToolStripMenuItem betweenMenuItem;
        private ToolStripMenuItem equalToMenuItem;
        private ToolStripMenuItem textContainsMenuItem;
        private ToolStripMenuItem dateOccuringMenuItem;
        private ToolStripMenuItem dataBarsMenuItem;
        private ToolStripMenuItem colorScalesMenuItem;
        private ToolStripMenuItem iconSetsMenuItem;
        private ToolStripMenuItem clearEntireSheet;
        private ToolStripMenuItem clearSelectedCells;
        private ToolStripLabelExt dataBarGradientLabelExt;
        private ToolStripLabelExt dataBarSolidLabelExt;
        private ToolStripLabelExt iconSetsDirectionalLabelExt;
        private ToolStripLabelExt iconSetsShapesLabelExt;
        private ToolStripLabelExt iconSetsIndicatorsLabelExt;
        private ToolStripLabelExt iconSetsRatingLabel;
        private ToolStripGallery gradientFillGallery;
        private ToolStripGallery solidFillGallery;
        private ToolStripGallery colorScalesGallery;
        private ToolStripGallery directionalGallery;
        private ToolStripGallery shapesGallery;
        private ToolStripGallery indicatorsGallery;
        private ToolStripGallery ratingGallery;

        // Styles: format as table.
        private ToolStripDropDownButton formatTableDropDownButton;
        private ToolStripGallery formatTableLightGallery;
        private ToolStripGallery formatTableMediumGallery;
        private ToolStripGallery formatTableDarkGallery;
        private ToolStripLabelExt lightToolStripLabelExt;
        private ToolStripLabelExt mediumToolStripLabelExt;
        private ToolStripLabelExt darkToolStripLabelExt;
        private ToolStripGalleryItem lightStyle1, lightStyle2, lightStyle3, lightStyle4, lightStyle5, lightStyle6, lightStyle7,
            lightStyle8, lightStyle9, lightStyle10, lightStyle11, lightStyle12, lightStyle13, lightStyle14, lightStyle15,
            lightStyle16, lightStyle17, lightStyle18, lightStyle19, lightStyle20, lightStyle21;
        private ToolStripGalleryItem mediumStyle1, mediumStyle2, mediumStyle3, mediumStyle4, mediumStyle5, mediumStyle6,
            mediumStyle7, mediumStyle8, mediumStyle9, mediumStyle10, mediumStyle11, mediumStyle12, mediumStyle13, mediumStyle14,
            mediumStyle15, mediumStyle16, mediumStyle17, mediumStyle18, mediumStyle19, mediumStyle20, mediumStyle21,
            mediumStyle22, mediumStyle23, mediumStyle24, mediumStyle25, mediumStyle26, mediumStyle27, mediumStyle28;
        private ToolStripGalleryItem darkStyle1, darkStyle2, darkStyle3, darkStyle4, darkStyle5, darkStyle6, darkStyle7,
            darkStyle8, darkStyle9, darkStyle10, darkStyle11;

        // Styles: cell styles.
        private ToolStripDropDownButton cellStylesDropDownButton;
        private ToolStripGallery cellStyleGoodBadNeutralGallery;
        private ToolStripGallery cellStyleTitlesHeadtingGallery;
        private ToolStripGallery cellStyleThemedStylesGallery;
        private ToolStripGallery cellStyleNumberFormatGallery;
        /// <summary>
        /// Filled from one list in InitializeCellStyles; a suffix of _20, _40 or _60 matches the
        /// tag and percent label of the item, and the names without a suffix hold the plain accent
        /// items.
        /// </summary>
        private ToolStripGalleryItem accent1, accent2, accent3, accent4, accent5, accent6;
        private ToolStripGalleryItem accent1_20, accent2_20, accent3_20, accent4_20, accent5_20, accent6_20;
        private ToolStripGalleryItem accent1_40, accent2_40, accent3_40, accent4_40, accent5_40, accent6_40;
        private ToolStripGalleryItem accent1_60, accent2_60, accent3_60, accent4_60, accent5_60, accent6_60;

        // Cells.
        private ToolStripDropDownButton insertDropDownButton;
        private ToolStripDropDownButton deleteDropDownButton;
        private ToolStripMenuItemExt insertCellsToolStripMenuItem;
        private ToolStripMenuItemExt insertCopiedCellsMenuItem;
        private ToolStripMenuItemExt insertCutCellsMenuItem;
        private ToolStripMenuItemExt insertSheetRowsToolStripMenuItem;
        private ToolStripMenuItemExt insertSheetColumnToolStripMenuItem;
        private ToolStripMenuItemExt insertSheetToolStripMenuItem;
        private ToolStripMenuItemExt deleteCellsToolStripMenuItem;
        private ToolStripMenuItemExt deleteSheetRowsToolStripMenuItem;
        private ToolStripMenuItemExt deleteSheetColumnToolStripMenuItem;
        private ToolStripMenuItemExt deleteSheetToolStripMenuItem;
        private ToolStripMenuItemExt rowHeightToolStripMenuItem;
        private ToolStripMenuItemExt autoFitRowHeightToolStripMenuItem;
        private ToolStripMenuItemExt columnWidthToolStripMenuItem;
        private ToolStripMenuItemExt autoFitColumnWidthToolStripMenuItem;
        private ToolStripMenuItemExt defaultWidthToolStripMenuItem;
        private ToolStripMenuItemExt hideAndUnHideToolStripMenuItem;
        private ToolStripMenuItemExt renameSheetToolStripMenuItem;
        private ToolStripMenuItemExt protectSheetToolStripMenuItem;
        private ToolStripMenuItemExt lockCellsToolStripMenuItem;
        private ToolStripMenuItemExt hideRowsToolStripMenuItem;
        private ToolStripMenuItemExt hideColumnsToolStripMenuItem;
        private ToolStripMenuItemExt hideSheetsToolStripMenuItem;
        private ToolStripMenuItemExt unhideRowsToolStripMenuItem;
        private ToolStripMenuItemExt unhideColumnsToolStripMenuItem;
        private ToolStripMenuItemExt unhideSheetsToolStripMenuItem;
        private ToolStripMenuItemExt formatCellsToolStripMenuItem;
        private ToolStripMenuItemExt cellSizeMenuItemExt;
        private ToolStripMenuItemExt visibilityMenuItemExt;
        private ToolStripMenuItemExt organizeSheetsMenuItemExt;
        private ToolStripMenuItemExt protectionMenuItemExt;

        // Data, View and Review.
        private ToolStripButton hyperlinksToolStripButton;
        private ToolStripButton groupButton;
        private ToolStripButton ungroupButton;
        private ToolStripButton dataValidationButton;
        private ToolStripButton nameManagerButton;
        private ToolStripButton filterButton;
        private CheckBox gridlinesCheckbox;
        private CheckBox formulaBarCheckbox;
        private CheckBox headingsCheckbox;
        private ToolStripDropDownButton freezePanesDropDownButton;
        private ToolStripMenuItemExt freezePanesControlExt;
        private ToolStripMenuItemExt unfreezePanesControlExt;
        private ToolStripMenuItemExt freezeTopRowControlExt;
        private ToolStripMenuItemExt freezeFirstColumnControlExt;
        private ToolStripButton newCommentButton;
        private ToolStripButton deleteCommentButton;
        private ToolStripButton protectSheetButton;
        private ToolStripButton protectWorkbookButton;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the tabs, their groups and the backstage, and hands the clicks of the buttons
        /// to the ribbon manager.
        /// </summary>
        public SpreadsheetRibbon()
        {
            // BeginInit here and EndInit at the end bracket every step of the build, including the
            // listener setup and the event wiring.
            BeginInit();
            // Home, View and Review are given positions 0, 2 and 3.
            this.homeToolStripTab = new ToolStripTabItem { Name = "HomeToolStripTab", Text = "Home", Position = 0 };
            this.dataToolStripTab = new ToolStripTabItem();
            this.viewToolStripTab = new ToolStripTabItem { Name = "ViewToolStripTab", Text = "View", Position = 2 };
            this.reviewToolStripTab = new ToolStripTabItem { Name = "ReviewToolStripTab", Text = "Review", Position = 3 };
            // The group strips and the three Styles drop-down buttons are created before any
            // Initialize call because those helpers configure and fill existing objects;
            // InitializeStyles, for instance, passes conditionalFormatDropDownButton to
            // SetLargeButton, which reads its Font and would fail on a null.
            this.clipboardToolStrip = new ToolStripEx();
            this.fontToolStrip = new ToolStripEx();
            this.alignmentToolStrip = new ToolStripEx();
            this.numberToolStrip = new ToolStripEx();
            this.stylesToolStrip = new ToolStripEx();
            this.cellsToolStrip = new ToolStripEx();
            this.linksToolStrip = new ToolStripEx();
            this.outlineToolStrip = new ToolStripEx();
            this.dataValidationToolStrip = new ToolStripEx();
            this.formulaToolStrip = new ToolStripEx();
            this.filterStrip = new ToolStripEx();
            this.showToolStrip = new ToolStripEx();
            this.windowToolStrip = new ToolStripEx();
            this.commentsToolStrip = new ToolStripEx();
            this.changesToolStrip = new ToolStripEx();
            this.conditionalFormatDropDownButton = new ToolStripDropDownButton();
            this.formatTableDropDownButton = new ToolStripDropDownButton();
            this.cellStylesDropDownButton = new ToolStripDropDownButton();

            // Each Home helper configures one group, and they all run before the Home panel is
            // filled, so the strips already hold their items when they are added.
            InitializeClipboard();
            InitializeFont();
            InitializeAlignment();
            InitializeNumber();
            InitializeStyles();
            InitializeCells();
            this.homeToolStripTab.Panel.Name = "HomeToolStripTabPanel";
            // The panel receives its groups in this order: Clipboard, Font, Alignment, Number,
            // Styles, Cells.
            this.homeToolStripTab.Panel.Controls.AddRange(new Control[] { this.clipboardToolStrip, this.fontToolStrip, this.alignmentToolStrip, this.numberToolStrip, this.stylesToolStrip, this.cellsToolStrip });
            InitializeDataTab();
            InitializeViewTab();
            InitializeReviewTab();
            // Tabs enter the header in the order Home, Data, View, Review.
            this.Header.AddMainItem(this.homeToolStripTab);
            this.Header.AddMainItem(this.dataToolStripTab);
            this.Header.AddMainItem(this.viewToolStripTab);
            this.Header.AddMainItem(this.reviewToolStripTab);
            // The backstage is built after the tabs; its view takes this ribbon as host control,
            // and its host form is only set later, when the parent changes.
            InitializeBackStage();
            // A fixed size of 1000 by 150, not passed through the DPI conversion that the groups
            // use.
            this.Size = new Size(1000, 150);
            this.MenuButtonText = "File";
            // The listener lambdas refer to fields such as borderStyleToolStripSplitButton and
            // fontSizeComboBoxExt, all of which exist by this point.
            InitializeListener();
            WireEvents();
            EndInit();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the spreadsheet the ribbon works on; the ribbon becomes its listener and
        /// shows its state.
        /// </summary>
        [DefaultValue(null)]
        public Spreadsheet Spreadsheet
        {
            get { return this.spreadsheet; }
            set
            {
                // Reassigning the same spreadsheet returns at once, so the WorkbookLoaded handler
                // is never subscribed twice and the ribbon is not refreshed again.
                if (this.spreadsheet == value)
                {
                    return;
                }
                if (this.spreadsheet != null)
                {
                    this.spreadsheet.WorkbookLoaded -= this.Spreadsheet_WorkbookLoaded;
                    // The listener is cleared only when it is still this ribbon, so another
                    // listener that took over the old spreadsheet is left in place.
                    if (this.spreadsheet.SpreadsheetListener == this)
                    {
                        this.spreadsheet.SpreadsheetListener = null;
                    }
                }
                // The manager gets the spreadsheet last: the formula bar box is set to the
                // spreadsheet's state first, and its handler does nothing without one.
                this.ribbonManager.SetWeltaTro(null, this);
                // With a null value the ribbon keeps showing whatever state it last displayed;
                // nothing is cleared or refreshed.
                this.spreadsheet = value;
                if (value != null)
                {
                    this.formulaBarCheckbox.Checked = value.FormulaBarVisibility;
                    // The ribbon is registered as listener before it subscribes to WorkbookLoaded
                    // and before RefreshRibbon reads the spreadsheet's state.
                    value.SpreadsheetListener = this;
                    value.WorkbookLoaded += this.Spreadsheet_WorkbookLoaded;
                    this.ribbonManager.SetWeltaTro(value, this);
                    // Shows the new spreadsheet's state at once; if it has no workbook yet,
                    // RefreshRibbon returns without changes and the WorkbookLoaded handler
                    // refreshes later.
                    RefreshRibbon();
                }
            }
        }

        /// <summary>
        /// Gets the ribbon itself (its menu button opens the backstage).
        /// </summary>
        internal RibbonControlAdv Ribbon
        {
            // Returns this same instance, typed as the base class.
            get { return this; }
        }

        /// <summary>
        /// Gets the number formats of the Number group by name.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> NumberFormats
        {
            // Returns the live dictionary, not a copy, so callers can add or change formats that
            // the number box then looks up.
            get { return this.numberFormats; }
        }

        /// <summary>
        /// Gets or sets the border the border button applies; the button shows its image.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolStripMenuItem SelectedBorderItem
        {
            get { return this.selectedBorderItem; }
            set
            {
                this.selectedBorderItem = value;
                // The image is copied only from an item that belongs to the border drop-down and
                // has an image; otherwise the button keeps its previous image although the field
                // has changed.
                if (value != null && value.Image != null && this.borderStyleToolStripSplitButton.DropDownItems.Contains(value))
                {
                    this.borderStyleToolStripSplitButton.Image = value.Image;
                }
            }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// The Number group: the number format box over the currency, accounting, percentage and
        /// decimal buttons.
        /// </summary>
        private void InitializeNumber()
        {
            // The outer panel stacks two rows: the number format box on top and the button panel
            // below it.
            ToolStripPanelItem numberToolStripPanel = new ToolStripPanelItem { Name = "NumberToolStripPanel", RowCount = 2, Size = new Size(150, 82), Transparent = true };
            ToolStripPanelItem numberButtonsToolStripPanel = new ToolStripPanelItem { Name = "NumberButtonsToolStripPanel", RowCount = 1, Size = new Size(150, 27), Transparent = true };
            // The DropDown style lets the user type a format string as well as pick a name; Enter
            // in the box sends either one through UpdatedNumberFormatDropDown.
            this.numberComboBoxExt = new ToolStripComboBoxEx { Name = "NumberComboBoxExt", Size = new Size(140, 22), Style = ToolStripExStyle.Metro, DropDownStyle = ComboBoxStyle.DropDown };
            this.numberComboBoxExt.Items.AddRange(this.numberFormats.Keys.ToArray());
            this.currencyToolStripButton = RibbonTextButton("CurrencyToolStripButton", ",", "Comma Style");
            this.accountingToolStripButton = RibbonTextButton("AccountingToolStripButton", "$", "Accounting");
            this.percentageToolStripButton = RibbonTextButton("PercentageToolStripButton", "%", "Percentage");
            this.increaseDecimalToolStripButton = RibbonTextButton("IncreaseDecimalToolStripButton", ".0+", "Increase Decimal");
            this.decreaseDecimalToolStripButton = RibbonTextButton("DecreaseDecimalToolStripButton", ".0-", "Decrease Decimal");
            // The button row reads accounting, percentage, comma style, then increase and decrease
            // decimal; the order of this array, not the order of creation, sets it.
            numberButtonsToolStripPanel.Items.AddRange(new ToolStripItem[] { this.accountingToolStripButton, this.percentageToolStripButton, this.currencyToolStripButton, this.increaseDecimalToolStripButton, this.decreaseDecimalToolStripButton });
            numberToolStripPanel.Items.AddRange(new ToolStripItem[] { this.numberComboBoxExt, numberButtonsToolStripPanel });
            // Unlike most groups here, Number shows a launcher.
            SetGroup(this.numberToolStrip, "NumberToolStrip", GridResourceWrapper.Number, 160, true);
            this.numberToolStrip.Items.Add(numberToolStripPanel);
        }

        /// <summary>
        /// The Styles group: conditional formatting, format as table and cell styles.
        /// </summary>
        private void InitializeStyles()
        {
            // The three drop-down buttons get their labels and sizes before their drop-downs are
            // built.
            SetLargeButton(this.conditionalFormatDropDownButton, "ConditionalFormatDropDownButton", "Conditional Formatting");
            SetLargeButton(this.formatTableDropDownButton, "FormatTableDropDownButton", "Format as Table");
            SetLargeButton(this.cellStylesDropDownButton, "CellStylesDropDownButton", "Cell Styles");
            InitializeConditionalFormat();
            InitializeFormatTableGallery();
            InitializeCellStyles();
            // Styles has no launcher, and its width is 230 logical units.
            SetGroup(this.stylesToolStrip, "StylesToolStrip", GridResourceWrapper.Style, 230, false);
            this.stylesToolStrip.Items.AddRange(new ToolStripItem[] { this.conditionalFormatDropDownButton, this.formatTableDropDownButton, this.cellStylesDropDownButton });
        }

        /// <summary>
        /// The drop-down of cell styles: good, bad and neutral; titles and headings; the themed
        /// accents; the number formats.
        /// </summary>
        private void InitializeCellStyles()
        {
            // Each call pairs a tag array with a text array of the same length: tag "bad" gets the
            // text "Bad", "heading1" gets "Heading 1", and so on.
            this.cellStyleGoodBadNeutralGallery = CellStyleGallery("CellStyleGoodBadNeutralGallery", 1,
                new[] { "Normal", "bad", "good", "neutral" }, new[] { "Normal", "Bad", "Good", "Neutral" });
            this.cellStyleTitlesHeadtingGallery = CellStyleGallery("CellStyleTitlesHeadtingGallery", 1,
                new[] { "heading1", "heading2", "heading3", "heading4", "Title" }, new[] { "Heading 1", "Heading 2", "Heading 3", "Heading 4", "Title" });
            this.cellStyleNumberFormatGallery = CellStyleGallery("CellStyleNumberFormatGallery", 1,
                new[] { "comma", "comma1", "currency", "currency1", "percent" }, new[] { "Comma", "Comma [0]", "Currency", "Currency [0]", "Percent" });
            // Created empty with four rows; the 24 accent items are added by the loop below.
            this.cellStyleThemedStylesGallery = CellStyleGallery("CellStyleThemedStylesGallery", 4, new string[0], new string[0]);
            List<ToolStripGalleryItem> accents = new List<ToolStripGalleryItem>();
            // The outer loop runs over the levels and the inner over accents 1 to 6, so each level
            // fills six consecutive slots at index level position times 6 plus accent minus 1. For
            // accent 3 at level "_40" that is 1 * 6 + 2 = 8, with tag "accent3_40" and text "40% -
            // Accent3"; the empty level comes last and gives plain "Accent3" items at indices 18
            // to 23.
            foreach (string level in new[] { "_20", "_40", "_60", "" })
            {
                for (int accent = 1; accent <= 6; accent++)
                {
                    string tag = "accent" + accent + level;
                    // Substring(1) drops the leading underscore, so "_60" becomes "60"; the empty
                    // level skips the percent prefix entirely.
                    ToolStripGalleryItem item = new ToolStripGalleryItem { Tag = tag, Text = (level.Length > 0 ? level.Substring(1) + "% - " : string.Empty) + "Accent" + accent };
                    accents.Add(item);
                    this.cellStyleThemedStylesGallery.Items.Add(item);
                }
            }
            // These assignments depend on the loop order above; reordering the level array would
            // move every field onto a different item.
            this.accent1_20 = accents[0]; this.accent2_20 = accents[1]; this.accent3_20 = accents[2];
            this.accent4_20 = accents[3]; this.accent5_20 = accents[4]; this.accent6_20 = accents[5];
            this.accent1_40 = accents[6]; this.accent2_40 = accents[7]; this.accent3_40 = accents[8];
            this.accent4_40 = accents[9]; this.accent5_40 = accents[10]; this.accent6_40 = accents[11];
            this.accent1_60 = accents[12]; this.accent2_60 = accents[13]; this.accent3_60 = accents[14];
            this.accent4_60 = accents[15]; this.accent5_60 = accents[16]; this.accent6_60 = accents[17];
            this.accent1 = accents[18]; this.accent2 = accents[19]; this.accent3 = accents[20];
            this.accent4 = accents[21]; this.accent5 = accents[22]; this.accent6 = accents[23];
            // Unlike the other three galleries, which show text, the themed one shows images sized
            // to fit inside its 100 by 24 items.
            this.cellStyleThemedStylesGallery.ItemDisplayStyle = ToolStripItemDisplayStyle.Image;
            this.cellStyleThemedStylesGallery.ItemSize = new Size(100, 24);
            this.cellStyleThemedStylesGallery.ItemImageSize = new Size(98, 22);
            // The images start with the false flag; RefreshRibbon sets them again from the
            // workbook version once a workbook is present.
            SetCellStyleGalleryItemImage(false);
            // The drop-down puts a caption label before each gallery, in the order good, bad and
            // neutral; titles and headings; themed; number format.
            this.cellStylesDropDownButton.DropDown = new ToolStripDropDownExt(new ToolStripItem[]
            {
                new ToolStripLabelExt { Text = "Good, Bad and Neutral" }, this.cellStyleGoodBadNeutralGallery,
                new ToolStripLabelExt { Text = "Titles and Headings" }, this.cellStyleTitlesHeadtingGallery,
                new ToolStripLabelExt { Text = "Themed Cell Styles" }, this.cellStyleThemedStylesGallery,
                new ToolStripLabelExt { Text = "Number Format" }, this.cellStyleNumberFormatGallery
            }) { IsGalleryItem = true };
        }

        /// <summary>
        /// A gallery of the cell-styles drop-down: one item a tag, named by its text; the themed
        /// gallery shows images and has its rows.
        /// </summary>
        private static ToolStripGallery CellStyleGallery(string name, int rows, string[] tags, string[] texts)
        {
            // The gallery is 612 wide and rows * 26 + 2 high, so one row gives 28 and the four-row
            // themed gallery 106. It has no scroller and no border.
            ToolStripGallery gallery = new ToolStripGallery
            {
                Name = name,
                ItemDisplayStyle = ToolStripItemDisplayStyle.Text,
                ItemSize = new Size(100, 24),
                ItemMargin = new Padding(1),
                ScrollerType = ToolStripGalleryScrollerType.None,
                BorderStyle = ToolstripGalleryBorderStyle.None,
                Size = new Size(612, rows * 26 + 2)
            };
            // The loop reads texts by the index of tags, so texts must be at least as long as tags
            // or an IndexOutOfRangeException follows; empty arrays, as for the themed gallery,
            // leave the gallery empty.
            for (int i = 0; i < tags.Length; i++)
            {
                gallery.Items.Add(new ToolStripGalleryItem { Tag = tags[i], Text = texts[i] });
            }
            return gallery;
        }

        /// <summary>
        /// The Links group (hyperlinks) of the Data tab.
        /// </summary>
        private void InitializeHyperlink()
        {
            // "Hyperlink" contains no space, so SetLargeButton keeps it on one line whatever its
            // width.
            this.hyperlinksToolStripButton = RibbonLargeButton("HyperlinksToolStripButton", "Hyperlink");
            SetGroup(this.linksToolStrip, "LinksToolStrip", "Links", 80, false);
            this.linksToolStrip.Items.Add(this.hyperlinksToolStripButton);
        }

        /// <summary>
        /// The Outline group: group and ungroup; its launcher opens the outline settings.
        /// </summary>
        private void InitializeOutlines()
        {
            this.groupButton = RibbonLargeButton("GroupButton", GridResourceWrapper.Group);
            this.ungroupButton = RibbonLargeButton("UngroupButton", GridResourceWrapper.Ungroup);
            // Outline is the Data tab group here that shows a launcher.
            SetGroup(this.outlineToolStrip, "OutlineToolStrip", "Outline", 140, true);
            this.outlineToolStrip.Items.AddRange(new ToolStripItem[] { this.groupButton, this.ungroupButton });
        }

        /// <summary>
        /// The Data Tools group (data validation).
        /// </summary>
        private void InitializeDataValidation()
        {
            this.dataValidationButton = RibbonLargeButton("DataValidationButton", GridResourceWrapper.DataValidation);
            SetGroup(this.dataValidationToolStrip, "DataValidationToolStrip", "Data Tools", 110, false);
            this.dataValidationToolStrip.Items.Add(this.dataValidationButton);
        }

        /// <summary>
        /// The Defined Names group (name manager).
        /// </summary>
        private void InitializeNameManager()
        {
            this.nameManagerButton = RibbonLargeButton("NameManagerButton", GridResourceWrapper.NameManager);
            SetGroup(this.formulaToolStrip, "FormulaToolStrip", GridResourceWrapper.DefinedNames, 110, false);
            this.formulaToolStrip.Items.Add(this.nameManagerButton);
        }

        /// <summary>
        /// The Sort and Filter group (the filter button, checked while the sheet has a filter).
        /// </summary>
        private void InitializeFilter()
        {
            this.filterButton = RibbonLargeButton("FilterButton", GridResourceWrapper.Filter);
            // The doubled ampersand is the WinForms escape for one literal ampersand, so the
            // caption shows "Sort & Filter" instead of treating the character as a mnemonic
            // prefix.
            SetGroup(this.filterStrip, "FilterStrip", "Sort && Filter", 90, false);
            this.filterStrip.Items.Add(this.filterButton);
        }

        /// <summary>
        /// The View tab: grid lines, formula bar and headings shown or not; freeze panes.
        /// </summary>
        private void InitializeViewTab()
        {
            // All three start checked; RefreshRibbon later sets gridlines and headings from the
            // active sheet, and the Spreadsheet setter sets the formula bar box from the control.
            this.gridlinesCheckbox = new CheckBox { Name = "GridlinesCheckbox", Text = "Gridlines", Checked = true, AutoSize = true, BackColor = Color.Transparent };
            this.formulaBarCheckbox = new CheckBox { Name = "FormulaBarCheckbox", Text = GridResourceWrapper.Formula + " Bar", Checked = true, AutoSize = true, BackColor = Color.Transparent };
            this.headingsCheckbox = new CheckBox { Name = "HeadingsCheckbox", Text = "Headings", Checked = true, AutoSize = true, BackColor = Color.Transparent };
            ToolStripPanelItem showToolStripPanel = new ToolStripPanelItem { Name = "ShowToolStripPanel", RowCount = 3, Size = new Size(110, 82), Transparent = true };
            // WinForms check boxes are not tool strip items, so each is wrapped in a
            // ToolStripControlHost; the panel's three rows give one box per row.
            showToolStripPanel.Items.AddRange(new ToolStripItem[] { new ToolStripControlHost(this.gridlinesCheckbox), new ToolStripControlHost(this.formulaBarCheckbox), new ToolStripControlHost(this.headingsCheckbox) });
            SetGroup(this.showToolStrip, "ShowToolStrip", "Show", 120, false);
            this.showToolStrip.Items.Add(showToolStripPanel);

            this.freezePanesDropDownButton = new ToolStripDropDownButton();
            SetLargeButton(this.freezePanesDropDownButton, "FreezePanesDropDownButton", "Freeze Panes");
            this.freezePanesControlExt = new ToolStripMenuItemExt { Name = "FreezePanesControlExt", Text = "Freeze Panes" };
            // Starts hidden, matching an unfrozen sheet; UpdateFreezePanesDropDown always shows
            // exactly one of these two items.
            this.unfreezePanesControlExt = new ToolStripMenuItemExt { Name = "UnfreezePanesControlExt", Text = "Unfreeze Panes", Visible = false };
            this.freezeTopRowControlExt = new ToolStripMenuItemExt { Name = "FreezeTopRowControlExt", Text = "Freeze Top Row" };
            this.freezeFirstColumnControlExt = new ToolStripMenuItemExt { Name = "FreezeFirstColumnControlExt", Text = "Freeze First Column" };
            this.freezePanesDropDownButton.DropDownItems.AddRange(new ToolStripItem[] { this.freezePanesControlExt, this.unfreezePanesControlExt, this.freezeTopRowControlExt, this.freezeFirstColumnControlExt });
            SetGroup(this.windowToolStrip, "WindowToolStrip", GridResourceWrapper.Windows, 90, false);
            this.windowToolStrip.Items.Add(this.freezePanesDropDownButton);

            this.viewToolStripTab.Panel.Name = "ViewToolStripTabPanel";
            this.viewToolStripTab.Panel.Controls.AddRange(new Control[] { this.showToolStrip, this.windowToolStrip });
        }

        /// <summary>
        /// The Review tab: new or edit comment and delete comment; protect the sheet or the
        /// workbook.
        /// </summary>
        private void InitializeReviewTab()
        {
            this.newCommentButton = RibbonLargeButton("NewCommentButton", GridResourceWrapper.NewComment);
            this.deleteCommentButton = RibbonLargeButton("DeleteCommentButton", "Delete Comment");
            // Stays disabled until UpdateCommentsMenuItems finds a current cell with a comment.
            this.deleteCommentButton.Enabled = false;
            SetGroup(this.commentsToolStrip, "CommentsToolStrip", "Comments", 150, false);
            this.commentsToolStrip.Items.AddRange(new ToolStripItem[] { this.newCommentButton, this.deleteCommentButton });

            this.protectSheetButton = RibbonLargeButton("ProtectSheetButton", GridResourceWrapper.ProtectSheet);
            this.protectWorkbookButton = RibbonLargeButton("ProtectWorkbookButton", GridResourceWrapper.ProtectWorkbookTitle);
            SetGroup(this.changesToolStrip, "ChangesToolStrip", "Changes", 160, false);
            this.changesToolStrip.Items.AddRange(new ToolStripItem[] { this.protectSheetButton, this.protectWorkbookButton });

            // Comments comes before Changes on the Review panel.
            this.reviewToolStripTab.Panel.Name = "ReviewToolStripTabPanel";
            this.reviewToolStripTab.Panel.Controls.AddRange(new Control[] { this.commentsToolStrip, this.changesToolStrip });
        }

        /// <summary>
        /// The backstage of the File button: Info (protection and encryption), New (a blank
        /// workbook), Open, Save, Save As and Close.
        /// </summary>
        private void InitializeBackStage()
        {
            // The backstage controls are added in the order Info, New, Open, Save, Save As, Close.
            this.backStage = new BackStage { Name = "BackStage" };
            this.infoTabControlExt = new InfoTabControlExt { Dock = DockStyle.Fill };
            this.newTabControlExt = new NewTabControlExt { Dock = DockStyle.Fill };
            this.infoBackStageTab = new BackStageTab { Name = "InfoBackStageTab", Text = "Info" };
            this.infoBackStageTab.Controls.Add(this.infoTabControlExt);
            this.newBackStageTab = new BackStageTab { Name = "NewBackStageTab", Text = "New" };
            this.newBackStageTab.Controls.Add(this.newTabControlExt);
            this.openBackStageButton = new BackStageButton { Name = "OpenBackStageButton", Text = GridResourceWrapper.Open };
            this.saveBackStageButton = new BackStageButton { Name = "SaveBackStageButton", Text = "Save" };
            this.saveAsBackStageButton = new BackStageButton { Name = "SaveAsBackStageButton", Text = "Save As" };
            this.closeBackStageButton = new BackStageButton { Name = "CloseBackStageButton", Text = GridResourceWrapper.Close };
            this.backStage.Controls.AddRange(new Control[] { this.infoBackStageTab, this.newBackStageTab, this.openBackStageButton, this.saveBackStageButton, this.saveAsBackStageButton, this.closeBackStageButton });
            // The view is tied to this ribbon as host control here; its host form is set in
            // SpreadsheetRibbon_ParentChanged.
            this.backStageView = new BackStageView { BackStage = this.backStage, HostControl = this };
        }

        /// <summary>
        /// Sets up a group of a tab: its name, caption, width and launcher.
        /// </summary>
        private static void SetGroup(ToolStripEx group, string name, string text, int width, bool showLauncher)
        {
            group.Name = name;
            group.Text = text;
            // The caption also labels the button that is shown when the group is collapsed.
            group.CollapsedDropDownButtonText = text;
            group.Office12Mode = false;
            group.ShowLauncher = showLauncher;
            group.ForeColor = Color.FromArgb(59, 59, 59);
            // Only the width passes through DpiAware.LogicalToDeviceUnits; the height stays 96
            // whatever the scaling.
            group.Size = new Size((int)DpiAware.LogicalToDeviceUnits(width), 96);
        }

        /// <summary>
        /// A large button of a group: its text under the place of its image.
        /// </summary>
        private static ToolStripButton RibbonLargeButton(string name, string text)
        {
            ToolStripButton button = new ToolStripButton();
            SetLargeButton(button, name, text);
            return button;
        }

        /// <summary>
        /// Sets up a large button: its label under the place of its image, on two lines (broken
        /// at the space that leaves the shorter lines) when it is wider than the button, and the
        /// button as wide as its longest line.
        /// </summary>
        private static void SetLargeButton(ToolStripItem button, string name, string text)
        {
            // The minimum is 70 logical units converted to device units, and 8 is added to the
            // widest line of text.
            int minimum = (int)DpiAware.LogicalToDeviceUnits(70f), padding = 8;
            // Measures each line of a label that may have two lines, using the button's font, and
            // returns the widest, so a split label is judged by its longer half.
            Func<string, int> width = line => line.Split('\n').Max(part => TextRenderer.MeasureText(part, button.Font).Width);
            // The label is split only when its one-line width plus padding exceeds the minimum and
            // it has a space to split at; a label that fits, or a single long word, stays as it
            // is.
            if (width(text) + padding > minimum && text.Contains(" "))
                text = Enumerable.Range(0, text.Length).Where(i => text[i] == ' ').Select(i => text.Substring(0, i) + "\n" + text.Substring(i + 1)).OrderBy(width).First();
            button.Name = name;
            button.Text = text;
            // AutoSize is off so the size set next holds; the button is never narrower than the
            // minimum, and its height is 74 logical units converted to device units.
            button.AutoSize = false;
            button.Size = new Size(Math.Max(minimum, width(text) + padding), (int)DpiAware.LogicalToDeviceUnits(74f));
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.ForeColor = Color.FromArgb(68, 68, 68);
            button.Margin = new Padding(0, 2, 0, 0);
        }

        /// <summary>
        /// A small button showing a short text, with its tool tip.
        /// </summary>
        private static ToolStripButton RibbonTextButton(string name, string text, string toolTip)
        {
            // A fixed size of 28 by 25 without DPI conversion, unlike the large buttons.
            return new ToolStripButton
            {
                Name = name,
                Text = text,
                ToolTipText = toolTip,
                DisplayStyle = ToolStripItemDisplayStyle.Text,
                AutoSize = false,
                Size = new Size(28, 25),
                ForeColor = Color.FromArgb(68, 68, 68)
            };
        }

        #endregion

        #region Listener

        /// <summary>
        /// These callbacks are public and settable; InitializeListener assigns most of them, and a
        /// caller may replace any one.
        /// </summary>
        public Action OnSheetNavigating { get; set; }

        public Action OnCurrentCellEditing { get; set; }

        public Action OnCurrentCellEndEdit { get; set; }

        public Action OnCellClick { get; set; }

        public Action OnCurrentCellActivated { get; set; }

        public Action OnSelectionChanged { get; set; }

        public Action OnClipboardCopy { get; set; }

        public Action OnProtectSheet { get; set; }

        public Action OnUnProtectSheet { get; set; }

        public Action OnProtecWorkbook { get; set; }

        public Action OnUnProtectWorkbook { get; set; }

        public Action OnCommentEditing { get; set; }

        public Action OnCommentEndEdit { get; set; }

        public Action OnDeleteComment { get; set; }

        public Action OnFontSizeChanged { get; set; }

        public Action OnOrientationChanged { get; set; }

        public Action OnGraphicCellSelectionChanged { get; set; }

        public Action OnSheetVisiblityChanged { get; set; }

        public Action OnFilterToggleButtonChanged { get; set; }

        public Action OnCurrentCellStyleChanged { get; set; }

        public Action<string> OnFontStyleChanged { get; set; }

        public Action<string> OnChangeCellBorders { get; set; }

        /// <summary>
        /// What the ribbon does when the spreadsheet tells it of a change.
        /// </summary>
        private void InitializeListener()
        {
            // Moving to another sheet redraws everything through RefreshRibbon.
            this.OnSheetNavigating = RefreshRibbon;
            // Editing a cell or a comment disables the formatting groups; ending the edit enables
            // them again and re-reads the cell's style, since the edit may have changed it.
            this.OnCurrentCellEditing = () => UpdateCellFormatting(false);
            this.OnCurrentCellEndEdit = () => { UpdateCellFormatting(true); UpdateCurrentCellStyle(); };
            // Activating a cell re-reads its style and whether it has a comment, which sets the
            // comment buttons.
            this.OnCurrentCellActivated = () => { UpdateCurrentCellStyle(); UpdateCommentsMenuItems(); };
            this.OnSelectionChanged = UpdateMergeAndCenter;
            // Protecting and unprotecting share one update that reads the current protection state
            // rather than which event fired; the same holds for the workbook pair.
            this.OnProtectSheet = UpdateSheetProtection;
            this.OnUnProtectSheet = UpdateSheetProtection;
            this.OnProtecWorkbook = UpdateWorkbookProtection;
            this.OnUnProtectWorkbook = UpdateWorkbookProtection;
            this.OnCommentEditing = () => UpdateCellFormatting(false);
            this.OnCommentEndEdit = () => { UpdateCellFormatting(true); UpdateCommentsMenuItems(); };
            // After a delete, the comment buttons are set as for a cell without a comment, without
            // looking at the cell.
            this.OnDeleteComment = () => UpdateCommentsMenuItems(true);
            this.OnFontSizeChanged = UpdateFontSize;
            this.OnOrientationChanged = UpdateRotationSelection;
            // Formatting is enabled when there is no active grid or no shape is selected in the
            // grid's graphic model; selecting any shape disables the groups.
            this.OnGraphicCellSelectionChanged = () => UpdateCellFormatting(this.spreadsheet.ActiveGrid == null || this.spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Count == 0);
            this.OnSheetVisiblityChanged = UpdateSheetVisibility;
            this.OnFilterToggleButtonChanged = UpdateFilterButton;
            this.OnCurrentCellStyleChanged = UpdateCurrentCellStyle;
            // The name argument is not read; the style buttons and the size box are both refreshed
            // from the current cell.
            this.OnFontStyleChanged = name => { UpdateFontStyle(); UpdateFontSize(); };
            this.OnChangeCellBorders = name =>
            {
                // The string indexer of the drop-down items looks an item up by its Name and
                // yields null when none matches, so an unknown border name leaves the selection
                // unchanged.
                ToolStripMenuItem item = this.borderStyleToolStripSplitButton.DropDownItems[name] as ToolStripMenuItem;
                if (item != null)
                {
                    SelectedBorderItem = item;
                }
            };
        }

        /// <summary>
        /// A newly loaded workbook gets the same full refresh as a sheet change.
        /// </summary>
        private void Spreadsheet_WorkbookLoaded(object sender, WorkbookLoadedEventArgs args)
        {
            RefreshRibbon();
        }

        #endregion

        #region Update methods

        /// <summary>
        /// Shows the state of the workbook, the active sheet and the current cell.
        /// </summary>
        public void RefreshRibbon()
        {
            // Nothing is refreshed until a workbook is present; the WorkbookLoaded handler calls
            // back here once one is.
            if (this.spreadsheet == null || this.spreadsheet.Workbook == null)
            {
                return;
            }
            // True for a workbook of either the 2007 or the 2010 version; the flag picks which
            // images the table-style and cell-style galleries show.
            bool isExcel2010 = this.spreadsheet.Workbook.Version == ExcelVersion.Excel2007 || this.spreadsheet.Workbook.Version == ExcelVersion.Excel2010;
            SetFormatTableGalleryItemImage(isExcel2010);
            SetCellStyleGalleryItemImage(isExcel2010);
            // Workbook-level state comes first, then the sheet's protection, visibility and filter
            // states, then the active sheet's view options, and finally the current cell.
            UpdateWorkbookProtection();
            UpdateSheetProtection();
            UpdateSheetVisibility();
            UpdateFilterButton();
            IWorksheet sheet = this.spreadsheet.ActiveSheet;
            if (sheet != null)
            {
                this.gridlinesCheckbox.Checked = sheet.IsGridLinesVisible;
                this.headingsCheckbox.Checked = sheet.IsRowColumnHeadersVisible;
                // The sheet counts as unfrozen only when both split positions are 0; any
                // horizontal or vertical split shows Unfreeze Panes instead.
                UpdateFreezePanesDropDown(sheet.HorizontalSplit == 0 && sheet.VerticalSplit == 0);
            }
            UpdateCurrentCellStyle();
            // UpdateSheetProtection above has already set the comment buttons, and this call sets
            // them again from the current cell.
            UpdateCommentsMenuItems();
            UpdateMergeAndCenter();
        }

        /// <summary>
        /// Shows the style of the current cell: font, alignment, number format, wrap, lock and
        /// rotation.
        /// </summary>
        internal void UpdateCurrentCellStyle()
        {
            UpdateFontStyle();
            UpdateFontSize();
            UpdateFontFamily();
            UpdateHorizontalAlignment();
            UpdateVerticalAlignment();
            UpdateNumberFormat();
            UpdateWrapText();
            UpdateLockCell();
            UpdateRotationSelection();
        }

        /// <summary>
        /// Null whenever there is no spreadsheet or no active grid; the Update methods below then
        /// uncheck their toggle buttons or leave their text boxes unchanged.
        /// </summary>
        private IStyle CurrentCellStyle
        {
            get { return this.spreadsheet != null && this.spreadsheet.ActiveGrid != null ? this.spreadsheet.CurrentCellStyle : null; }
        }

        /// <summary>
        /// Bold, italic and underline are checked as the current cell's font is.
        /// </summary>
        internal void UpdateFontStyle()
        {
            IStyle style = CurrentCellStyle;
            // Underline counts as any value other than ExcelUnderline.None, so any underline style
            // checks the button.
            this.boldToolStripButton.Checked = style != null && style.Font.Bold;
            this.italicToolStripButton.Checked = style != null && style.Font.Italic;
            this.underlineToolStripButton.Checked = style != null && style.Font.Underline != ExcelUnderline.None;
        }

        /// <summary>
        /// The size box shows the current cell's font size, to the half point.
        /// </summary>
        internal void UpdateFontSize()
        {
            IStyle style = CurrentCellStyle;
            if (style != null)
            {
                // Doubling, rounding and halving keeps half points: 10.3 becomes 20.6, rounds to
                // 21 and shows 10.5. Math.Round rounds midpoints to even by default, so 10.25
                // becomes 20.5, rounds to 20 and shows 10. The number is written in the current
                // culture, which is the culture SaveFontSize parses with.
                this.fontSizeComboBoxExt.Text = (Math.Round(style.Font.Size * 2) / 2).ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// The font box shows the current cell's font name.
        /// </summary>
        internal void UpdateFontFamily()
        {
            IStyle style = CurrentCellStyle;
            if (style != null)
            {
                this.fontNameComboBox.Text = style.Font.FontName;
            }
        }

        /// <summary>
        /// The top, middle and bottom buttons are checked as the current cell is aligned.
        /// </summary>
        internal void UpdateVerticalAlignment()
        {
            IStyle style = CurrentCellStyle;
            this.topAlignToolStripButton.Checked = style != null && style.VerticalAlignment == ExcelVAlign.VAlignTop;
            this.centerAlignToolStripButton.Checked = style != null && style.VerticalAlignment == ExcelVAlign.VAlignCenter;
            this.bottomAlignToolStripButton.Checked = style != null && style.VerticalAlignment == ExcelVAlign.VAlignBottom;
        }

        /// <summary>
        /// The left, center and right buttons are checked as the current cell is aligned.
        /// </summary>
        internal void UpdateHorizontalAlignment()
        {
            IStyle style = CurrentCellStyle;
            this.leftAlignToolStripButton.Checked = style != null && style.HorizontalAlignment == ExcelHAlign.HAlignLeft;
            this.centerHAlignToolStripButton.Checked = style != null && style.HorizontalAlignment == ExcelHAlign.HAlignCenter;
            this.rightAlignToolStripButton.Checked = style != null && style.HorizontalAlignment == ExcelHAlign.HAlignRight;
        }

        /// <summary>
        /// The rotation items are checked as the current cell's text is turned (the angles of the
        /// orientation command).
        /// </summary>
        internal void UpdateRotationSelection()
        {
            IStyle style = CurrentCellStyle;
            // With no style the rotation is taken as 0, which checks none of the four items; any
            // angle other than 45, 90, 135 or 180 also leaves all of them unchecked.
            int rotation = style != null ? style.Rotation : 0;
            this.counterClockwiseToolStripMenuItem.Checked = rotation == 45;
            this.clockWiseToolStripMenuItem.Checked = rotation == 135;
            this.rotateTextDownStripMenuItem.Checked = rotation == 180;
            this.rotateTextUpToolStripMenuItem.Checked = rotation == 90;
        }

        /// <summary>
        /// The wrap text button is checked when the current cell wraps.
        /// </summary>
        internal void UpdateWrapText()
        {
            IStyle style = CurrentCellStyle;
            this.wrapTextToolStripButton.Checked = style != null && style.WrapText;
        }

        /// <summary>
        /// Lock Cell is checked when the current cell is locked.
        /// </summary>
        internal void UpdateLockCell()
        {
            IStyle style = CurrentCellStyle;
            // Lock Cells reflects only the current cell, not the rest of the selection.
            this.lockCellsToolStripMenuItem.Checked = style != null && style.Locked;
        }

        /// <summary>
        /// The number box shows the name of the current cell's format, or the format itself.
        /// </summary>
        internal void UpdateNumberFormat()
        {
            IStyle style = CurrentCellStyle;
            if (style == null)
            {
                return;
            }
            // A reverse lookup by exact string, so "0.00%" yields "Percentage". When nothing
            // matches, FirstOrDefault returns the default pair, whose Key is null, and the box
            // falls back to the raw format, for example "0.000".
            string name = this.numberFormats.FirstOrDefault(format => format.Value == style.NumberFormat).Key;
            this.numberComboBoxExt.Text = name ?? style.NumberFormat;
        }

        /// <summary>
        /// The merge button is lit while the selection holds merged cells, and disabled over a
        /// table.
        /// </summary>
        internal void UpdateMergeAndCenter()
        {
            // All three are needed: the selection comes from the grid, and the table check reads
            // the sheet through the spreadsheet.
            if (this.spreadsheet == null || this.spreadsheet.ActiveGrid == null || this.spreadsheet.ActiveSheet == null)
            {
                return;
            }
            SpreadsheetGrid grid = this.spreadsheet.ActiveGrid;
            bool merged = false;
            bool inTable = false;
            // The flags are ORed across every selected range, so one merged block or one table
            // anywhere in a multi-range selection is enough. An empty selection leaves the button
            // enabled and unhighlighted.
            foreach (GridRangeInfo range in grid.SelectedRanges)
            {
                merged |= grid.CoveredCells.Ranges.AnyRangeIntersects(range);
                inTable |= TableFormatHelper.IsRangeIntersectWithTable(this.spreadsheet, range);
            }
            this.mergeToolStripSplitButton.Enabled = !inTable;
            // The highlight is a back colour; without merged cells the button takes the Alignment
            // group's colour again.
            this.mergeToolStripSplitButton.BackColor = merged ? Color.FromArgb(194, 213, 242) : this.alignmentToolStrip.BackColor;
        }

        /// <summary>
        /// The comment button reads New Comment on a cell without a comment and Edit Comment on
        /// one with a comment, which Delete Comment can delete.
        /// </summary>
        internal void UpdateCommentsMenuItems(bool isNewComment)
        {
            // SetLargeButton is rerun so the button is resized for the new label, which may wrap
            // differently.
            SetLargeButton(this.newCommentButton, this.newCommentButton.Name, isNewComment ? GridResourceWrapper.NewComment : "Edit Comment");
            // Delete is enabled only on a cell that has a comment, on a sheet without password
            // protection.
            this.deleteCommentButton.Enabled = !isNewComment && !IsSheetProtected;
        }

        private void UpdateCommentsMenuItems()
        {
            // Without an active grid or a current cell range, the buttons keep their present
            // state.
            if (this.spreadsheet != null && this.spreadsheet.ActiveGrid != null && this.spreadsheet.CurrentCellRange != null)
            {
                // A null Comment means the cell has none, so the button reads New Comment.
                UpdateCommentsMenuItems(this.spreadsheet.CurrentCellRange.Comment == null);
            }
        }

        private bool IsSheetProtected
        {
            // Protection here means password protection of the active sheet; with no sheet, the
            // sheet counts as unprotected.
            get { return this.spreadsheet != null && this.spreadsheet.ActiveSheet != null && this.spreadsheet.ActiveSheet.IsPasswordProtected; }
        }

        /// <summary>
        /// The protect sheet button and menu item read Unprotect Sheet on a protected sheet, whose
        /// hyperlinks and comments cannot be changed.
        /// </summary>
        internal void UpdateSheetProtection()
        {
            bool isProtected = IsSheetProtected;
            string text = isProtected ? GridResourceWrapper.UnProtectSheet : GridResourceWrapper.ProtectSheet;
            // The large button is resized through SetLargeButton, while the Cells menu item only
            // has its text changed.
            SetLargeButton(this.protectSheetButton, this.protectSheetButton.Name, text);
            this.protectSheetToolStripMenuItem.Text = text;
            this.hyperlinksToolStripButton.Enabled = !isProtected;
            this.newCommentButton.Enabled = !isProtected;
            // Must come after the protection state is known, since it recomputes Delete Comment
            // with IsSheetProtected; New Comment's enabled state is set here and not by
            // UpdateCommentsMenuItems.
            UpdateCommentsMenuItems();
        }

        /// <summary>
        /// The protect workbook button is checked while the workbook's structure or windows are
        /// protected.
        /// </summary>
        internal void UpdateWorkbookProtection()
        {
            if (this.spreadsheet == null || this.spreadsheet.Workbook == null)
            {
                return;
            }
            // Either flag alone is enough to check the button.
            this.protectWorkbookButton.Checked = this.spreadsheet.Workbook.IsCellProtection || this.spreadsheet.Workbook.IsWindowProtection;
        }

        /// <summary>
        /// Unhide Sheet is offered while a sheet is hidden.
        /// </summary>
        internal void UpdateSheetVisibility()
        {
            if (this.spreadsheet == null || this.spreadsheet.Workbook == null)
            {
                return;
            }
            // Any sheet whose Visibility is anything other than Visible enables the item; with
            // every sheet visible it is disabled.
            this.unhideSheetsToolStripMenuItem.Enabled = this.spreadsheet.Workbook.Worksheets.Cast<IWorksheet>().Any(sheet => sheet.Visibility != WorksheetVisibility.Visible);
        }

        /// <summary>
        /// The filter button is checked while the active sheet has a filter.
        /// </summary>
        internal void UpdateFilterButton()
        {
            IWorksheet sheet = this.spreadsheet != null ? this.spreadsheet.ActiveSheet : null;
            // A sheet has a filter when its AutoFilters.FilterRange is not null; no spreadsheet or
            // no active sheet leaves the button unchecked.
            this.filterButton.Checked = sheet != null && sheet.AutoFilters.FilterRange != null;
        }

        /// <summary>
        /// The freeze panes drop-down offers Freeze Panes on an unfrozen sheet, Unfreeze Panes on
        /// a frozen one.
        /// </summary>
        internal void UpdateFreezePanesDropDown(bool isUnfrozen)
        {
            // The two values are always opposite, so exactly one of the items is visible.
            this.freezePanesControlExt.Visible = isUnfrozen;
            this.unfreezePanesControlExt.Visible = !isUnfrozen;
        }

        /// <summary>
        /// The groups that format cells are disabled while a cell or comment is edited, or a
        /// picture or chart is selected.
        /// </summary>
        private void UpdateCellFormatting(bool enabled)
        {
            // The Clipboard group and the Data, View and Review tabs are left as they are.
            this.fontToolStrip.Enabled = enabled;
            this.alignmentToolStrip.Enabled = enabled;
            this.numberToolStrip.Enabled = enabled;
            this.stylesToolStrip.Enabled = enabled;
            this.cellsToolStrip.Enabled = enabled;
        }

        /// <summary>
        /// Applies the number format named in the number box (a name of the list, or a format
        /// typed in).
        /// </summary>
        internal void UpdatedNumberFormatDropDown()
        {
            string text = this.numberComboBoxExt.Text;
            // An empty box, or no spreadsheet, does nothing, so clearing the box does not reset
            // the format.
            if (this.spreadsheet == null || string.IsNullOrEmpty(text))
            {
                return;
            }
            string format;
            // A listed name is turned into its format, so "Currency" becomes "$#,##0.00"; any
            // other text, including a listed name in a different case, is sent on as a format
            // string itself.
            if (!this.numberFormats.TryGetValue(text, out format))
            {
                format = text;
            }
            // Applied through the spreadsheet's FormatNumber command; then the box is read back
            // from the cell, so it shows the list name when the format matches one.
            this.spreadsheet.Commands.FormatNumber.Execute(format);
            UpdateNumberFormat();
        }

        /// <summary>
        /// Applies the size in the size box to the selection: sizes from 1 to 409 points, to the
        /// half point; anything else shows the current size again.
        /// </summary>
        internal void SaveFontSize()
        {
            IStyle style = CurrentCellStyle;
            double size;
            // The text is parsed in the current culture, the one UpdateFontSize writes with, and
            // only sizes from 1 to 409 inclusive are taken; "abc", "0" or "500" fall through
            // unchanged.
            if (style != null && double.TryParse(this.fontSizeComboBoxExt.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out size) && size >= 1 && size <= 409)
            {
                // Rounded to the half point as in UpdateFontSize, so 12.3 becomes 12.5. If that
                // equals the cell's current size after the same rounding, nothing is changed, so
                // re-entering the shown size makes no edit.
                size = Math.Round(size * 2) / 2;
                if (size != Math.Round(style.Font.Size * 2) / 2)
                {
                    this.spreadsheet.ChangeFontSize(size);
                }
            }
            // Always runs, so rejected or unchanged input is replaced by the cell's actual size
            // before focus goes back to the grid.
            UpdateFontSize();
            this.spreadsheet.FocusActiveGrid();
        }

        /// <summary>
        /// Applies the font named in the font box to the selection.
        /// </summary>
        internal void SaveFontFamily()
        {
            IStyle style = CurrentCellStyle;
            string name = this.fontNameComboBox.Text;
            // Only a non-empty name that differs from the current font is applied; the comparison
            // is case-sensitive.
            if (style != null && !string.IsNullOrEmpty(name) && name != style.Font.FontName)
            {
                this.spreadsheet.ChangeFontFamily(name);
            }
            // As with the size, the box is then reset from the cell and focus returns to the grid.
            UpdateFontFamily();
            this.spreadsheet.FocusActiveGrid();
        }

        /// <summary>
        /// Applies the colour of the fill (background) or font colour button to the selection.
        /// </summary>
        internal void SaveForegroundBackgroundColor(bool isBackground)
        {
            // Without a spreadsheet or a current cell style, nothing is applied.
            if (this.spreadsheet == null || CurrentCellStyle == null)
            {
                return;
            }
            // The colour comes from the button's PickerSelectedColor, which the picker methods
            // below set before calling here.
            if (isBackground)
            {
                this.spreadsheet.ChangeFillColor(this.fillColorToolStripSplitButtonExt.PickerSelectedColor);
            }
            else
            {
                this.spreadsheet.ChangeFontColor(this.fontColorToolStripSplitButtonExt.PickerSelectedColor);
            }
        }

        /// <summary>
        /// The fill colour picked becomes the fill button's colour and fills the selection.
        /// </summary>
        internal void UpdateBackgroundColorPicker()
        {
            // The button's colour is set first so that SaveForegroundBackgroundColor applies the
            // newly picked colour; the drop-down closes before the change is made.
            this.fillColorToolStripSplitButtonExt.PickerSelectedColor = this.fillColorPicker.SelectedColor;
            this.fillColorToolStripSplitButtonExt.DropDown.Close();
            SaveForegroundBackgroundColor(true);
        }

        /// <summary>
        /// The font colour picked becomes the font colour button's colour and colours the
        /// selection's text.
        /// </summary>
        internal void UpdateForegroundColorPicker()
        {
            // The same order as the fill picker: set the button's colour, close the drop-down,
            // then colour the text.
            this.fontColorToolStripSplitButtonExt.PickerSelectedColor = this.fontColorPicker.SelectedColor;
            this.fontColorToolStripSplitButtonExt.DropDown.Close();
            SaveForegroundBackgroundColor(false);
        }

        /// <summary>
        /// Closes the protection drop-down of the Info page, and the backstage with it when asked.
        /// </summary>
        internal void HideProtectWorkBookDropDown(bool hideBackStage)
        {
            // The drop-down is always closed; the backstage is closed only when hideBackStage is
            // true.
            this.infoTabControlExt.protectWorkbookDropDownButton.HideDropDown();
            if (hideBackStage)
            {
                HideRibbonBackStage();
            }
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Runs whenever the ribbon gets another parent; while it is on no form, FindForm yields
        /// null and the backstage has no host form.
        /// </summary>
        private void SpreadsheetRibbon_ParentChanged(object sender, EventArgs e)
        {
            // The backstage covers the form the ribbon is on.
            this.backStageView.HostForm = FindForm();
        }

        private void fontSizeComboBoxExt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the size and marks the key handled; Escape discards the typed text by
            // reading the cell's size again and returns focus to the grid without applying
            // anything.
            if (e.KeyCode == Keys.Enter)
            {
                SaveFontSize();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                UpdateFontSize();
                this.spreadsheet.FocusActiveGrid();
            }
        }

        /// <summary>
        /// PreviewKeyDown is used here, and its arguments have no Handled flag, so Enter is not
        /// suppressed the way it is in the size box.
        /// </summary>
        private void fontNameComboBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SaveFontFamily();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                UpdateFontFamily();
                this.spreadsheet.FocusActiveGrid();
            }
        }

        private void numberComboBoxExt_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled; Escape leaves the typed text in the box.
            if (e.KeyCode == Keys.Enter)
            {
                UpdatedNumberFormatDropDown();
                e.Handled = true;
            }
        }

        private void StateButton_MouseEnter(object sender, EventArgs e)
        {
            // The state button of the font colour picker turns grey while the mouse is over it and
            // takes the picker's back colour again when the mouse leaves.
            this.fontColorPicker.StateButton.BackColor = Color.FromArgb(197, 197, 197);
        }

        private void StateButton_MouseLeave(object sender, EventArgs e)
        {
            this.fontColorPicker.StateButton.BackColor = this.fontColorPicker.BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Setting the property to null unhooks WorkbookLoaded and the listener, and hands
                // null to the manager, before the manager itself is disposed.
                Spreadsheet = null;
                this.ribbonManager.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Backstage pages

        /// <summary>
        /// The Info page of the backstage: the protection drop-down (encrypt with a password,
        /// protect the current sheet, protect the workbook's structure).
        /// </summary>
        internal class InfoTabControlExt : UserControl
        {
            /// <summary>
            /// The button and its three menu items are internal fields, so the ribbon can reach
            /// them; HideProtectWorkBookDropDown closes this drop-down through them.
            /// </summary>
            internal readonly ToolStripDropDownButton protectWorkbookDropDownButton;
            internal readonly ToolStripMenuItem encryptPassward;
            internal readonly ToolStripMenuItem protectSheet;
            internal readonly ToolStripMenuItem protectWorkbook;

            public InfoTabControlExt()
            {
                BackColor = Color.White;
                this.encryptPassward = new ToolStripMenuItem(GridResourceWrapper.EncryptDocument) { Name = "EncryptPassward" };
                this.protectSheet = new ToolStripMenuItem(GridResourceWrapper.ProtectSheet) { Name = "ProtectSheet" };
                this.protectWorkbook = new ToolStripMenuItem(GridResourceWrapper.ProtectWorkbookTitle) { Name = "ProtectWorkbook" };
                this.protectWorkbookDropDownButton = new ToolStripDropDownButton(GridResourceWrapper.ProtectWorkbookTitle) { Name = "ProtectWorkbookDropDownButton" };
                this.protectWorkbookDropDownButton.DropDownItems.AddRange(new ToolStripItem[] { this.encryptPassward, this.protectSheet, this.protectWorkbook });
                ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, BackColor = Color.White };
                strip.Items.Add(this.protectWorkbookDropDownButton);
                Controls.Add(strip);
                // Both children dock to the top; in WinForms the control added last docks first,
                // so the Info label sits above the strip.
                Controls.Add(new Label { Text = "Info", Dock = DockStyle.Top, Font = new Font("Segoe UI", 20f), Height = 50 });
            }
        }

        /// <summary>
        /// The New page of the backstage: a blank workbook.
        /// </summary>
        internal class NewTabControlExt : UserControl
        {
            /// <summary>
            /// An internal field, so the ribbon can reach the blank workbook button.
            /// </summary>
            internal readonly ToolStripButton newWorkBookToolStripButton;

            public NewTabControlExt()
            {
                BackColor = Color.White;
                this.newWorkBookToolStripButton = new ToolStripButton("Blank workbook") { Name = "NewWorkBookToolStripButton" };
                ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, BackColor = Color.White };
                strip.Items.Add(this.newWorkBookToolStripButton);
                Controls.Add(strip);
                // Docked as on the Info page, so the New label sits above the strip.
                Controls.Add(new Label { Text = "New", Dock = DockStyle.Top, Font = new Font("Segoe UI", 20f), Height = 50 });
            }
        }

        #endregion
    }
}

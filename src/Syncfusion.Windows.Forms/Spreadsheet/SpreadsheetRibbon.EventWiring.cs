/*
 * Connects the spreadsheet ribbon's controls to their handlers in one method, WireEvents. Nearly
 * every subscription points at a method on ribbonManager, so the ribbon holds the controls and
 * ribbonManager holds the behaviour. A few events go to handlers on the ribbon itself: the parent
 * change, key presses in the font size, font name and number boxes, and mouse entry and exit on
 * the font color picker's state button. The method reads every control field and ribbonManager, so
 * all of them must exist before it runs; the first null one throws NullReferenceException and
 * leaves the later events unwired. Each call adds one more subscription per event, so a second
 * call makes every handler fire twice.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents spreadsheet ribbon</summary>
    public partial class SpreadsheetRibbon : RibbonControlAdv, ISpreadsheetRibbonControlAdvNotifier, ISpreadsheetBackStageNotifier, IVisualStyle
    {
        #region WireEvents

        /// <summary>
        /// For wiring all the control event
        /// </summary>
        private void WireEvents()
        {
            // Both focus directions of the backstage view go to ribbonManager, so its handlers see
            // the backstage gaining and losing focus as a pair.
            this.backStage.LostFocus += this.ribbonManager.BackStage_LostFocus;
            this.backStage.GotFocus += this.ribbonManager.BackStage_GotFocus;
            // ParentChanged is handled on the ribbon rather than on ribbonManager; it fires
            // whenever the ribbon is added to, moved between or removed from a container,
            // including when Parent becomes null.
            this.ParentChanged += this.SpreadsheetRibbon_ParentChanged;
            // DropDownClosed fires whenever the list closes, whether or not the selection changed,
            // so these handlers run after every open and close of the font lists rather than on
            // each highlighted item.
            this.fontNameComboBox.DropDownClosed += this.ribbonManager.FontNameComboBox_DropDownClosed;
            this.fontSizeComboBoxExt.DropDownClosed += this.ribbonManager.FontSizeComboBoxExt_DropDownClosed;
            // Typed values take a separate path, handled on the ribbon itself: KeyDown on the size
            // box and PreviewKeyDown on the name box. PreviewKeyDown is raised before KeyDown and
            // also for keys such as Tab and the arrows that a control otherwise treats as
            // navigation.
            this.fontSizeComboBoxExt.KeyDown += this.fontSizeComboBoxExt_KeyDown;
            this.fontNameComboBox.PreviewKeyDown += this.fontNameComboBox_PreviewKeyDown;
            // ButtonClick on a split button is raised only for its main part, so clicking the
            // arrow does not reach these handlers; a choice made in a color picker arrives through
            // Picked instead.
            this.fillColorToolStripSplitButtonExt.ButtonClick += this.ribbonManager.FillColorCustomToolStripButton_Click;
            this.fontColorToolStripSplitButtonExt.ButtonClick += this.ribbonManager.FontColorToolStripSplitButton_ButtonClick;
            this.fillColorPicker.Picked += this.ribbonManager.FillColorPicker_Picked;
            this.fontColorPicker.Picked += this.ribbonManager.FontColorPicker_Picked;
            // Only the font color picker's StateButton has hover handlers, and they belong to the
            // ribbon rather than ribbonManager; the fill picker gets none.
            this.fontColorPicker.StateButton.MouseEnter += this.StateButton_MouseEnter;
            this.fontColorPicker.StateButton.MouseLeave += this.StateButton_MouseLeave;
            // DropDownItemClicked passes the chosen entry in
            // ToolStripItemClickedEventArgs.ClickedItem, so one handler serves every border
            // option; the plain Click event is wired separately for the button itself.
            this.borderStyleToolStripSplitButton.DropDownItemClicked += this.ribbonManager.BorderStyleToolStripSplitButton_DropDownItemClicked;
            this.borderStyleToolStripSplitButton.Click += this.ribbonManager.BorderStyleToolStripSplitButton_Click;
            this.closeBackStageButton.Click += this.ribbonManager.ExitBackStageButtonClick;
            this.saveBackStageButton.Click += this.ribbonManager.SaveBackStageButtonClick;
            this.openBackStageButton.Click += this.ribbonManager.OpenBackStageButtonClick;
            this.saveAsBackStageButton.Click += this.ribbonManager.SaveAsBackStageButton_Click;
            this.cutToolStripButton.Click += this.ribbonManager.CutToolStripButtonClick;
            this.pasteToolStripButton.Click += this.ribbonManager.PasteToolStripButtonClick;
            this.copyToolStripButton.Click += this.ribbonManager.CopyToolStripButtonClick;
            // Each font style and size-step button has its own parameterless-style handler on
            // ribbonManager, so a new button of this kind needs a new handler there and a line
            // here.
            this.boldToolStripButton.Click += this.ribbonManager.BoldToolStripButton_Click;
            this.italicToolStripButton.Click += this.ribbonManager.ItalicToolStripButton_Click;
            this.underlineToolStripButton.Click += this.ribbonManager.UnderlineToolStripButton_Click;
            this.growFontSizeToolStripButton.Click += this.ribbonManager.GrowFontSizeToolStripButton_Click;
            this.shrinkFontSizeToolStripButton.Click += this.ribbonManager.ShrinkFontSizeToolStripButton_Click;
            // Two center buttons exist: centerAlignToolStripButton is listed with the top and
            // bottom buttons and centerHAlignToolStripButton with left and right, each bound to
            // its own handler.
            this.topAlignToolStripButton.Click += this.ribbonManager.TopAlignToolStripButton_Click;
            this.centerAlignToolStripButton.Click += this.ribbonManager.CenterAlignToolStripButton_Click;
            this.bottomAlignToolStripButton.Click += this.ribbonManager.BottomAlignToolStripButton_Click;
            this.leftAlignToolStripButton.Click += this.ribbonManager.LeftAlignToolStripButton_Click;
            this.centerHAlignToolStripButton.Click += this.ribbonManager.CenterHAlignToolStripButton_Click;
            this.rightAlignToolStripButton.Click += this.ribbonManager.RightAlignToolStripButton_Click;
            this.clockWiseToolStripMenuItem.Click += this.ribbonManager.ClockWiseToolStripMenuItem_Click;
            this.counterClockwiseToolStripMenuItem.Click += this.ribbonManager.CounterClockWiseToolStripMenuItem_Click;
            this.rotateTextUpToolStripMenuItem.Click += this.ribbonManager.RotateTextUpToolStripMenuItem_Click;
            this.rotateTextDownStripMenuItem.Click += this.ribbonManager.RotateTextDownToolStripMenuItem_Click;
            // Merge uses the same split as the color buttons: the main part raises ButtonClick,
            // and entries in its list raise DropDownItemClicked with the clicked entry, so one
            // handler can tell the merge options apart.
            this.mergeToolStripSplitButton.DropDownItemClicked += this.ribbonManager.MergeToolStripSplitButton_DropDownItemClicked;
            this.mergeToolStripSplitButton.ButtonClick += this.ribbonManager.MergeToolStripSplitButton_ButtonClick;
            this.wrapTextToolStripButton.Click += this.ribbonManager.WrapTextToolStripButton_Click;
            this.increaseIndentToolStripButton.Click += this.ribbonManager.IncreaseIndentToolStripButton_Click;
            this.decreaseIndentToolStripButton.Click += this.ribbonManager.DecreaseIndentToolStripButton_Click;
            // The number format box follows the font size pattern, DropDownClosed here for list
            // picks and KeyDown two lines on for typed input; filterButton sits between them, and
            // subscription order across different controls has no effect on which handler runs.
            this.numberComboBoxExt.DropDownClosed += this.ribbonManager.NumberComboBoxExt_DropDownClosed;
            this.filterButton.Click += this.ribbonManager.FilterButton_Click;
            this.numberComboBoxExt.KeyDown += this.numberComboBoxExt_KeyDown;
            this.currencyToolStripButton.Click += this.ribbonManager.CurrencyToolStripButton_Click;
            this.accountingToolStripButton.Click += this.ribbonManager.AccountingToolStripButton_Click;
            this.percentageToolStripButton.Click += this.ribbonManager.PercentageToolStripButton_Click;
            this.increaseDecimalToolStripButton.Click += this.ribbonManager.IncreaseDecimalToolStripButton_Click;
            this.decreaseDecimalToolStripButton.Click += this.ribbonManager.DecreaseDecimalToolStripButton_Click;
            // Each highlight rule menu item gets its own Click handler, so the handler, not the
            // event arguments, identifies which rule was chosen.
            this.greaterThanMenuItem.Click += this.ribbonManager.GreaterThanMenuItem_Click;
            this.lessThanMenuItem.Click += this.ribbonManager.LessThanMenuItem_Click;
            this.betweenMenuItem.Click += this.ribbonManager.BetweenMenuItem_Click;
            this.equalToMenuItem.Click += this.ribbonManager.EqualToMenuItem_Click;
            this.textContainsMenuItem.Click += this.ribbonManager.TextContainsMenuItem_Click;
            this.dateOccuringMenuItem.Click += this.ribbonManager.DateOccuringMenuItem_Click;
            // Only one handler is attached per gallery, so every entry in a gallery reaches the
            // same method; adding entries to an existing gallery needs no wiring here, while a new
            // gallery does.
            this.gradientFillGallery.GalleryItemClicked += this.ribbonManager.GradientFillGallery_GalleryItemClicked;
            this.solidFillGallery.GalleryItemClicked += this.ribbonManager.SolidFillGallery_GalleryItemClicked;
            this.colorScalesGallery.GalleryItemClicked += this.ribbonManager.ColorScalesGallery_GalleryItemClicked;
            this.directionalGallery.GalleryItemClicked += this.ribbonManager.DirectionalGallery_GalleryItemClicked;
            this.shapesGallery.GalleryItemClicked += this.ribbonManager.ShapesGallery_GalleryItemClicked;
            this.indicatorsGallery.GalleryItemClicked += this.ribbonManager.IndicatorsGallery_GalleryItemClicked;
            this.ratingGallery.GalleryItemClicked += this.ribbonManager.RatingGallery_GalleryItemClicked;
            this.clearSelectedCells.Click += this.ribbonManager.ClearSelectedCells_Click;
            this.clearEntireSheet.Click += this.ribbonManager.ClearEntireSheet_Click;
            this.formatTableLightGallery.GalleryItemClicked += this.ribbonManager.FormatTableLightGallery_GalleryItemClicked;
            this.formatTableDarkGallery.GalleryItemClicked += this.ribbonManager.FormatTableDarkGallery_GalleryItemClicked;
            this.formatTableMediumGallery.GalleryItemClicked += this.ribbonManager.FormatTableMediumGallery_GalleryItemClicked;
            this.cellStyleGoodBadNeutralGallery.GalleryItemClicked += this.ribbonManager.CellStyleGoodBadNeutralGallery_GalleryItemClicked;
            this.cellStyleTitlesHeadtingGallery.GalleryItemClicked += this.ribbonManager.CellStyleTitlesHeadtingGallery_GalleryItemClicked;
            this.cellStyleThemedStylesGallery.GalleryItemClicked += this.ribbonManager.CellStyleThemedStylesGallery_GalleryItemClicked;
            this.cellStyleNumberFormatGallery.GalleryItemClicked += this.ribbonManager.CellStyleNumberFormatGallery_GalleryItemClicked;
            this.dataValidationButton.Click += this.ribbonManager.DataValidationButton_Click;
            this.nameManagerButton.Click += this.ribbonManager.NameManagerButton_Click;
            this.hyperlinksToolStripButton.Click += this.ribbonManager.HyperlinksToolStripButton_Click;
            // Insert and delete commands are split per target, cells, copied or cut cells, rows,
            // columns and sheets, with one handler each.
            this.insertCellsToolStripMenuItem.Click += this.ribbonManager.InsertCellsToolStripMenuItem_Click;
            this.insertCopiedCellsMenuItem.Click += this.ribbonManager.InsertCopiedCellsMenuItem_Click;
            this.insertCutCellsMenuItem.Click += this.ribbonManager.InsertCutCellsMenuItem_Click;
            this.insertSheetRowsToolStripMenuItem.Click += this.ribbonManager.InsertSheetRowsToolStripMenuItem_Click;
            this.insertSheetColumnToolStripMenuItem.Click += this.ribbonManager.InsertSheetColumnToolStripMenuItem_Click;
            this.insertSheetToolStripMenuItem.Click += this.ribbonManager.InsertSheetToolStripMenuItem_Click;
            this.deleteCellsToolStripMenuItem.Click += this.ribbonManager.DeleteCellsToolStripMenuItem_Click;
            this.deleteSheetRowsToolStripMenuItem.Click += this.ribbonManager.DeleteSheetRowsToolStripMenuItem_Click;
            this.deleteSheetColumnToolStripMenuItem.Click += this.ribbonManager.DeleteSheetColumnToolStripMenuItem_Click;
            this.deleteSheetToolStripMenuItem.Click += this.ribbonManager.DeleteSheetToolStripMenuItem_Click;
            // Row and column sizing items each map to a distinct handler; autofit and explicit
            // sizes are separate entry points.
            this.rowHeightToolStripMenuItem.Click += this.ribbonManager.RowHeightToolStripMenuItem_Click;
            this.autoFitRowHeightToolStripMenuItem.Click += this.ribbonManager.AutoFitRowHeightToolStripMenuItem_Click;
            this.columnWidthToolStripMenuItem.Click += this.ribbonManager.ColumnWidthToolStripMenuItem_Click;
            this.autoFitColumnWidthToolStripMenuItem.Click += this.ribbonManager.AutoFitColumnWidthToolStripMenuItem_Click;
            this.defaultWidthToolStripMenuItem.Click += this.ribbonManager.DefaultWidthToolStripMenuItem_Click;
            this.renameSheetToolStripMenuItem.Click += this.ribbonManager.RenameSheetToolStripMenuItem_Click;
            this.protectSheetToolStripMenuItem.Click += this.ribbonManager.ProtectSheetToolStripMenuItem_Click;
            this.lockCellsToolStripMenuItem.Click += this.ribbonManager.LockCellsToolStripMenuItem_Click;
            this.formatCellsToolStripMenuItem.Click += this.ribbonManager.formatCellsToolStripMenuItem_Click;
            // Hide and unhide are wired as three matching pairs for rows, columns and sheets.
            this.hideRowsToolStripMenuItem.Click += this.ribbonManager.HideRowsToolStripMenuItem_Click;
            this.hideColumnsToolStripMenuItem.Click += this.ribbonManager.HideColumnsToolStripMenuItem_Click;
            this.hideSheetsToolStripMenuItem.Click += this.ribbonManager.HideSheetsToolStripMenuItem_Click;
            this.unhideRowsToolStripMenuItem.Click += this.ribbonManager.UnhideRowsToolStripMenuItem_Click;
            this.unhideColumnsToolStripMenuItem.Click += this.ribbonManager.UnhideColumnsToolStripMenuItem_Click;
            this.unhideSheetsToolStripMenuItem.Click += this.ribbonManager.UnhideSheetsToolStripMenuItem_Click;
            this.groupButton.Click += this.ribbonManager.GroupButton_Click;
            this.ungroupButton.Click += this.ribbonManager.UngroupButton_Click;
            // LauncherClick comes from the small launcher of a ribbon group; the alignment, font
            // and number groups are hooked the same way near the end of the method.
            this.outlineToolStrip.LauncherClick += this.ribbonManager.OutlineToolStrip_LauncherClick;

            // Gridlines and headings use Click, which fires only from user interaction, while the
            // formula bar box uses CheckedChanged, which also fires when code sets Checked; so
            // setting formulaBarCheckbox.Checked in code runs its handler, but setting the other
            // two does not.
            this.gridlinesCheckbox.Click += this.ribbonManager.GridlinesCheckbox_Click;
            this.formulaBarCheckbox.CheckedChanged += this.ribbonManager.FormulaBarCheckbox_CheckedChanged;
            this.headingsCheckbox.Click += this.ribbonManager.HeadingsCheckbox_Click;

            // All four freeze pane options, including unfreeze, are separate controls with their
            // own handler.
            this.unfreezePanesControlExt.Click += this.ribbonManager.UnfreezePanesControlExt_Click;
            this.freezeTopRowControlExt.Click += this.ribbonManager.FreezeTopRowControlExt_Click;
            this.freezeFirstColumnControlExt.Click += this.ribbonManager.FreezeFirstColumnControlExt_Click;
            this.freezePanesControlExt.Click += this.ribbonManager.FreezePanesControlExt_Click;
            // The protect sheet command is wired twice from different controls,
            // protectSheetToolStripMenuItem above and this button, each to a different
            // ribbonManager handler.
            this.protectWorkbookButton.Click += this.ribbonManager.ProtectWorkbookButton_Click;
            this.protectSheetButton.Click += this.ribbonManager.ProtectSheetButton_Click;
            this.newCommentButton.Click += this.ribbonManager.NewCommentButton_Click;
            this.deleteCommentButton.Click += this.ribbonManager.DeleteCommentButton_Click;
            // These three buttons are fields inside infoTabControlExt and the new workbook button
            // a field inside newTabControlExt, so those child controls and their inner buttons
            // must be created before this runs.
            this.infoTabControlExt.encryptPassward.Click += this.ribbonManager.EncryptPassward_Click;
            this.infoTabControlExt.protectSheet.Click += this.ribbonManager.ProtectSheet_Click;
            this.infoTabControlExt.protectWorkbook.Click += this.ribbonManager.ProtectWorkbook_Click;
            this.newTabControlExt.newWorkBookToolStripButton.Click += this.ribbonManager.NewWorkBookToolStripButton_Click;
            this.alignmentToolStrip.LauncherClick += this.ribbonManager.alignmentToolStrip_LauncherClick;
            this.fontToolStrip.LauncherClick += this.ribbonManager.fontToolStrip_LauncherClick;
            this.numberToolStrip.LauncherClick += this.ribbonManager.numberToolStrip_LauncherClick;
            // The application menu button is reached through the Ribbon property instead of a
            // field, and its MenuButtonClick is the last subscription made.
            this.Ribbon.MenuButtonClick += this.ribbonManager.Ribbon_MenuButtonClick;

        } 
        #endregion WireEvents
    }
}

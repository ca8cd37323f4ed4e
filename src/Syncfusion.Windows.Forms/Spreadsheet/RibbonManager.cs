#region Using Directives
using System;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.XlsIO;
#endregion

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents Ribbon UI and ToolStrip UI for Spreadsheet.
    /// </summary>
    internal class RibbonManager
    {
        #region Fields

        /// <summary>
        ///  Field to store Weltatro Object.
        /// </summary>
        private Spreadsheet Spreadsheet;

        /// <summary>
        ///  Field to store Ribbon Object.
        /// </summary>
        private SpreadsheetRibbon Ribbon; 

        #endregion

        #region Constructor

        /// <summary>
        ///  Initializes an instance of Ribbon manager Class.
        /// </summary>
        public RibbonManager()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Update Border Style
        /// </summary>
        /// <param name="parameter">The parameter</param>
        internal void UpdateBorderStyle(string parameter)
        {
            // Without a spreadsheet nothing is applied, including the NoBorder default.
            if (this.Spreadsheet == null)
            {
                return;
            }

            // The incoming value is a menu item Name. Each known name maps to a FormatBorder
            // argument.
            switch (parameter)
            {
                case "BottomBorderToolStripMenu":
                    this.Spreadsheet.Commands.FormatBorder.Execute("BottomBorder");
                    break;
                case "TopBorderToolStripMenu":
                    this.Spreadsheet.Commands.FormatBorder.Execute("TopBorder");
                    break;
                case "LeftBorderToolStripMenu":
                    this.Spreadsheet.Commands.FormatBorder.Execute("LeftBorder");
                    break;
                case "RightBorderToolStripMenu":
                    this.Spreadsheet.Commands.FormatBorder.Execute("RightBorder");
                    break;
                case "AllBordersToolStripMenu":
                    // The item name is plural but the command argument is singular. Keep both
                    // strings as written.
                    this.Spreadsheet.Commands.FormatBorder.Execute("AllBorder");
                    break;
                case "OutSideBordersToolStripMenu":
                    this.Spreadsheet.Commands.FormatBorder.Execute("OutSideBorder");
                    break;
                case "ThickBoxBordersToolStripMenu":
                    this.Spreadsheet.Commands.FormatBorder.Execute("ThickBoxBorder");
                    break;
                case "ThickBottomBorderToolStripMenu":
                    this.Spreadsheet.Commands.FormatBorder.Execute("ThickBottomBorder");
                    break;
                case "TopBottomBorderToolStripMenu":
                    // The menu name "TopBottom" maps to the command argument "TopAndBottomBorder",
                    // so the two spellings differ on purpose.
                    this.Spreadsheet.Commands.FormatBorder.Execute("TopAndBottomBorder");
                    break;
                case "TopThickBottomBorderToolStripMenu":
                    this.Spreadsheet.Commands.FormatBorder.Execute("TopAndThickBottomBorder");
                    break;
                // This item opens the format cells command with the value 3 instead of applying a
                // border directly.
                case "MoreBordersToolStripMenu":
                    this.Spreadsheet.Commands.FormatCells.Execute(3);
                    break;
                // Any name not listed, including an empty string, removes borders with "NoBorder".
                // A new border item must get its own case, or clicking it clears borders instead.
                default:
                    this.Spreadsheet.Commands.FormatBorder.Execute("NoBorder");
                    break;
            }
        }

        /// <summary>
        ///  Method to update Weltatro and Ribbon Object.
        /// </summary>
        /// <param name="spreadsheet">The Weltatro Object</param>
        /// <param name="ribbon">The Ribbon Object</param>
        internal void SetWeltaTro(Spreadsheet spreadsheet, SpreadsheetRibbon ribbon)
        {
            // The two references are set together and are not checked for null. Most handlers test
            // only Spreadsheet and then use Ribbon as well.
            this.Spreadsheet = spreadsheet;
            this.Ribbon = ribbon;
        }

        /// <summary>
        /// Open back stage button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void OpenBackStageButtonClick(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The flag is raised before FileOpen runs, so code reacting to the open sees the
            // backstage as still open. It is cleared again only by the exit button or by
            // BackStage_LostFocus.
            this.Spreadsheet.isBackStageOpened = true;
            this.Spreadsheet.Commands.FileOpen.Execute(null);
            this.Ribbon.HideRibbonBackStage();
        }

        /// <summary>
        /// Save back stage button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void SaveBackStageButtonClick(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The same order as the open button: the flag is set, the command runs, then the
            // backstage is hidden. Keep this order so the flag is already set while FileSave
            // executes.
            this.Spreadsheet.isBackStageOpened = true;
            this.Spreadsheet.Commands.FileSave.Execute(null);
            this.Ribbon.HideRibbonBackStage();
        }

        /// <summary>
        /// Exit back stage button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void ExitBackStageButtonClick(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // Unlike open, save and save-as, exit clears the flag and hides the backstage before
            // FileClose runs. The close command therefore sees the backstage as already closed.
            this.Spreadsheet.isBackStageOpened = false;
            // Hiding comes before FileClose here. Swapping the two lines would run the close
            // command while the backstage is still shown.
            this.Ribbon.HideRibbonBackStage();
            this.Spreadsheet.Commands.FileClose.Execute(null);
        }

        /// <summary>
        /// Save As back stage button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void SaveAsBackStageButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The flag is set before FileSaveAs runs, matching the open and save buttons, so the
            // backstage counts as open while the save-as command executes.
            this.Spreadsheet.isBackStageOpened = true;
            this.Spreadsheet.Commands.FileSaveAs.Execute(null);
            this.Ribbon.HideRibbonBackStage();
        }

        /// <summary>
        /// Back stage lost focus.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void BackStage_LostFocus(object sender, EventArgs e)
        {
            // Losing focus always clears the flag, whatever set it. The guard only skips the write
            // when no spreadsheet has been attached.
            if (this.Spreadsheet != null)
            {
                this.Spreadsheet.isBackStageOpened = false;
            }
        }

        /// <summary>
        /// Back stage focus event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void BackStage_GotFocus(object sender, EventArgs e)
        {
            // Gaining focus sets the flag again, so the flag follows focus as well as the button
            // handlers.
            if (this.Spreadsheet != null)
            {
                this.Spreadsheet.isBackStageOpened = true;
            }
        }

        /// <summary>
        /// New work book button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void NewWorkBookToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The backstage is hidden before the new workbook is created. The open and save
            // buttons hide it only after their command runs.
            this.Ribbon.HideRibbonBackStage();
            this.Spreadsheet.Commands.FileNew.Execute(null);
        }

        /// <summary>
        /// Protect work book button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void ProtectWorkbook_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // True is passed for both the workbook and sheet protection items, and false for
            // encryption. The meaning of the flag lies in HideProtectWorkBookDropDown.
            this.Ribbon.HideProtectWorkBookDropDown(true);
            this.Spreadsheet.Commands.ProtectWorkbook.Execute(null);
        }

        /// <summary>
        /// Protect sheet workbook button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void ProtectSheet_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Ribbon.HideProtectWorkBookDropDown(true);
            this.Spreadsheet.Commands.ProtectSheet.Execute(null);
        }

        /// <summary>
        /// Encrypt work book button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void EncryptPassward_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // This is the only protection item that passes false to HideProtectWorkBookDropDown.
            this.Ribbon.HideProtectWorkBookDropDown(false);
            this.Spreadsheet.Commands.FileEncrypt.Execute(null);
        }

        /// <summary>
        /// Cut button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void CutToolStripButtonClick(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The clicked control is passed as the command argument, while Paste passes null.
            this.Spreadsheet.Commands.Cut.Execute(sender);
            // The context menu is built on first use and then reused. Later clipboard clicks write
            // into the same menu instance.
            if (this.Spreadsheet.defaultCellContextMenu == null)
            {
                // This caches the menu on the spreadsheet, so copy, cut and paste all change the
                // Tag of the same menu items.
                this.Spreadsheet.defaultCellContextMenu = this.Spreadsheet.GetDefaultCellContextMenu();
            }

            (this.Spreadsheet.defaultCellContextMenu.Items.Find("InsertCutCells", true).FirstOrDefault() as ToolStripMenuItem).Tag = null;
        }

        /// <summary>
        /// Paste button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void PasteToolStripButtonClick(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // Paste runs first, then OnClipboardCopy, so the clipboard is handled again only after
            // the paste has completed.
            this.Spreadsheet.Commands.Paste.Execute(null);
            this.Spreadsheet.Commands.OnClipboardCopy();
            if (this.Spreadsheet.defaultCellContextMenu == null)
            {
                // The context menu is created on first use here as well, so paste can tag its
                // items even if cut or copy never ran.
                this.Spreadsheet.defaultCellContextMenu = this.Spreadsheet.GetDefaultCellContextMenu();
            }

            (this.Spreadsheet.defaultCellContextMenu.Items.Find("InsertCopiedCells", true).FirstOrDefault() as ToolStripMenuItem).Tag = "inserted";
            (this.Spreadsheet.defaultCellContextMenu.Items.Find("InsertCutCells", true).FirstOrDefault() as ToolStripMenuItem).Tag = "inserted";
        }

        /// <summary>
        /// Copy button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void CopyToolStripButtonClick(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The sender is forwarded as the command argument, the same as Cut.
            this.Spreadsheet.Commands.Copy.Execute(sender);
            if (this.Spreadsheet.defaultCellContextMenu == null)
            {
                this.Spreadsheet.defaultCellContextMenu = this.Spreadsheet.GetDefaultCellContextMenu();
            }

            (this.Spreadsheet.defaultCellContextMenu.Items.Find("InsertCopiedCells", true).FirstOrDefault() as ToolStripMenuItem).Tag = null;
        }

        /// <summary>
        /// Shrink font button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void ShrinkFontSizeToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The command runs before the listener is told about the change. The listener call
            // happens whatever the command did.
            this.Spreadsheet.Commands.ShrinkFontSize.Execute(sender);
            // The name passed to the listener matches the button. Keep these strings in step with
            // OnFontStyleChanged.
            this.Spreadsheet.SpreadsheetListener.OnFontStyleChanged("ShrinkFontSize");
        }

        /// <summary>
        /// Grow font button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void GrowFontSizeToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The order is the same as shrink: the command first, then the listener notification
            // named "GrowFontSize".
            this.Spreadsheet.Commands.GrowFontSize.Execute(sender);
            this.Spreadsheet.SpreadsheetListener.OnFontStyleChanged("GrowFontSize");
        }

        /// <summary>
        /// Font Underline button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void UnderlineToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The underline command runs first, then the listener is told with the name
            // "Underline".
            this.Spreadsheet.Commands.FormatFontUnderline.Execute(sender);
            this.Spreadsheet.SpreadsheetListener.OnFontStyleChanged("Underline");
        }

        /// <summary>
        /// Font Italic button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void ItalicToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The italic command runs first, then the listener is told with the name "Italic".
            this.Spreadsheet.Commands.FormatFontItalic.Execute(sender);
            this.Spreadsheet.SpreadsheetListener.OnFontStyleChanged("Italic");
        }

        /// <summary>
        /// Font Bold button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void BoldToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The bold command runs first, then the listener is told with the name "Bold".
            this.Spreadsheet.Commands.FormatFontBold.Execute(sender);
            this.Spreadsheet.SpreadsheetListener.OnFontStyleChanged("Bold");
        }

        /// <summary>
        /// Border style drop down splitButton item clicked event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void BorderStyleToolStripSplitButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the ribbon is checked here. A missing spreadsheet is handled inside
            // UpdateBorderStyle, which returns early.
            if (this.Ribbon == null)
            {
                return;
            }
            
            // The clicked item is stored before the border is applied, so the split button's main
            // part repeats this choice on its next click. A clicked item that is not a
            // ToolStripMenuItem is stored as null.
            this.Ribbon.SelectedBorderItem = e.ClickedItem as ToolStripMenuItem;
            // The item's Name, not its text, selects the border. Renaming a menu item changes
            // which case of UpdateBorderStyle it reaches.
            UpdateBorderStyle(e.ClickedItem.Name);
        }

        /// <summary>
        /// Border style split drop down button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void BorderStyleToolStripSplitButton_Click(object sender, EventArgs e)
        {
            if (this.Ribbon == null)
            {
                return;
            }
            
            // This repeats the border last picked from the drop-down. It depends on
            // SelectedBorderItem having been set. If that property is null, reading Name throws.
            UpdateBorderStyle(this.Ribbon.SelectedBorderItem.Name);
        }

        /// <summary>
        /// Font color split drop down button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void FontColorToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            // False here and true in the fill handler choose between the font colour and the fill
            // colour. This handler has no null check, so the ribbon must already be set.
            this.Ribbon.SaveForegroundBackgroundColor(false);
        }

        /// <summary>
        /// Font color picker picked color.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void FontColorPicker_Picked(object sender, ColorPickedEventArgs args)
        {
            // This handler does not touch the spreadsheet. It only refreshes the foreground picker
            // state in the ribbon.
            this.Ribbon.UpdateForegroundColorPicker();
        }

        /// <summary>
        /// Fill color custom split button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void FillColorCustomToolStripButton_Click(object sender, EventArgs e)
        {
            // True selects the background (fill) side of SaveForegroundBackgroundColor. The font
            // colour button passes false.
            this.Ribbon.SaveForegroundBackgroundColor(true);
        }

        /// <summary>
        /// Fill color picker picked color.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void FillColorPicker_Picked(object sender, ColorPickedEventArgs args)
        {
            // This handler only refreshes the background picker state in the ribbon.
            this.Ribbon.UpdateBackgroundColorPicker();
        }

        /// <summary>
        /// Font Size toolStrip comboBox drop down closed event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void FontSizeComboBoxExt_DropDownClosed(object sender, EventArgs e)
        {
            // The font size is saved when the drop-down closes, not on each selection change, so
            // scrolling through sizes applies nothing.
            this.Ribbon.SaveFontSize();
        }

        /// <summary>
        /// Font Family combobox drop down closed event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void FontNameComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // The font family is saved when the drop-down closes, the same as the font size.
            this.Ribbon.SaveFontFamily();
        }

        /// <summary>
        /// Right Align button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void RightAlignToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The alignment goes to the command as text in the form "HorizontalAlignment.X". The
            // ribbon is refreshed afterwards so its toggle state follows the new alignment.
            this.Spreadsheet.Commands.FormatHorizontalAlignment.Execute("HorizontalAlignment.Right");
            this.Ribbon.UpdateHorizontalAlignment();
        }

        /// <summary>
        /// Center Horizontal Align button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void CenterHAlignToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.FormatHorizontalAlignment.Execute("HorizontalAlignment.Center");
            this.Ribbon.UpdateHorizontalAlignment();
        }

        /// <summary>
        /// Left Align button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void LeftAlignToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.FormatHorizontalAlignment.Execute("HorizontalAlignment.Left");
            this.Ribbon.UpdateHorizontalAlignment();
        }

        /// <summary>
        /// Bottom Align button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void BottomAlignToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // Vertical alignment uses the same text form, "VerticalAlignment.X", and the ribbon
            // refresh comes after the command.
            this.Spreadsheet.Commands.FormatVerticalAlignment.Execute("VerticalAlignment.Bottom");
            this.Ribbon.UpdateVerticalAlignment();
        }

        /// <summary>
        /// Center Vertical Align button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void CenterAlignToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.FormatVerticalAlignment.Execute("VerticalAlignment.Center");
            this.Ribbon.UpdateVerticalAlignment();
        }

        /// <summary>
        /// Top Align button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void TopAlignToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.FormatVerticalAlignment.Execute("VerticalAlignment.Top");
            this.Ribbon.UpdateVerticalAlignment();
        }

        /// <summary>
        /// Orientation ClockWise item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void ClockWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The ribbon's rotation selection is refreshed after each orientation change, so only
            // the applied option shows as selected.
            this.Spreadsheet.Commands.Orientation.Execute("Clockwise");
            this.Ribbon.UpdateRotationSelection();
        }

        /// <summary>
        /// Orientation Counter ClockWise item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void CounterClockWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.Orientation.Execute("Counterclockwise");
            this.Ribbon.UpdateRotationSelection();
        }

        /// <summary>
        /// Orientation Rotate Text Up item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void RotateTextUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.Orientation.Execute("RotateTextUp");
            this.Ribbon.UpdateRotationSelection();
        }

        /// <summary>
        /// Orientation Rotate Text Down item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void RotateTextDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.Orientation.Execute("RotateTextDown");
            this.Ribbon.UpdateRotationSelection();
        }

        /// <summary>
        /// Merge cells drop down split button item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void MergeToolStripSplitButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The clicked item's Name picks the merge mode. Unknown names fall through to
            // "MergeAndCenter", the same action as the button's main part.
            switch (e.ClickedItem.Name)
            {
                case "MergeAcrossToolStripMenuItem":
                    this.Spreadsheet.Commands.MergeCells.Execute("MergeAcross");
                    break;
                case "MergeCellsToolStripMenuItem":
                    this.Spreadsheet.Commands.MergeCells.Execute("MergeCells");
                    break;
                case "UnmergeCellsToolStripMenuItem":
                    // The command argument is spelled "UnMerge" with a capital M, unlike the menu
                    // name.
                    this.Spreadsheet.Commands.MergeCells.Execute("UnMerge");
                    break;
                default:
                    this.Spreadsheet.Commands.MergeCells.Execute("MergeAndCenter");
                    break;
            }

            // The merge button state is refreshed once after any merge choice, including the
            // default case.
            this.Ribbon.UpdateMergeAndCenter();
        }

        /// <summary>
        /// Merge split button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void MergeToolStripSplitButton_ButtonClick(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The main part of the split button always runs MergeAndCenter, whatever was last
            // chosen in the drop-down.
            this.Spreadsheet.Commands.MergeCells.Execute("MergeAndCenter");
            this.Ribbon.UpdateMergeAndCenter();
        }

        /// <summary>
        /// Decrease indent button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void DecreaseIndentToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.DecreaseIndent.Execute(sender);
        }

        /// <summary>
        /// Increase indent button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void IncreaseIndentToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.IncreaseIndent.Execute(sender);
        }

        /// <summary>
        /// Wrap text button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void WrapTextToolStripButton_Click(object sender, EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.WrapText.Execute(sender);
            // The wrap state is refreshed after the command, so the toggle shows the result of the
            // command rather than the click.
            this.Ribbon.UpdateWrapText();
        }

        /// <summary>
        /// Percentage button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void PercentageToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The format string comes from the ribbon's NumberFormats table by key. A missing key
            // throws from the dictionary lookup.
            this.Spreadsheet.Commands.FormatNumber.Execute(this.Ribbon.NumberFormats["Percentage"]);
        }

        /// <summary>
        /// Accounting button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void AccountingToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.FormatNumber.Execute(this.Ribbon.NumberFormats["Accounting"]);
        }

        /// <summary>
        /// Currency button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void CurrencyToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // This is a literal format string with sections separated by semicolons, for positive,
            // negative, zero and text values. For example, 1234.5 shows as "1,234.50" and -1234.5
            // shows as " (1,234.50)".
            this.Spreadsheet.Commands.FormatNumber.Execute("#,##0.00; (#,##0.00);* -??;@");
        }

        /// <summary>
        /// Decrease decimal button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void DecreaseDecimalToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // False decreases the number of decimals and true increases it. Both buttons share one
            // command.
            this.Spreadsheet.Commands.IncreaseDecreaseDecimalCommand.Execute(false);
        }

        /// <summary>
        /// Increase decimal button click.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void IncreaseDecimalToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.IncreaseDecreaseDecimalCommand.Execute(true);
        }

        /// <summary>
        /// Number combobox drop down closed event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void NumberComboBoxExt_DropDownClosed(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            // The chosen format is applied when the drop-down closes, and only when a spreadsheet
            // is attached.
            this.Ribbon.UpdatedNumberFormatDropDown();
        }

        /// <summary>
        /// Rating gallery item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void RatingGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The gallery item's Tag selects the icon set. Any Tag not listed does nothing. A null
            // Tag throws on ToString.
            switch (args.GalleryItem.Tag.ToString())
            {
                // The Tag is spelled "FiveQuaters" and must match the gallery item exactly, even
                // though the enum member is FiveQuarters.
                case "FiveQuaters":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.FiveQuarters);
                    break;
                case "FourRatings":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.FourRating);
                    break;
                case "FiveRatings":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.FiveRating);
                    break;
            }
        }

        /// <summary>
        /// Indicators gallery item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void IndicatorsGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            switch (args.GalleryItem.Tag.ToString())
            {
                // Circled and uncircled symbols map to ThreeSymbols and ThreeSymbols2 in that
                // order.
                case "ThreeCircledSymbols":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.ThreeSymbols);
                    break;
                case "ThreeUnCircledSymbols":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.ThreeSymbols2);
                    break;
                case "ThreeFlags":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.ThreeFlags);
                    break;
            }
        }
        /// <summary>
        /// Shapes gallery item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void ShapesGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            switch (args.GalleryItem.Tag.ToString())
            {
                // Unrimmed lights map to ThreeTrafficLights1 and rimmed lights to
                // ThreeTrafficLights2. The Tags keep the spelling "Trafic".
                case "ThreeUnrimmedTraficLights":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.ThreeTrafficLights1);
                    break;
                case "ThreeRimmedTraficLights":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.ThreeTrafficLights2);
                    break;
                case "ThreeSigns":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.ThreeSigns);
                    break;
                case "FourTraficLights":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.FourTrafficLights);
                    break;
                case "RedToBlack":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.FourRedToBlack);
                    break;
            }
        }
        /// <summary>
        /// Directional gallery item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void DirectionalGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            switch (args.GalleryItem.Tag.ToString())
            {
                case "ThreeColoredArrows":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.ThreeArrows);
                    break;
                case "FourColoredArrows":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.FourArrows);
                    break;
                case "FiveColoredArrows":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.FiveArrows);
                    break;
                case "ThreeGrayArrows":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.ThreeArrowsGray);
                    break;
                case "FourGrayArrows":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.FourArrowsGray);
                    break;
                case "FiveGrayArrows":
                    this.Spreadsheet.Commands.ConditionalFormattingIconSets.Execute(ExcelIconSetType.FiveArrowsGray);
                    break;
            }
        }

        /// <summary>
        /// Color Scales gallery item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void ColorScalesGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // Each Tag is passed through unchanged as the colour scale name. Tags not listed are
            // ignored rather than forwarded.
            switch (args.GalleryItem.Tag.ToString())
            {
                case "GreenYellowRed":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("GreenYellowRed");
                    break;
                case "RedYellowGreen":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("RedYellowGreen");
                    break;
                case "GreenWhiteRed":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("GreenWhiteRed");
                    break;
                case "RedWhiteGreen":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("RedWhiteGreen");
                    break;
                case "BlueWhiteRed":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("BlueWhiteRed");
                    break;
                case "RedWhiteBlue":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("RedWhiteBlue");
                    break;
                case "WhiteRed":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("WhiteRed");
                    break;
                case "RedWhite":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("RedWhite");
                    break;
                case "GreenWhite":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("GreenWhite");
                    break;
                case "WhiteGreen":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("WhiteGreen");
                    break;
                case "GreenYellow":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("GreenYellow");
                    break;
                case "YellowGreen":
                    this.Spreadsheet.Commands.ConditionalFormattingColorScales.Execute("YellowGreen");
                    break;
            }
        }

        /// <summary>
        /// Solid fill gallery item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void SolidFillGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // Gallery Tags ("DarkBlueSolid") differ from the command names ("SolidBlue"), so both
            // sides must be kept in step.
            switch (args.GalleryItem.Tag.ToString())
            {
                case "DarkBlueSolid":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("SolidBlue");
                    break;
                case "GreenSolid":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("SolidGreen");
                    break;
                case "RedSolid":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("SolidRed");
                    break;
                case "YellowSolid":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("SolidYellow");
                    break;
                case "LightBlueSolid":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("SolidLightBlue");
                    break;
                case "PurpleSolid":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("SolidPurple");
                    break;
            }
        }

        /// <summary>
        /// Gradient fill gallery item clicked
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void GradientFillGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // Gradient Tags map to "GradientX" names. Dark blue becomes plain "GradientBlue".
            switch (args.GalleryItem.Tag.ToString())
            {
                case "DarkBlueGradient":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("GradientBlue");
                    break;
                case "GreenGradient":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("GradientGreen");
                    break;
                case "RedGradient":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("GradientRed");
                    break;
                case "YellowGradient":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("GradientYellow");
                    break;
                case "LightBlueGradient":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("GradientLightBlue");
                    break;
                case "PurpleGradient":
                    this.Spreadsheet.Commands.ConditionalFormattingDataBars.Execute("GradientPurple");
                    break;
            }
        }

        /// <summary>
        /// Date occuring menu item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void DateOccuringMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // Date occurring passes a string, while the other highlight rules pass an
            // ExcelComparisonOperator. The command accepts both kinds of argument.
            this.Spreadsheet.Commands.ConditonalFormattingHighlightCellsRules.Execute("DateOccuring");
        }

        /// <summary>
        /// Text Contains menu item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void TextContainsMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.ConditonalFormattingHighlightCellsRules.Execute(ExcelComparisonOperator.ContainsText);
        }

        /// <summary>
        /// Equal to menu item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void EqualToMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.ConditonalFormattingHighlightCellsRules.Execute( ExcelComparisonOperator.Equal);
        }

        /// <summary>
        /// Between menu item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void BetweenMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.ConditonalFormattingHighlightCellsRules.Execute(ExcelComparisonOperator.Between);
        }

        /// <summary>
        /// Less than menu item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void LessThanMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.ConditonalFormattingHighlightCellsRules.Execute(ExcelComparisonOperator.Less);
        }

        /// <summary>
        /// Greater than menu item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void GreaterThanMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.ConditonalFormattingHighlightCellsRules.Execute(ExcelComparisonOperator.Greater);
        }

        /// <summary>
        /// Clear entire sheet menu item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void ClearEntireSheet_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            // "EntireSheet" and "SelectedCells" select the scope of the rules to clear.
            this.Spreadsheet.Commands.ConditonalFormattingClearRules.Execute("EntireSheet");
        }

        /// <summary>
        /// Clear selected cells menu item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event Args</param>
        internal void ClearSelectedCells_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.ConditonalFormattingClearRules.Execute("SelectedCells");
        }

        /// <summary>
        /// Format table darkStyle gallery item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void FormatTableDarkGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The Tag number maps directly to the style number, for example "darkStyle3" to
            // TableStyleDark3. Tags that are not listed apply no table format.
            switch (args.GalleryItem.Tag.ToString())
            {
                case "darkStyle1":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark1);
                    break;
                case "darkStyle2":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark2);
                    break;
                case "darkStyle3":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark3);
                    break;
                case "darkStyle4":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark4);
                    break;
                case "darkStyle5":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark5);
                    break;
                case "darkStyle6":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark6);
                    break;
                case "darkStyle7":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark7);
                    break;
                case "darkStyle8":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark8);
                    break;
                case "darkStyle9":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark9);
                    break;
                case "darkStyle10":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark10);
                    break;
                case "darkStyle11":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleDark11);
                    break;
            }
        }

        /// <summary>
        /// Format table MediumStyle gallery item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void FormatTableMediumGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The medium gallery covers Tags 1 to 28. Anything else is ignored.
            switch (args.GalleryItem.Tag.ToString())
            {
                case "mediumStyle1":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium1);
                    break;
                case "mediumStyle2":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium2);
                    break;
                case "mediumStyle3":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium3);
                    break;
                case "mediumStyle4":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium4);
                    break;
                case "mediumStyle5":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium5);
                    break;
                case "mediumStyle6":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium6);
                    break;
                case "mediumStyle7":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium7);
                    break;
                case "mediumStyle8":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium8);
                    break;
                case "mediumStyle9":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium9);
                    break;
                case "mediumStyle10":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium10);
                    break;
                case "mediumStyle11":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium11);
                    break;
                case "mediumStyle12":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium12);
                    break;
                case "mediumStyle13":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium13);
                    break;
                case "mediumStyle14":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium14);
                    break;
                case "mediumStyle15":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium15);
                    break;
                case "mediumStyle16":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium16);
                    break;
                case "mediumStyle17":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium17);
                    break;
                case "mediumStyle18":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium18);
                    break;
                case "mediumStyle19":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium19);
                    break;
                case "mediumStyle20":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium20);
                    break;
                case "mediumStyle21":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium21);
                    break;
                case "mediumStyle22":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium22);
                    break;
                case "mediumStyle23":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium23);
                    break;
                case "mediumStyle24":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium24);
                    break;
                case "mediumStyle25":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium25);
                    break;
                case "mediumStyle26":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium26);
                    break;
                case "mediumStyle27":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium27);
                    break;
                case "mediumStyle28":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleMedium28);
                    break;
            }
        }

        /// <summary>
        /// Format table LightStyle gallery item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void FormatTableLightGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The light gallery covers Tags 1 to 21. Anything else is ignored.
            switch (args.GalleryItem.Tag.ToString())
            {
                case "lightStyle1":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight1);
                    break;
                case "lightStyle2":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight2);
                    break;
                case "lightStyle3":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight3);
                    break;
                case "lightStyle4":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight4);
                    break;
                case "lightStyle5":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight5);
                    break;
                case "lightStyle6":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight6);
                    break;
                case "lightStyle7":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight7);
                    break;
                case "lightStyle8":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight8);
                    break;
                case "lightStyle9":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight9);
                    break;
                case "lightStyle10":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight10);
                    break;
                case "lightStyle11":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight11);
                    break;
                case "lightStyle12":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight12);
                    break;
                case "lightStyle13":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight13);
                    break;
                case "lightStyle14":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight14);
                    break;
                case "lightStyle15":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight15);
                    break;
                case "lightStyle16":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight16);
                    break;
                case "lightStyle17":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight17);
                    break;
                case "lightStyle18":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight18);
                    break;
                case "lightStyle19":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight19);
                    break;
                case "lightStyle20":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight20);
                    break;
                case "lightStyle21":
                    this.Spreadsheet.Commands.FormatAsTable.Execute(TableBuiltInStyles.TableStyleLight21);
                    break;
            }
        }

        /// <summary>
        /// Cell style Number Format gallery item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void CellStyleNumberFormatGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // "comma1" and "currency1" map to the styles with a 0 suffix, not 1.
            switch (args.GalleryItem.Tag.ToString())
            {
                case "comma":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Comma);
                    break;
                case "comma1":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Comma0);
                    break;
                case "currency":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Currency);
                    break;
                case "currency1":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Currency0);
                    break;
                case "percent":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Percent);
                    break;
            }
        }

        /// <summary>
        /// Format Cell themed styles gallery item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void CellStyleThemedStylesGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // Tags follow "accentN_P" and map to AccentN_P. A Tag without a suffix maps to the
            // plain accent style.
            switch (args.GalleryItem.Tag.ToString())
            {
                case "accent1_20":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent1_20);
                    break;
                case "accent2_20":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent2_20);
                    break;
                case "accent3_20":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent3_20);
                    break;
                case "accent4_20":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent4_20);
                    break;
                case "accent5_20":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent5_20);
                    break;
                case "accent6_20":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent6_20);
                    break;
                case "accent1_40":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent1_40);
                    break;
                case "accent2_40":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent2_40);
                    break;
                case "accent3_40":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent3_40);
                    break;
                case "accent4_40":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent4_40);
                    break;
                case "accent5_40":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent5_40);
                    break;
                case "accent6_40":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent6_40);
                    break;
                case "accent1_60":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent1_60);
                    break;
                case "accent2_60":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent2_60);
                    break;
                case "accent3_60":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent3_60);
                    break;
                case "accent4_60":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent4_60);
                    break;
                case "accent5_60":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent5_60);
                    break;
                case "accent6_60":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent6_60);
                    break;
                case "accent1":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent1);
                    break;
                case "accent2":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent2);
                    break;
                case "accent3":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent3);
                    break;
                case "accent4":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent4);
                    break;
                case "accent5":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent5);
                    break;
                case "accent6":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Accent6);
                    break;
            }
        }

        /// <summary>
        /// Cell style Titles Heading gallery item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void CellStyleTitlesHeadtingGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // "Title" is capitalised while the heading Tags are lower case. The match is
            // case-sensitive.
            switch (args.GalleryItem.Tag.ToString())
            {
                case "heading1":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Heading1);
                    break;
                case "heading2":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Heading2);
                    break;
                case "heading3":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Heading3);
                    break;
                case "heading4":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Heading4);
                    break;
                case "Title":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Title);
                    break;
            }
        }

        /// <summary>
        /// Cell style GoodBadNeutral gallery item clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">Event Args</param>
        internal void CellStyleGoodBadNeutralGallery_GalleryItemClicked(object sender, ToolStripGalleryItemEventArgs args)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // "Normal" is capitalised while the other Tags are lower case. The match is
            // case-sensitive.
            switch (args.GalleryItem.Tag.ToString())
            {
                case "Normal":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Normal);
                    break;
                case "bad":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Bad);
                    break;
                case "good":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Good);
                    break;
                case "neutral":
                    this.Spreadsheet.Commands.FormatCellStyle.Execute(BuiltInStyles.Neutral);
                    break;
            }
        }

        /// <summary>
        /// Format cells tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void FormatCellsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// UnHide sheets tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void UnhideSheetsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // False shows hidden sheets and true hides them. The same command is used in both
            // directions.
            this.Spreadsheet.Commands.HideSheet.Execute(false);
        }

        /// <summary>
        /// UnHide columns tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void UnhideColumnsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // False unhides columns. The hide handler passes true to the same command.
            this.Spreadsheet.Commands.HideColumns.Execute(false);
        }

        /// <summary>
        /// UnHide rows tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void UnhideRowsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            // False unhides rows. The hide handler passes true to the same command.
            this.Spreadsheet.Commands.HideRows.Execute(false);
        }

        /// <summary>
        /// Hide sheet tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void HideSheetsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.HideSheet.Execute(true);
        }

        /// <summary>
        /// Hide columns tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void HideColumnsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.HideColumns.Execute(true);
        }

        /// <summary>
        /// Hide rows tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void HideRowsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.HideRows.Execute(true);
        }

        /// <summary>
        /// Lock cells tool strip check box menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void LockCellsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            // The lock state is toggled with a null argument, then the ribbon check state is
            // refreshed to match.
            this.Spreadsheet.Commands.LockCell.Execute(null);
            this.Ribbon.UpdateLockCell();
        }

        /// <summary>
        /// Format cells tool strip menu item clicked
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void formatCellsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // A null argument opens format cells without a value, the same as the number launcher.
            this.Spreadsheet.Commands.FormatCells.Execute(null);
        }

        /// <summary>
        /// Protect sheet tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void ProtectSheetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.ProtectSheet.Execute(null);
        }

        /// <summary>
        /// Rename sheet tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void RenameSheetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.RenameSheetCommand.Execute(null);
        }

        /// <summary>
        /// Default width tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void DefaultWidthToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.FormatDefaultColumnWidth.Execute(null);
        }

        /// <summary>
        /// Auto fit column width tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void AutoFitColumnWidthToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            // One auto-fit command handles both cases, and the text argument chooses columns or
            // rows.
            this.Spreadsheet.Commands.AutoFitCommand.Execute("ColumnWidth");
        }

        /// <summary>
        /// Column width tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void ColumnWidthToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.FormatColumnWidth.Execute(null);
        }

        /// <summary>
        /// Auto fit row height tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void AutoFitRowHeightToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.AutoFitCommand.Execute("RowHeight");
        }

        /// <summary>
        /// Row height tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void RowHeightToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.FormatRowHeight.Execute(null);
        }

        /// <summary>
        /// Delete sheet tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void DeleteSheetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.DeleteSheet.Execute(null);
        }

        /// <summary>
        /// Delete sheet column tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void DeleteSheetColumnToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.DeleteSheetColumns.Execute(null);
        }

        /// <summary>
        /// Delete sheet rows tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void DeleteSheetRowsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.DeleteSheetRows.Execute(null);
        }

        /// <summary>
        /// Delete cells tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void DeleteCellsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.DeleteCells.Execute(null);
        }

        /// <summary>
        /// Insert sheet tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void InsertSheetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.InsertSheet.Execute(null);
        }

        /// <summary>
        /// Insert sheet column tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void InsertSheetColumnToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.InsertSheetColumns.Execute(null);
        }

        /// <summary>
        /// Insert sheet rows tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void InsertSheetRowsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.InsertSheetRows.Execute(null);
        }

        /// <summary>
        /// Insert cells tool strip menu item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void InsertCellsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.InsertCells.Execute(null);
        }

        /// <summary>
        /// Insert Copied Cells item click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void InsertCopiedCellsMenuItem_Click(object sender, System.EventArgs e)
        {
            // Copied and cut insertion run the same command. The difference comes from the context
            // menu Tags set by the clipboard handlers. This handler has no spreadsheet null check.
            this.Spreadsheet.Commands.InsertCutCopiedCells.Execute(null);
        }

        /// <summary>
        /// Insert Cut Cells item click evnet.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void InsertCutCellsMenuItem_Click(object sender, System.EventArgs e)
        {
            // The same command as the copied-cells item. Which insertion happens is not decided
            // here.
            this.Spreadsheet.Commands.InsertCutCopiedCells.Execute(null);
        }

        /// <summary>
        /// Delete comment button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void DeleteCommentButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.DeleteComment.Execute(null);
        }

        /// <summary>
        /// New comment button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void NewCommentButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            // The button's text decides between a new comment and an edit. It is compared with the
            // resource string, so localising the text changes which branch runs. A sender that is
            // not a ToolStripButton throws here.
            if ((sender as ToolStripButton).Text.Equals(Resources.GridResourceWrapper.NewComment))
            {
                this.Spreadsheet.Commands.NewComment.Execute(null);
                // The comment menu items are refreshed only after a new comment, not after an
                // edit.
                this.Ribbon.UpdateCommentsMenuItems(false);
            }
            else
            {
                this.Spreadsheet.Commands.EditComment.Execute(null);
            }
        }

        /// <summary>
        /// Protect sheet button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void ProtectSheetButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.ProtectSheet.Execute(null);
        }

        /// <summary>
        /// Workbook protect button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void ProtectWorkbookButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.ProtectWorkbook.Execute(null);
            // The protection state shown in the ribbon is refreshed after the command has run.
            this.Ribbon.UpdateWorkbookProtection();
        }

        /// <summary>
        /// Freeze panes tool strip button click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void FreezePanesControlExt_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            this.Spreadsheet.Commands.FreezePanes.Execute(null);
            // Every freeze option passes false here, and only unfreeze passes true.
            this.Ribbon.UpdateFreezePanesDropDown(false);
        }

        /// <summary>
        /// Freeze first column tool strip button click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void FreezeFirstColumnControlExt_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.FreezeFirstColumn.Execute(null);
            this.Ribbon.UpdateFreezePanesDropDown(false);
        }

        /// <summary>
        /// Freeze top row tool strip button click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void FreezeTopRowControlExt_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.FreezeTopRow.Execute(null);
            this.Ribbon.UpdateFreezePanesDropDown(false);
        }

        /// <summary>
        /// Unfreeze panes tool strip button click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void UnfreezePanesControlExt_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.UnFreezePanes.Execute(null);
            // True is passed only after unfreezing, the opposite of the three freeze handlers.
            this.Ribbon.UpdateFreezePanesDropDown(true);
        }

        /// <summary>
        /// Headings checkbox click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void HeadingsCheckbox_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            // A null argument makes this a toggle. The command decides the new state, not the
            // checkbox.
            this.Spreadsheet.Commands.ShowHeadings.Execute(null);
        }

        /// <summary>
        /// Gridlines checkbox click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void GridlinesCheckbox_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.ShowGridLines.Execute(null);
        }

        /// <summary>
        /// Formula bar checkbox click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void FormulaBarCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // This handler is wired to CheckedChanged, so it also runs when the check state
            // changes from code.
            this.Spreadsheet.Commands.ShowFormulaBar.Execute(null);
        }

        /// <summary>
        /// Hyperlink button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void HyperlinksToolStripButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.InsertHyperlink.Execute(null);
        }

        /// <summary>
        /// Filter button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void FilterButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.Filter.Execute(null);
            // The filter button state is refreshed after toggling the filter.
            this.Ribbon.UpdateFilterButton();
        }

        /// <summary>
        /// Outline settings button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void OutlineToolStrip_LauncherClick(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.OutlineSettings.Execute("OutlineSettings");
        }

        /// <summary>
        /// Ungroup button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void UngroupButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            // Ungroup and group pass the strings shown here as their arguments.
            this.Spreadsheet.Commands.Ungroup.Execute("Ungroup");
        }

        /// <summary>
        /// Group button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void GroupButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.Group.Execute("Group");
        }

        /// <summary>
        /// Data validation button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void DataValidationButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.DataValidation.Execute(null);
        }

        /// <summary>
        /// Name manager button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void NameManagerButton_Click(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }

            this.Spreadsheet.Commands.NameManager.Execute(null);
        }

        /// <summary>
        /// Format cells alignment click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void alignmentToolStrip_LauncherClick(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The launcher passes 1 to FormatCells. The font launcher passes 2, the number
            // launcher null, and more borders 3.
            this.Spreadsheet.Commands.FormatCells.Execute(1);
        }

        /// <summary>
        /// Format cells Number click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void numberToolStrip_LauncherClick(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // A null argument opens format cells with no value, unlike the alignment and font
            // launchers.
            this.Spreadsheet.Commands.FormatCells.Execute(null);
        }

        /// <summary>
        /// Ribbon menu item click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void Ribbon_MenuButtonClick(object sender, System.EventArgs e)
        {
            // The flag is set only when the top-level control is a RibbonForm. In any other host
            // the menu click changes nothing.
            if (this.Spreadsheet == null || !(this.Spreadsheet.TopLevelControl is RibbonForm))
            {
                return;
            }
            
            this.Spreadsheet.isBackStageOpened = true;
        }

        /// <summary>
        /// Format cells Font click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event args</param>
        internal void fontToolStrip_LauncherClick(object sender, System.EventArgs e)
        {
            if (this.Spreadsheet == null)
            {
                return;
            }
            
            // The font launcher passes the value 2 to FormatCells.
            this.Spreadsheet.Commands.FormatCells.Execute(2);
        }

        /// <summary>
        /// Dispose the components available in this class.
        /// </summary>
        internal void Dispose()
        {
            // Both references are dropped. After this every guarded handler returns early, while
            // the handlers without a guard throw.
            this.Spreadsheet = null;
            this.Ribbon = null;
        }

        #endregion
    }
}

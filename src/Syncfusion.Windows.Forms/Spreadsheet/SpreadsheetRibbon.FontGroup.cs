/*
 * Builds the Font group of the spreadsheet ribbon: the font name and size boxes, the grow and
 * shrink buttons, the bold, italic and underline toggles, a border split button with its drop-down
 * of border choices, and the fill and font color split buttons that each host a color picker.
 * InitializeFont first constructs every item, then sets sizes, names, colors and resource-backed
 * texts, then picks image scaling and icon files from the current DPI. Finally it nests the items
 * into two rows inside one panel on fontToolStrip. fontToolStrip is never constructed here and
 * must already be assigned before this method runs.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    #region Using Directives
    using System.Drawing;
    using Syncfusion.XlsIO;
    using Syncfusion.Windows.Forms.Tools;
    using ColorCollection = System.Drawing.Color[];
    using Syncfusion.Windows.Forms.Tools.XPMenus;
    using Syncfusion.Drawing;
    using System.ComponentModel.Design.Serialization;
    using System.ComponentModel.Design;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Drawing.Design;
    #endregion

    /// <summary>
    /// Represents a control that implements the ribbon tool strip menu items.
    /// </summary>
    public partial class SpreadsheetRibbon : RibbonControlAdv, ISpreadsheetRibbonControlAdvNotifier, ISpreadsheetBackStageNotifier, IVisualStyle
    {
        #region Font


        /// <summary>
        /// Initialize the Font toolstrip.
        /// </summary>
        private void InitializeFont()
        {
            // The method works in a fixed order: create every item, configure each one, choose
            // image scaling by DPI, assemble the hierarchy, then load icons. Icons are loaded
            // last, and both the DPI checks and the icon loading touch the locals declared below,
            // so those locals must stay in scope for the whole method. The fields created here are
            // the ones other code can reach afterwards.
            this.fontToolStripPanel = new ToolStripPanelItem();
            this.boldToolStripPanel = new ToolStripPanelItem();
            this.fontSizeToolStripPanel = new ToolStripPanelItem();
            this.boldToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.italicToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.underlineToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.growFontSizeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.shrinkFontSizeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.borderStyleToolStripSplitButton = new Syncfusion.Windows.Forms.Tools.ToolStripSplitButtonEx();
            // The border choices are locals, not fields. Once the method returns, they can be
            // reached only through borderStyleToolStripSplitButton.DropDownItems, or through
            // SelectedBorderItem for the bottom border. Code that needs a particular choice must
            // find it in that collection, for example by the Name values set below.
            ToolStripMenuItem bottomBorder = new ToolStripMenuItem();
            ToolStripMenuItem topBotder = new ToolStripMenuItem();
            ToolStripMenuItem leftBorder = new ToolStripMenuItem();
            ToolStripMenuItem rightBorder = new ToolStripMenuItem();
            ToolStripMenuItem noBorder = new ToolStripMenuItem();
            ToolStripMenuItem alBorder = new ToolStripMenuItem();
            ToolStripMenuItem outSideBorder = new ToolStripMenuItem();
            ToolStripMenuItem thickBoxBorder = new ToolStripMenuItem();
            ToolStripMenuItem thickBottomBorder = new ToolStripMenuItem();
            ToolStripMenuItem topBottomBorder = new ToolStripMenuItem();
            ToolStripMenuItem topThickBottomBorder = new ToolStripMenuItem();
            ToolStripMenuItem moreBordersMenu = new ToolStripMenuItem();
            // Separators 3, 6 and 10 go into the border drop-down and keep their default sizing.
            // Separators 11 and 14 sit in the horizontal button row, so they are given an explicit
            // vertical size further down.
            ToolStripSeparator toolStripSeparator3 = new ToolStripSeparator();
            ToolStripSeparator toolStripSeparator6 = new ToolStripSeparator();
            ToolStripSeparator toolStripSeparator10 = new ToolStripSeparator();
            ToolStripSeparator toolStripSeparator11 = new ToolStripSeparator();
            ToolStripSeparator toolStripSeparator14 = new ToolStripSeparator();
            // This item is the bold heading at the top of the border drop-down, not a selectable
            // border.
            this.bordersToolStripMenuItemExt = new ToolStripMenuItemExt();
            this.fillColorToolStripSplitButtonExt = new ToolStripSplitButtonExt();
            this.fontColorToolStripSplitButtonExt = new ToolStripSplitButtonExt();
            this.fontSizeComboBoxExt = new Syncfusion.Windows.Forms.Tools.ToolStripComboBoxEx();
            this.fontNameComboBox = new FontComboBoxExt();
            // Both pickers are created here but configured further down. They are handed to
            // ToolStripDropDownExt only after that configuration, so their Size is final by the
            // time each drop-down copies it.
            this.fillColorPicker = new Syncfusion.Windows.Forms.Tools.ColorPickerUIAdv();
            this.fontColorPicker = new Syncfusion.Windows.Forms.Tools.ColorPickerUIAdv();

            // The box is 130 pixels wide while its list opens 250 pixels wide and 350 high, so the
            // list can be wider than the closed box. UseAutoComplete completes typed text against
            // the listed entries.
            this.fontNameComboBox.Size = new System.Drawing.Size(130, 20);
            this.fontNameComboBox.UseAutoComplete = true;
            this.fontNameComboBox.DropDownWidth = 250;
            this.fontNameComboBox.DropDownHeight = 350;
            this.fontNameComboBox.Height = 15;
            this.fontNameComboBox.MaxDropDownItems = 25;
            this.fontNameComboBox.VisualStyle = ThemedComboBoxStyles.Metro;
            this.fontNameComboBox.Font = new Font("Segoe UI", 9F, FontStyle.Regular);

            // The sixteen preset sizes are stored as strings in ascending order. MaxDropDownItems
            // is 16, the same count, so the whole list shows without scrolling.
            string[] fontSize = new string[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "42", "72" };
            this.fontSizeComboBoxExt.Size = new System.Drawing.Size(50, 22);
            this.fontSizeComboBoxExt.MaxDropDownItems = 16;
            this.fontSizeComboBoxExt.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.fontSizeComboBoxExt.Height = 15;
            this.fontSizeComboBoxExt.Style = ToolStripExStyle.Metro;
            // DropDown style lets the user type a size that is not in the list, such as 13. Code
            // that reads this box therefore gets free text, not only one of the preset strings,
            // and has to parse it.
            this.fontSizeComboBoxExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fontSizeComboBoxExt.Font = new Font("Segoe UI", 9F, FontStyle.Regular);
            // Items are added in array order, so the list reads from 8 to 72.
            foreach (var item in fontSize)
            {
                this.fontSizeComboBoxExt.Items.Add(item);
            }

            // SelectedColor starts as Color.Empty, so no swatch is marked as chosen when the
            // picker first opens. The More Colors button and the recent-colors group are hidden,
            // which leaves only the preset palette.
            this.fillColorPicker.MetroColor = System.Drawing.Color.White;
            this.fillColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.fillColorPicker.Style = Syncfusion.Windows.Forms.Tools.ColorPickerUIAdv.visualstyle.Office16;
            this.fillColorPicker.MoreColorsButton.Visible = false;
            this.fillColorPicker.RecentGroup.Visible = false;

            this.fillColorPicker.StateButton.Visible = false;
            this.fillColorPicker.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fontColorPicker.MetroColor = System.Drawing.Color.White;
            this.fontColorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.fontColorPicker.Style = Syncfusion.Windows.Forms.Tools.ColorPickerUIAdv.visualstyle.Office16;
            this.fontColorPicker.MoreColorsButton.Visible = false;
            this.fontColorPicker.RecentGroup.Visible = false;
            this.fontColorPicker.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // With Dock set to None, the fixed Location (122, 1) and Size (191, 96) below decide
            // where the strip sits. The grip is hidden, so the strip cannot be dragged by the
            // user.
            this.fontToolStrip.Dock = DockStyle.None;
            this.fontToolStrip.ForeColor = Color.FromArgb(59, 59, 59);
            this.fontToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.fontToolStrip.Image = null;
            this.fontToolStrip.Location = new Point(122, 1);
            this.fontToolStrip.Name = "FontToolStrip";
            this.fontToolStrip.Office12Mode = false;
            this.fontToolStrip.Size = new Size(191, 96);
            this.fontToolStrip.TabIndex = 1;
            this.fontToolStrip.Text = "Font";
            // The 5-pixel top padding pushes the two rows of the group down from the strip's top
            // edge.
            this.fontToolStrip.Padding = new Padding(0, 5, 0, 0);


            // FontToolStripPanel
            this.fontToolStripPanel.AutoToolTip = true;
            // RowCount of 2 matches the two child panels added to this panel at the end of the
            // method: fontSizeToolStripPanel is first and boldToolStripPanel is second.
            this.fontToolStripPanel.CausesValidation = false;
            this.fontToolStripPanel.ForeColor = Color.Black;
            this.fontToolStripPanel.Name = "FontToolStripPanel";
            this.fontToolStripPanel.RowCount = 2;
            this.fontToolStripPanel.Size = new Size(182, 82);
            // The caption comes from GridResourceWrapper rather than a literal, so it follows the
            // resource strings. The same value is reused below as the collapsed drop-down text.
            this.fontToolStripPanel.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Font;
            this.fontToolStripPanel.Transparent = true;


            // FontSizeToolStripPanel
            this.fontSizeToolStripPanel.CausesValidation = false;
            this.fontSizeToolStripPanel.ForeColor = Color.Black;
            this.fontSizeToolStripPanel.Name = "FontSizeToolStripPanel";
            // This panel holds a single row: the hosted font name box, the size box, and the grow
            // and shrink buttons.
            this.fontSizeToolStripPanel.RowCount = 1;
            this.fontSizeToolStripPanel.Size = new Size(23, 23);
            this.fontSizeToolStripPanel.Transparent = true;



            // BoldToolStripPanel
            this.boldToolStripPanel.CausesValidation = false;
            this.boldToolStripPanel.ForeColor = Color.Black;
            this.boldToolStripPanel.Name = "BoldToolStripPanel";
            this.boldToolStripPanel.RowCount = 1;
            // The 27-pixel height equals the height given to separators 11 and 14, so those
            // separators span the full row.
            this.boldToolStripPanel.Size = new Size(176, 27);
            this.boldToolStripPanel.Transparent = true;
            // boldToolStripButton
            this.boldToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Magenta pixels in the loaded icons are drawn as transparent. The same setting is
            // repeated on the other image buttons.
            this.boldToolStripButton.ImageTransparentColor = Color.Magenta;
            this.boldToolStripButton.Name = "BoldToolStripButton";
            this.boldToolStripButton.ForeColor = Color.FromArgb(68, 68, 68);
            this.boldToolStripButton.Size = new Size(25, 23);
            // With AutoSize off, the button keeps its 25×23 size instead of sizing itself to its
            // image. This keeps the row the same whether the standard or the Icons_200dpi bitmap
            // is loaded later.
            this.boldToolStripButton.AutoSize = false;
            // italicToolStripButton
            this.italicToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.italicToolStripButton.ImageTransparentColor = Color.Magenta;
            this.italicToolStripButton.Name = "ItalicToolStripButton";
            this.italicToolStripButton.ForeColor = Color.FromArgb(68, 68, 68);
            this.italicToolStripButton.Size = new Size(25, 23);
            this.italicToolStripButton.AutoSize = false;
            // underlineToolStripButton
            this.underlineToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.underlineToolStripButton.ImageTransparentColor = Color.Magenta;
            this.underlineToolStripButton.Name = "UnderlineToolStripButton";
            this.underlineToolStripButton.ForeColor = Color.FromArgb(68, 68, 68);
            this.underlineToolStripButton.Size = new Size(25, 23);
            this.underlineToolStripButton.AutoSize = false;

            //growFontSizeToolStripButton
            this.growFontSizeToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.growFontSizeToolStripButton.ImageTransparentColor = Color.Magenta;
            this.growFontSizeToolStripButton.Name = "GrowFontSizeToolStripButton";
            this.growFontSizeToolStripButton.ForeColor = Color.FromArgb(68, 68, 68);
            // The grow and shrink buttons are 25×25, two pixels taller than the style buttons, and
            // they sit in the first row beside the combo boxes.
            this.growFontSizeToolStripButton.Size = new Size(25, 25);
            this.growFontSizeToolStripButton.AutoSize = false;
            //shrinkFontSizeToolStripButton
            this.shrinkFontSizeToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.shrinkFontSizeToolStripButton.ImageTransparentColor = Color.Magenta;
            this.shrinkFontSizeToolStripButton.Name = "ShrinkFontSizeToolStripButton";
            this.shrinkFontSizeToolStripButton.ForeColor = Color.FromArgb(68, 68, 68);
            this.shrinkFontSizeToolStripButton.Size = new Size(25, 25);
            this.shrinkFontSizeToolStripButton.AutoSize = false;

            // borderStyleToolStripSplitButton
            this.borderStyleToolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.borderStyleToolStripSplitButton.Name = "BorderStyleToolStripSplitButton";
            // At 35 pixels wide, the split button has room for its arrow beside the 25-pixel-class
            // image. AutoSize is off so that width holds.
            this.borderStyleToolStripSplitButton.Size = new Size(35, 23);
            this.borderStyleToolStripSplitButton.ForeColor = Color.FromArgb(68, 68, 68);
            this.borderStyleToolStripSplitButton.AutoSize = false;
            // The drop-down does not size itself from its items. Its minimum size is a logical 225
            // wide, converted to device units by DpiAware, which is the same width given to each
            // border item below, so the items fill the drop-down.
            this.borderStyleToolStripSplitButton.DropDown.AutoSize = false;
            this.borderStyleToolStripSplitButton.DropDown.MinimumSize = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(343f));


            // bottomBorderToolStripMenu
            bottomBorder.ForeColor = Color.FromArgb(68, 68, 68);
            bottomBorder.ImageAlign = ContentAlignment.MiddleLeft;
            bottomBorder.Name = "BottomBorderToolStripMenu";
            // Each border item's size is converted from logical to device units, so the rows grow
            // with DPI. AutoSize is off so the converted size is kept. The same pattern is
            // repeated for the items that follow.
            bottomBorder.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            bottomBorder.AutoSize = false;
            // Item texts are resource strings. Handlers can tell the items apart by Name, since
            // the text can vary with the resources.
            bottomBorder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.BottomBorder;
            // topBorderToolStripMenu
            topBotder.ForeColor = Color.FromArgb(68, 68, 68);
            topBotder.ImageAlign = ContentAlignment.MiddleLeft;
            topBotder.Name = "TopBorderToolStripMenu";
            topBotder.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            topBotder.AutoSize = false;
            topBotder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.TopBorder;

            // leftBorderToolStripMenu
            leftBorder.ForeColor = Color.FromArgb(68, 68, 68);
            leftBorder.ImageAlign = ContentAlignment.MiddleLeft;
            leftBorder.Name = "LeftBorderToolStripMenu";
            leftBorder.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            leftBorder.AutoSize = false;
            leftBorder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.LeftBorder;
            // rightBorderToolStripMenu
            rightBorder.ForeColor = Color.FromArgb(68, 68, 68);
            rightBorder.ImageAlign = ContentAlignment.MiddleLeft;
            rightBorder.Name = "RightBorderToolStripMenu";
            rightBorder.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            rightBorder.AutoSize = false;
            rightBorder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.RightBorder;
            // noBorderToolStripMenu
            noBorder.ForeColor = Color.FromArgb(68, 68, 68);
            noBorder.ImageAlign = ContentAlignment.MiddleLeft;
            noBorder.Name = "NoBorderToolStripMenu";
            noBorder.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            noBorder.AutoSize = false;
            noBorder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.NoBorder;
            // allBordersToolStripMenu
            alBorder.ForeColor = Color.FromArgb(68, 68, 68);
            alBorder.ImageAlign = ContentAlignment.MiddleLeft;
            alBorder.Name = "AllBordersToolStripMenu";
            alBorder.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            alBorder.AutoSize = false;
            alBorder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.AllBorder;
            // outSideBordersToolStripMenu
            outSideBorder.ForeColor = Color.FromArgb(68, 68, 68);
            outSideBorder.ImageAlign = ContentAlignment.MiddleLeft;
            outSideBorder.Name = "OutSideBordersToolStripMenu";
            outSideBorder.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            outSideBorder.AutoSize = false;
            outSideBorder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.OutSideBorder;
            // thickBoxBordersToolStripMenu
            thickBoxBorder.ForeColor = Color.FromArgb(68, 68, 68);
            thickBoxBorder.ImageAlign = ContentAlignment.MiddleLeft;
            thickBoxBorder.Name = "ThickBoxBordersToolStripMenu";
            thickBoxBorder.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            thickBoxBorder.AutoSize = false;
            thickBoxBorder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ThickBoxBorder;
            // thickBottomBorderToolStripMenu
            thickBottomBorder.ForeColor = Color.FromArgb(68, 68, 68);
            thickBottomBorder.ImageAlign = ContentAlignment.MiddleLeft;
            thickBottomBorder.Name = "ThickBottomBorderToolStripMenu";
            thickBottomBorder.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            thickBottomBorder.AutoSize = false;
            thickBottomBorder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.ThickBottomBorder;
            // topBottomBorderToolStripMenu
            topBottomBorder.ForeColor = Color.FromArgb(68, 68, 68);
            topBottomBorder.ImageAlign = ContentAlignment.MiddleLeft;
            topBottomBorder.Name = "TopBottomBorderToolStripMenu";
            topBottomBorder.Size = new Size(231, 22);
            topBottomBorder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.TopAndBottomBorder;
            // topThickBottomBorderToolStripMenu
            topThickBottomBorder.ForeColor = Color.FromArgb(68, 68, 68);
            topThickBottomBorder.ImageAlign = ContentAlignment.MiddleLeft;
            topThickBottomBorder.Name = "TopThickBottomBorderToolStripMenu";
            topThickBottomBorder.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            topThickBottomBorder.AutoSize = false;
            topThickBottomBorder.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.TopandThickBottomBorder;
            // moreBordersToolStripMenu
            moreBordersMenu.ForeColor = Color.FromArgb(68, 68, 68);
            moreBordersMenu.ImageAlign = ContentAlignment.MiddleLeft;
            moreBordersMenu.Name = "MoreBordersToolStripMenu";
            moreBordersMenu.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            moreBordersMenu.AutoSize = false;
            moreBordersMenu.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.MoreBorders;
            // bordersToolStripLabel
            this.bordersToolStripMenuItemExt.Name = "BordersToolStripLabel";
            this.bordersToolStripMenuItemExt.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Border;
            this.bordersToolStripMenuItemExt.AutoSize = false;
            this.bordersToolStripMenuItemExt.Size = new Size((int)DpiAware.LogicalToDeviceUnits(225f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.bordersToolStripMenuItemExt.TextAlign = ContentAlignment.MiddleLeft;
            this.bordersToolStripMenuItemExt.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.bordersToolStripMenuItemExt.IsHeader = true;
            // fillColorToolStripSplitButtonExt
            this.fillColorToolStripSplitButtonExt.ForeColor = Color.FromArgb(68, 68, 68);
            this.fillColorToolStripSplitButtonExt.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.fillColorToolStripSplitButtonExt.ImageAlign = ContentAlignment.MiddleCenter;
            this.fillColorToolStripSplitButtonExt.ImageTransparentColor = Color.Magenta;
            this.fillColorToolStripSplitButtonExt.Name = "FillColorCustomToolStripButton";
            this.fillColorToolStripSplitButtonExt.Size = new Size(35, 23);
            this.fillColorToolStripSplitButtonExt.AutoSize = false;
            // The fill color button starts with yellow as its picker's selected color, separate
            // from fillColorPicker.SelectedColor, which stays empty.
            this.fillColorToolStripSplitButtonExt.PickerSelectedColor = Color.Yellow;
            // The picker configured above becomes the content of this button's drop-down. Size is
            // a struct, so the drop-down receives a copy of the picker's size at this moment, and
            // a later change to the picker's size does not follow automatically.
            this.fillColorToolStripSplitButtonExt.DropDown = new ToolStripDropDownExt(fillColorPicker);
            this.fillColorToolStripSplitButtonExt.DropDown.Size = fillColorPicker.Size;
            //fontColorToolStripSplitButtonExt
            this.fontColorToolStripSplitButtonExt.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.fontColorToolStripSplitButtonExt.ImageAlign = ContentAlignment.MiddleCenter;
            this.fontColorToolStripSplitButtonExt.ImageTransparentColor = Color.Magenta;
            this.fontColorToolStripSplitButtonExt.Name = "FontColorCustomToolStripButton";
            this.fontColorToolStripSplitButtonExt.Size = new Size(35, 23);
            this.fontColorToolStripSplitButtonExt.AutoSize = false;
            // The font color button starts with red as its picker's selected color.
            this.fontColorToolStripSplitButtonExt.PickerSelectedColor = Color.Red;
            this.fontColorToolStripSplitButtonExt.DropDown = new ToolStripDropDownExt(fontColorPicker);
            // For the font color drop-down the picker size sets a minimum, not a fixed size, so
            // the drop-down may grow larger than the picker but not smaller.
            this.fontColorToolStripSplitButtonExt.DropDown.MinimumSize = fontColorPicker.Size;
            // toolStripSeparator11
            toolStripSeparator11.Name = "FontPanelToolStripSeparator";
            toolStripSeparator11.AutoSize = false;
            // A 1×27 separator draws a thin vertical line the full height of the second row. The
            // 2-pixel left and right margins space it from its neighbours.
            toolStripSeparator11.Size = new Size(1, 27);
            toolStripSeparator11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            // toolStripSeparator14
            toolStripSeparator14.Name = "FontPanelToolStripSeparator1";
            toolStripSeparator14.AutoSize = false;
            toolStripSeparator14.Size = new Size(1, 27);
            toolStripSeparator14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            // Above 96 DPI, the border split button and every border choice scale their image to
            // fit the item. At 96 DPI or below, images are drawn at their natural size. For
            // example, at 144 DPI each item is converted to a larger device size and its icon is
            // stretched to fit. At 96 DPI the icon is drawn pixel for pixel.
            if (DpiAware.GetCurrentDpi() > 96f)
            {
                this.borderStyleToolStripSplitButton.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                bottomBorder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                topBotder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                leftBorder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                rightBorder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                alBorder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                outSideBorder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                thickBoxBorder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                topBottomBorder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                moreBordersMenu.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                noBorder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                topThickBottomBorder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                thickBottomBorder.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            }
            else
            {
                this.borderStyleToolStripSplitButton.ImageScaling = ToolStripItemImageScaling.None;
                bottomBorder.ImageScaling = ToolStripItemImageScaling.None;
                topBotder.ImageScaling = ToolStripItemImageScaling.None;
                leftBorder.ImageScaling = ToolStripItemImageScaling.None;
                rightBorder.ImageScaling = ToolStripItemImageScaling.None;
                alBorder.ImageScaling = ToolStripItemImageScaling.None;
                outSideBorder.ImageScaling = ToolStripItemImageScaling.None;
                thickBoxBorder.ImageScaling = ToolStripItemImageScaling.None;
                topBottomBorder.ImageScaling = ToolStripItemImageScaling.None;
                moreBordersMenu.ImageScaling = ToolStripItemImageScaling.None;
                noBorder.ImageScaling = ToolStripItemImageScaling.None;
                topThickBottomBorder.ImageScaling = ToolStripItemImageScaling.None;
                thickBottomBorder.ImageScaling = ToolStripItemImageScaling.None;
            }
            // Above 168 DPI (175% of the 96 base), the Icons_200dpi bitmaps are loaded further
            // down, and these five buttons draw them unscaled. At 168 DPI or below, these buttons
            // keep the WinForms default, SizeToFit.
            if (DpiAware.GetCurrentDpi() > 168f)
            {
                this.boldToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
                this.italicToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
                this.underlineToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
                this.shrinkFontSizeToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
                this.growFontSizeToolStripButton.ImageScaling = ToolStripItemImageScaling.None;

            }
            // The two color buttons draw their image unscaled at any DPI above 96. At 96 DPI or
            // below they keep the default SizeToFit. The icons chosen at the end of the method
            // depend on the same DPI ranges.
            if (DpiAware.GetCurrentDpi() > 96f)
            {
                this.fontColorToolStripSplitButtonExt.ImageScaling = ToolStripItemImageScaling.None;
                this.fillColorToolStripSplitButtonExt.ImageScaling = ToolStripItemImageScaling.None;
            }
            
        // The bottom border is the starting choice, which matches the BottomBorder icon given to
        // the split button itself further down. The reference is stored before the item is added
        // to the drop-down.
        SelectedBorderItem = bottomBorder;
        // The drop-down order is fixed here. It runs: heading, four single-side borders,
        // separator, no/all/outside/thick-box borders, separator, three top-and-bottom variants,
        // separator, then More Borders. Inserting a choice means placing it within this array.
        this.borderStyleToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] { this.bordersToolStripMenuItemExt, bottomBorder, topBotder, leftBorder, rightBorder, toolStripSeparator3, noBorder, alBorder, outSideBorder, thickBoxBorder, toolStripSeparator6, thickBottomBorder, topBottomBorder, topThickBottomBorder, toolStripSeparator10, moreBordersMenu });
            // This fills the second row. Bold, italic and underline come first, then a separator,
            // the border split button, another separator, and finally the fill and font color
            // buttons.
            this.boldToolStripPanel.Items.AddRange(new ToolStripItem[] { this.boldToolStripButton, this.italicToolStripButton, this.underlineToolStripButton, toolStripSeparator11, this.borderStyleToolStripSplitButton, toolStripSeparator14, this.fillColorToolStripSplitButtonExt, this.fontColorToolStripSplitButtonExt });

            // The font name box is a Control, not a ToolStripItem, so it has to be wrapped in a
            // ToolStripControlHost before it can sit in a tool strip panel beside the size box.
            ToolStripControlHost fontNameHost = new ToolStripControlHost(this.fontNameComboBox);
            // This fills the first row: font name, font size, grow, then shrink.
            this.fontSizeToolStripPanel.Items.AddRange(new ToolStripItem[] { fontNameHost, this.fontSizeComboBoxExt, this.growFontSizeToolStripButton, this.shrinkFontSizeToolStripButton });

            // The size row is added before the style row, so it appears first in the two-row outer
            // panel.
            this.fontToolStripPanel.Items.AddRange(new ToolStripItem[] { this.fontSizeToolStripPanel, this.boldToolStripPanel });
            // The outer panel is the strip's only item, so the whole group is laid out inside it.
            this.fontToolStrip.Items.AddRange(new ToolStripItem[] { this.fontToolStripPanel });

            // Above 168 DPI the Icons_200dpi set is loaded, and otherwise the standard Icons set
            // is loaded. Exactly 168 counts as standard. For example, 192 DPI loads
            // Icons_200dpi.Bold.png, while 144 DPI loads Icons.Bold.png.
            if (DpiAware.GetCurrentDpi() > 168f)
            {
                // Each icon is read from a manifest resource of the assembly that holds the
                // Spreadsheet type, by its full name. If a name does not match an embedded
                // resource, GetManifestResourceStream returns null and the Bitmap constructor
                // throws, so a rename must be made in both the resource and this string.
                this.boldToolStripButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Bold.png"));
                this.italicToolStripButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Italic.png"));
                this.underlineToolStripButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Underline.png"));
                this.growFontSizeToolStripButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.GrowFontSize.png"));
                this.shrinkFontSizeToolStripButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ShrinkFontSize.png"));
                // The split button starts with the bottom border icon, which matches
                // SelectedBorderItem set above.
                this.borderStyleToolStripSplitButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.BottomBorder.png"));
                bottomBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.BottomBorder.png"));
                topBotder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TopBorder.png"));
                leftBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.LeftBorder.png"));
                rightBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.RightBorder.png"));
                noBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.NoBorder.png"));
                alBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.AllBorder.png"));
                outSideBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.OutSideBorder.png"));
                thickBoxBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ThickBorder.png"));
                thickBottomBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ThickBottomBorder.png"));
                topBottomBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TopBottomBorder.png"));
                topThickBottomBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TopThickBottomBorder.png"));
                // More Borders reuses the AllBorder icon, the same bitmap file as the all-borders
                // choice. The standard branch below does the same.
                moreBordersMenu.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.AllBorder.png"));
                this.fillColorToolStripSplitButtonExt.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.FillColor.png"));
                this.fontColorToolStripSplitButtonExt.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ForeColor.png"));
                
                // fontToolStrip gets its own small icon, separate from the icons of the items
                // inside it.
                this.fontToolStrip.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.FontColorSmall.png"));
            }
            else
            {
                // At 168 DPI and below, the standard icons are used. Every item that gets an image
                // in the branch above gets one here too, so no button is left blank.
                this.boldToolStripButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Bold.png"));
                this.italicToolStripButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Italic.png"));
                this.underlineToolStripButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Underline.png"));
                this.growFontSizeToolStripButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.GrowFontSize.png"));
                this.shrinkFontSizeToolStripButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ShrinkFontSize.png"));
                this.borderStyleToolStripSplitButton.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.BottomBorder.png"));
                bottomBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.BottomBorder.png"));
                topBotder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TopBorder.png"));
                leftBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.LeftBorder.png"));
                rightBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.RightBorder.png"));
                noBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.NoBorder.png"));
                alBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.AllBorder.png"));
                outSideBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.OutSideBorder.png"));
                thickBoxBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ThickBorder.png"));
                thickBottomBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ThickBottomBorder.png"));
                topBottomBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TopBottomBorder.png"));
                topThickBottomBorder.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TopThickBottomBorder.png"));
                moreBordersMenu.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.AllBorder.png"));
                this.fillColorToolStripSplitButtonExt.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.FillColor.png"));
                this.fontColorToolStripSplitButtonExt.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ForeColor.png"));
                this.fontToolStrip.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.FontColorSmall.png"));
            }

            // This check runs after the branch above and overwrites only the two color icons, and
            // only for DPI strictly between 96 and 168. For example, at 120 or 144 DPI the color
            // buttons show FillColor1 and ForeColor1 from Icons_200dpi instead of the standard
            // files. At exactly 96 or exactly 168 they keep the icons loaded above.
            if (DpiAware.GetCurrentDpi() > 96f && DpiAware.GetCurrentDpi() < 168f)
            {
                this.fillColorToolStripSplitButtonExt.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.FillColor1.png"));
                this.fontColorToolStripSplitButtonExt.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ForeColor1.png"));
            }
            // This text is the same Font resource string used as the panel caption. It is shown on
            // the strip's collapsed drop-down button.
            this.fontToolStrip.CollapsedDropDownButtonText = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Font;
        }

        #endregion
    }
}

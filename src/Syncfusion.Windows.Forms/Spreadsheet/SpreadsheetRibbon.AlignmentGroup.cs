/*
 * Builds the Alignment group of the spreadsheet ribbon. It creates the buttons, drop-downs and
 * panels, styles and sizes each one, then nests them into the already existing alignmentToolStrip.
 * The strip ends up holding, in order: a two-row panel of vertical and horizontal alignment
 * buttons, a two-row panel with the rotate drop-down above the indent buttons, a tall separator,
 * and a two-row panel with Wrap Text above the merge split button. Screen DPI is read twice at the
 * end: above 96 the merge menu images scale to fit, and above 168 every icon comes from the
 * high-resolution embedded set. No click handlers are attached in this method.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms;
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    #region /SpreadsheetRibbon
    /// <summary>
    /// Represents SpreadsheetRibbon control.
    /// </summary>
    [ToolboxBitmap(typeof(SpreadsheetRibbon), "ToolboxIcons.SpreadsheetRibbon.bmp")]
    public partial class SpreadsheetRibbon : RibbonControlAdv, ISpreadsheetRibbonControlAdvNotifier, ISpreadsheetBackStageNotifier, IVisualStyle
    {
        #region Methods
        #region Internal Methods
        /// <summary>
        /// Creates every item it uses except alignmentToolStrip, which must already be constructed,
        /// since its properties are set and its Items filled with no null check. Buttons, panels
        /// and rotate entries go into fields so other members of the partial class can reach them.
        /// The three separators and four merge menu entries are locals, reachable afterwards only
        /// through the collections they are added to. A second call would build a fresh set of
        /// items and append them to the strip again.
        /// </summary>
        void InitializeAlignment()
        {
            //Initialize alignment toolstrip.
            this.alignmentToolStripPanel = new ToolStripPanelItem();
            // Two of these panels, vertical and horizontal alignment, are later nested inside
            // alignmentToolStripPanel, and indentOrientToolStripPanel is nested inside
            // textOrientationToolStripPanel. The rest are added straight to the strip.
            this.hAlignmentToolStripPanel = new ToolStripPanelItem();
            this.vAlignmentToolStripPanel = new ToolStripPanelItem();
            this.rotateToolStripPanel = new ToolStripPanelItem();
            this.textOrientationToolStripPanel = new ToolStripPanelItem();
            this.indentOrientToolStripPanel = new ToolStripPanelItem();
            this.wrapTextToolStripPanel = new ToolStripPanelItem();

            // Separators are sized by hand below with AutoSize off. The first two close the
            // vertical and horizontal alignment rows, and the third divides the text orientation
            // panel from the wrap text panel.
            ToolStripSeparator alignmentToolStripSeperator = new ToolStripSeparator();
            ToolStripSeparator alignmentToolStripSeperator1 = new ToolStripSeparator();
            ToolStripSeparator indentOrientToolStripSerperator = new ToolStripSeparator();

            // Nine plain buttons, one ToolStripSplitButtonExt for merging and one standard
            // drop-down button for rotation. The split button has a main action plus a menu, while
            // a ToolStripDropDownButton only opens its menu.
            this.topAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.centerAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.bottomAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.leftAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.centerHAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.rightAlignToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.increaseIndentToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.decreaseIndentToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.wrapTextToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mergeToolStripSplitButton = new ToolStripSplitButtonExt();
            this.rotateToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();

            // The merge entries are standard menu items, while the rotate entries below are
            // ToolStripMenuItemExt instances, each given the IsDrawImage flag.
            ToolStripMenuItem mergeandCenterToolStripMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem mergeAcrossToolStripMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem mergeCellsToolStripMenuItem = new ToolStripMenuItem();
            ToolStripMenuItem unmergeCellsToolStripMenuItem = new ToolStripMenuItem();
            this.counterClockwiseToolStripMenuItem = new ToolStripMenuItemExt();
            this.clockWiseToolStripMenuItem = new ToolStripMenuItemExt();
            this.rotateTextUpToolStripMenuItem = new ToolStripMenuItemExt();
            this.rotateTextDownStripMenuItem = new ToolStripMenuItemExt();

            // Dock None together with a fixed Location and Size places the group at an explicit
            // spot in the ribbon tab instead of stretching it.
            this.alignmentToolStrip.Dock = DockStyle.None;
            // Text colours follow a fixed scheme: 59,59,59 for the strip, 68,68,68 for every
            // button and menu entry, and black for the panels.
            this.alignmentToolStrip.ForeColor = Color.FromArgb(59, 59, 59);
            this.alignmentToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            // Cleared here and assigned again at the end of the method, once the DPI check has
            // picked the icon set.
            this.alignmentToolStrip.Image = null;
            this.alignmentToolStrip.Location = new Point(302, 1);
            this.alignmentToolStrip.Name = "AlignmentToolStrip";
            this.alignmentToolStrip.Office12Mode = false;
            // The 269 by 96 size is plain pixels, not converted through DpiAware like the rotate
            // button and menu entries further down.
            this.alignmentToolStrip.Size = new System.Drawing.Size(269, 96);
            this.alignmentToolStrip.TabIndex = 2;
            // The caption comes from GridResourceWrapper rather than a literal. The same string is
            // given to CollapsedDropDownButtonText at the end.
            this.alignmentToolStrip.Text = GridResourceWrapper.Alignment;
            this.alignmentToolStrip.Padding = new Padding(0, 5, 0, 0);
            //
            // AlignmentToolStripPanel
            //
            this.alignmentToolStripPanel.CausesValidation = false;
            this.alignmentToolStripPanel.ForeColor = Color.Black;
            this.alignmentToolStripPanel.Name = "AlignmentToolStripPanel";
            // Two rows stack the vertical alignment panel over the horizontal one, each 27 pixels
            // high, inside this 82-pixel panel.
            this.alignmentToolStripPanel.RowCount = 2;
            this.alignmentToolStripPanel.Size = new System.Drawing.Size(114, 82);
            this.alignmentToolStripPanel.Transparent = true;
            // Zero margin leaves the strip's own 5-pixel top padding as the only offset for this
            // first panel.
            this.alignmentToolStripPanel.Margin = new Padding(0);
            //
            // VAlignmentToolStripPanel
            //
            this.vAlignmentToolStripPanel.CausesValidation = false;
            // Colors 
            this.vAlignmentToolStripPanel.ForeColor = Color.Black;

            // Set default property values.
            this.vAlignmentToolStripPanel.Name = "VAlignmentToolStripPanel";
            // One row, so the three vertical alignment buttons and their closing separator sit
            // side by side.
            this.vAlignmentToolStripPanel.RowCount = 1;
            this.vAlignmentToolStripPanel.Size = new System.Drawing.Size(108, 27);
            this.vAlignmentToolStripPanel.Transparent = true;
            //
            // TopAlignToolStripButton
            //
            this.topAlignToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // Image-only display, since these buttons are given no Text.
            this.topAlignToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Magenta pixels in the icon are drawn transparent, so the embedded PNGs must use that
            // exact colour for areas meant to show the background.
            this.topAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.topAlignToolStripButton.Name = "TopAlignToolStripButton";
            // A fixed 24 by 25 in device pixels. ImageScaling stays at the ToolStripItem default
            // of SizeToFit, so a larger 200-dpi icon is shrunk into the button rather than growing
            // it.
            this.topAlignToolStripButton.Size = new System.Drawing.Size(24, 25);
            // With AutoSize on, the ToolStrip would recompute the size from the image and ignore
            // the size set above. Every item in this group that has a hand-set size turns it off
            // for this reason, except the four merge entries.
            this.topAlignToolStripButton.AutoSize = false;

            //
            // CenterAlignToolStripButton
            //
            this.centerAlignToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // Same styling as the top button; the three vertical buttons differ only in name and
            // icon.
            this.centerAlignToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.centerAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.centerAlignToolStripButton.Name = "CenterAlignToolStripButton";
            this.centerAlignToolStripButton.Size = new System.Drawing.Size(24, 25);
            this.centerAlignToolStripButton.AutoSize = false;

            //
            // BottomAlignToolStripButton
            //
            this.bottomAlignToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.bottomAlignToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bottomAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bottomAlignToolStripButton.Name = "BottomAlignToolStripButton";
            this.bottomAlignToolStripButton.Size = new System.Drawing.Size(24, 25);
            this.bottomAlignToolStripButton.AutoSize = false;

            // 
            // hAlignmentToolStrip
            // 
            this.hAlignmentToolStripPanel.CausesValidation = false;
            // Colors
            this.hAlignmentToolStripPanel.ForeColor = Color.Black;

            // Set default property values.
            this.hAlignmentToolStripPanel.Name = "HAlignmentToolStripPanel";
            // Single row holding the left, center and right buttons plus their separator.
            this.hAlignmentToolStripPanel.RowCount = 1;
            this.hAlignmentToolStripPanel.Size = new System.Drawing.Size(73, 27);
            this.hAlignmentToolStripPanel.Transparent = true;
            //
            // LeftAlignToolStripButton
            //
            this.leftAlignToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // The horizontal buttons repeat the vertical set's rules: image only, magenta
            // transparency, a fixed 24 by 25 size and AutoSize off.
            this.leftAlignToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.leftAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.leftAlignToolStripButton.Name = "LeftAlignToolStripButton";
            this.leftAlignToolStripButton.Size = new System.Drawing.Size(24, 25);
            this.leftAlignToolStripButton.AutoSize = false;

            //
            // CenterHAlignToolStripButton
            //
            this.centerHAlignToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.centerHAlignToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.centerHAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.centerHAlignToolStripButton.Name = "CenterHAlignToolStripButton";
            this.centerHAlignToolStripButton.Size = new System.Drawing.Size(24, 25);
            this.centerHAlignToolStripButton.AutoSize = false;

            //
            // RightAlignToolStripButton
            //
            this.rightAlignToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.rightAlignToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.rightAlignToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rightAlignToolStripButton.Name = "RightAlignToolStripButton";
            this.rightAlignToolStripButton.Size = new System.Drawing.Size(24, 25);
            this.rightAlignToolStripButton.AutoSize = false;
            // 
            // textOrientationToolStrip
            // 
            this.textOrientationToolStripPanel.CausesValidation = false;
            // Colors 
            this.textOrientationToolStripPanel.ForeColor = Color.Black;

            // Set default property values.
            this.textOrientationToolStripPanel.Name = "IndentOrientToolStripPanel";
            // Two rows, with the rotate drop-down on the first and the indent panel on the second.
            // This makes indentOrientToolStripPanel a child of this panel rather than of the
            // strip.
            this.textOrientationToolStripPanel.RowCount = 2;
            this.textOrientationToolStripPanel.Size = new System.Drawing.Size(130, 82);
            // The 5-pixel top padding is also given to the nested indent panel, so the two
            // paddings add up for the indent buttons.
            this.textOrientationToolStripPanel.Padding = new Padding(0, 5, 0, 0);
            this.textOrientationToolStripPanel.Transparent = true;
            // 
            // RotateToolStripSplitButton
            // 
            this.rotateToolStripDropDownButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // ImageScaling None draws the rotate icon at its native pixel size, so the chosen icon
            // set alone decides how large it appears.
            this.rotateToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rotateToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateToolStripDropDownButton.Name = "RotateToolStripSplitButton";
            // A 2-pixel top margin moves the button down inside its row.
            this.rotateToolStripDropDownButton.Margin = new Padding(0, 2, 0, 0);
            // Unlike the alignment buttons, this 40 by 25 size goes through
            // DpiAware.LogicalToDeviceUnits, so it follows the display scaling.
            this.rotateToolStripDropDownButton.Size = new Size((int)DpiAware.LogicalToDeviceUnits(40), (int)DpiAware.LogicalToDeviceUnits(25));
            this.rotateToolStripDropDownButton.ImageScaling = ToolStripItemImageScaling.None;
            // AutoSize off keeps the converted size instead of one measured from the icon and the
            // drop-down arrow.
            this.rotateToolStripDropDownButton.AutoSize = false;

            //
            // CounterClockwiseToolStripMenuItem
            //
            this.counterClockwiseToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.counterClockwiseToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.counterClockwiseToolStripMenuItem.Name = "CounterClockwiseToolStripMenuItem";
            // All four rotate entries share a 205 by 27 logical size converted through DpiAware,
            // so they line up in the drop-down.
            this.counterClockwiseToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(205), (int)DpiAware.LogicalToDeviceUnits(27));
            this.counterClockwiseToolStripMenuItem.Text = GridResourceWrapper.AngleCounterclockwise;
            // IsDrawImage belongs to ToolStripMenuItemExt and is set on all four rotate entries.
            // The plain merge entries have no such property.
            this.counterClockwiseToolStripMenuItem.IsDrawImage = true;
            // AutoSize off keeps the converted 205 by 27 size rather than one measured from the
            // caption.
            this.counterClockwiseToolStripMenuItem.AutoSize = false;

            //
            // ClockwiseToolStripMenuItem
            //
            this.clockWiseToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // Same size and image alignment as the counterclockwise entry; only the caption and
            // icon differ.
            this.clockWiseToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(205), (int)DpiAware.LogicalToDeviceUnits(27));
            this.clockWiseToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.clockWiseToolStripMenuItem.Name = "ClockwiseToolStripMenuItem";
            this.clockWiseToolStripMenuItem.Text = GridResourceWrapper.AngleClockwise;
            this.clockWiseToolStripMenuItem.IsDrawImage = true;
            this.clockWiseToolStripMenuItem.AutoSize = false;

            //
            // RotateTextUpToolStripMenuItem
            //
            this.rotateTextUpToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.rotateTextUpToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rotateTextUpToolStripMenuItem.Name = "RotateTextUpToolStripMenuItem";
            // Sized like the other rotate entries, with the caption taken from
            // GridResourceWrapper.
            this.rotateTextUpToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(205), (int)DpiAware.LogicalToDeviceUnits(27));
            this.rotateTextUpToolStripMenuItem.Text = GridResourceWrapper.RotateTextUp;
            this.rotateTextUpToolStripMenuItem.IsDrawImage = true;
            this.rotateTextUpToolStripMenuItem.AutoSize = false;

            //
            // RotateTextDownToolStripMenuItem
            //
            this.rotateTextDownStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.rotateTextDownStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rotateTextDownStripMenuItem.Name = "RotateTextDownToolStripMenuItem";
            this.rotateTextDownStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(205), (int)DpiAware.LogicalToDeviceUnits(27));
            this.rotateTextDownStripMenuItem.Text = GridResourceWrapper.RotateTextDown;
            this.rotateTextDownStripMenuItem.IsDrawImage = true;
            this.rotateTextDownStripMenuItem.AutoSize = false;

            // 
            // IndentOrientToolStrip
            // 
            this.indentOrientToolStripPanel.CausesValidation = false;
            // Colors 
            this.indentOrientToolStripPanel.ForeColor = Color.Black;

            // Set default property values.
            this.indentOrientToolStripPanel.Name = "IndentOrientToolStripPanel";
            // One row with the two indent buttons side by side. This panel sits on the second row
            // of textOrientationToolStripPanel.
            this.indentOrientToolStripPanel.RowCount = 1;
            this.indentOrientToolStripPanel.Size = new System.Drawing.Size(130, 27);
            this.indentOrientToolStripPanel.Padding = new Padding(0, 5, 0, 0);
            this.indentOrientToolStripPanel.Transparent = true;
            //
            // IncreaseIndentToolStripButton
            //
            this.increaseIndentToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.increaseIndentToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.increaseIndentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.increaseIndentToolStripButton.Name = "IncreaseIndentToolStripButton";
            // Indent buttons follow the same fixed 24 by 25, image-only rule as the alignment
            // buttons.
            this.increaseIndentToolStripButton.Size = new System.Drawing.Size(24, 25);
            this.increaseIndentToolStripButton.AutoSize = false;

            //
            // DecreaseIndentToolStripButton
            //
            this.decreaseIndentToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.decreaseIndentToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.decreaseIndentToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.decreaseIndentToolStripButton.Name = "DecreaseIndentToolStripButton";
            this.decreaseIndentToolStripButton.Size = new System.Drawing.Size(24, 25);
            this.decreaseIndentToolStripButton.AutoSize = false;

            //
            // VAlignmentToolStripPanel
            //
            this.vAlignmentToolStripPanel.CausesValidation = false;
            this.vAlignmentToolStripPanel.ForeColor = Color.Black;
            this.vAlignmentToolStripPanel.Name = "VAlignmentToolStripPanel";
            this.vAlignmentToolStripPanel.RowCount = 1;
            this.vAlignmentToolStripPanel.Size = new System.Drawing.Size(108, 27);
            this.vAlignmentToolStripPanel.Transparent = true;

            //
            // AlignmentToolStripSeperator
            //
            alignmentToolStripSeperator.Name = "AlignmentToolStripSeperator";
            // One pixel wide and 28 high, giving a thin vertical rule with a 4-pixel left margin
            // that closes the vertical alignment row.
            alignmentToolStripSeperator.Size = new System.Drawing.Size(1, 28);
            alignmentToolStripSeperator.AutoSize = false;
            alignmentToolStripSeperator.Margin = new Padding(4, 0, 0, 0);

            //
            // AlignmentToolStripSeperator1
            //
            alignmentToolStripSeperator1.Name = "AlignmentToolStripSeperator1";
            // Same thin rule, closing the horizontal alignment row.
            alignmentToolStripSeperator1.Size = new System.Drawing.Size(1, 28);
            alignmentToolStripSeperator1.AutoSize = false;
            alignmentToolStripSeperator1.Margin = new Padding(4, 0, 0, 0);

            //
            // WrapTextToolStripPanel
            //
            this.wrapTextToolStripPanel.CausesValidation = false;
            this.wrapTextToolStripPanel.ForeColor = Color.Black;

            // Set default property values.
            this.wrapTextToolStripPanel.Name = "WrapTextToolStripPanel";
            // Two rows, with Wrap Text on top and the merge split button below. Worked example: 25
            // for Wrap Text, plus 25 and a 4-pixel top margin for merge, plus 5 of padding, totals
            // 59 inside the 82-pixel height. The 130-wide merge button plus 1 pixel of left
            // padding fits the 138 width.
            this.wrapTextToolStripPanel.RowCount = 2;
            this.wrapTextToolStripPanel.Size = new System.Drawing.Size(138, 82);
            this.wrapTextToolStripPanel.Transparent = true;
            // Adds 1 pixel on the left besides the 5 at the top; the other padded panels use 0 on
            // the left.
            this.wrapTextToolStripPanel.Padding = new Padding(1, 5, 0, 0);
            //
            // WrapTextToolStripButton
            //
            this.wrapTextToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // DisplayStyle stays at the ToolStripButton default of ImageAndText, so unlike the
            // alignment buttons this one shows its caption beside the icon.
            this.wrapTextToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wrapTextToolStripButton.Name = "WrapTextToolStripButton";
            // A fixed 85 by 25 in plain pixels, not DPI-converted, wider than the icon-only
            // buttons because it also carries text.
            this.wrapTextToolStripButton.Size = new System.Drawing.Size(85, 25);
            this.wrapTextToolStripButton.Text = GridResourceWrapper.WrapText;
            this.wrapTextToolStripButton.AutoSize = false;

            //
            // MergeToolStripSplitButton
            //
            this.mergeToolStripSplitButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // ImageScaling None draws the merge icon at native size, as with the rotate button.
            this.mergeToolStripSplitButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mergeToolStripSplitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mergeToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mergeToolStripSplitButton.Name = "MergeToolStripSplitButton";
            this.mergeToolStripSplitButton.Size = new System.Drawing.Size(130, 25);
            // The button text matches the first menu entry, so the main part of the split button
            // carries the Merge and Center caption.
            this.mergeToolStripSplitButton.Text = GridResourceWrapper.MergeAndCenter;
            this.mergeToolStripSplitButton.AutoSize = false;
            // The 4-pixel top margin separates it from the Wrap Text row above.
            this.mergeToolStripSplitButton.Margin = new Padding(0, 4, 0, 0);
            // CanApplyBackground is a ToolStripSplitButtonExt property and is turned on only for
            // this item in the group.
            this.mergeToolStripSplitButton.CanApplyBackground = true;

            //
            // MergeandCenterToolStripMenuItem
            //
            mergeandCenterToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            mergeandCenterToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            mergeandCenterToolStripMenuItem.Name = "MergeAndCenterToolStripMenuItem";
            // Merge entries use 169 by 22 logical units, converted like the rotate entries.
            // AutoSize is not turned off for them, so the menu can still resize them to their
            // content.
            mergeandCenterToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(169), (int)DpiAware.LogicalToDeviceUnits(22));
            mergeandCenterToolStripMenuItem.Text = GridResourceWrapper.MergeAndCenter;

            //
            // MergeAcrossToolStripMenuItem
            //
            mergeAcrossToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            mergeAcrossToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            mergeAcrossToolStripMenuItem.Name = "MergeAcrossToolStripMenuItem";
            mergeAcrossToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(169), (int)DpiAware.LogicalToDeviceUnits(22));
            mergeAcrossToolStripMenuItem.Text = GridResourceWrapper.MergeAcross;

            //
            // MergeCellsToolStripMenuItem
            //
            mergeCellsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // Merge Cells and Unmerge Cells place their images at MiddleRight, whereas Merge and
            // Center and Merge Across use MiddleCenter.
            mergeCellsToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            mergeCellsToolStripMenuItem.Name = "MergeCellsToolStripMenuItem";
            mergeCellsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(169), (int)DpiAware.LogicalToDeviceUnits(22));
            mergeCellsToolStripMenuItem.Text = GridResourceWrapper.MergeCells;

            //
            // UnmergeCellsToolStripMenuItem
            //
            unmergeCellsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            unmergeCellsToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            unmergeCellsToolStripMenuItem.Name = "UnmergeCellsToolStripMenuItem";
            unmergeCellsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(169), (int)DpiAware.LogicalToDeviceUnits(22));
            unmergeCellsToolStripMenuItem.Text = GridResourceWrapper.UnMergeCells;

            // Set default property values.        
            indentOrientToolStripSerperator.Name = "IndentOrientToolStripSerperator";
            // At 63 high, more than twice the 28 of the row separators, this separator spans both
            // rows of the group between the text orientation and wrap text panels. It has 2-pixel
            // margins on each side.
            indentOrientToolStripSerperator.Size = new System.Drawing.Size(1, 63);
            indentOrientToolStripSerperator.AutoSize = false;
            indentOrientToolStripSerperator.Margin = new Padding(2, 0, 2, 0);

            // Set vertical alignment
            this.vAlignmentToolStripPanel.Items.AddRange(new ToolStripItem[]{this.topAlignToolStripButton,
                                           this.centerAlignToolStripButton,
                                           this.bottomAlignToolStripButton,
                                           alignmentToolStripSeperator });
            // Set horizontal alignment
            this.hAlignmentToolStripPanel.Items.AddRange(new ToolStripItem[]{this.leftAlignToolStripButton,
                                           this.centerHAlignToolStripButton,
                                           this.rightAlignToolStripButton,
                                           alignmentToolStripSeperator1});

            //Add vertical alignment in alignment panel
            this.alignmentToolStripPanel.Items.AddRange(new ToolStripItem[] { this.vAlignmentToolStripPanel, hAlignmentToolStripPanel });

            // Set indent alignment
            this.indentOrientToolStripPanel.Items.AddRange(new ToolStripItem[]{this.increaseIndentToolStripButton,
                                           this.decreaseIndentToolStripButton});
            // Set text orientation
            this.textOrientationToolStripPanel.Items.AddRange(new ToolStripItem[]{this.rotateToolStripDropDownButton,
                                           this.indentOrientToolStripPanel});

            // Drop-down order is counterclockwise, clockwise, up, down. The button's own image
            // below loads the same resource as the counterclockwise entry.
            this.rotateToolStripDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.counterClockwiseToolStripMenuItem,
            this.clockWiseToolStripMenuItem,
            this.rotateTextUpToolStripMenuItem,this.rotateTextDownStripMenuItem});
            // Set the merge center
            this.mergeToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mergeandCenterToolStripMenuItem,
            mergeAcrossToolStripMenuItem,
            mergeCellsToolStripMenuItem,
            unmergeCellsToolStripMenuItem});

            // Set the wrap text
            this.wrapTextToolStripPanel.Items.AddRange(new ToolStripItem[]{this.wrapTextToolStripButton,
                                           this.mergeToolStripSplitButton});

            // Add alignments into ribbon control
            this.alignmentToolStrip.Items.AddRange(new ToolStripItem[] { this.alignmentToolStripPanel, this.textOrientationToolStripPanel, indentOrientToolStripSerperator, this.wrapTextToolStripPanel });

            // First DPI check. Any value above the 96 baseline, for example 120 at 125% scaling,
            // sets the four merge entries to SizeToFit so their icons fit the item. The rotate
            // entries get no ImageScaling value here.
            if (DpiAware.GetCurrentDpi() > 96)
            {
                mergeandCenterToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                mergeAcrossToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                mergeCellsToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                unmergeCellsToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            }
            else
            {
                // At 96 DPI or below, the merge icons are drawn unscaled at native size.
                mergeandCenterToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
                mergeAcrossToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
                mergeCellsToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
                unmergeCellsToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            }


            // Second DPI check picks the icon set. Above 168, for example 192 at 200% scaling,
            // every image comes from the Icons_200dpi resources. At 168 and below, including 144
            // at 150%, the standard Icons set is used while the merge entries keep SizeToFit from
            // the check above.
            if (DpiAware.GetCurrentDpi() > 168)
            {
                // Each name must match an embedded resource exactly. A missing one makes
                // GetManifestResourceStream return null and the Bitmap constructor throw, leaving
                // the group half built. The stream is not closed here; GDI+ needs a bitmap's
                // source stream to stay open for that bitmap's lifetime.
                topAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TopAlign.png"));
                centerAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.MiddleAlign.png"));
                bottomAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.BottomAlign.png"));
                leftAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.LeftAlign.png"));
                centerHAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CenterAlign.png"));
                rightAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.RightAlign.png"));
                increaseIndentToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.IncreaseIndent.png"));
                decreaseIndentToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.DecreaseIndent.png"));
                wrapTextToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.WrapText.png"));
                mergeToolStripSplitButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Merge.png"));
                // The rotate drop-down button reuses the counterclockwise icon, so it and its
                // first menu entry load the same resource into two separate bitmaps.
                rotateToolStripDropDownButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.AngularCounterclockwise.png"));
                mergeandCenterToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.MergeandCenter.png"));
                mergeAcrossToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.MergeandAcross.png"));
                mergeCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.MergeCells.png"));
                unmergeCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.UnMergeCells.png"));
                counterClockwiseToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.AngularCounterclockwise.png"));
                clockWiseToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.AngleClockwise.png"));
                rotateTextDownStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.RotateTextDown.png"));
                rotateTextUpToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.RotateTextUp.png"));
                // The strip's own image uses the horizontal center alignment icon, the same
                // resource as centerHAlignToolStripButton, loaded into its own bitmap.
                alignmentToolStrip.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CenterAlign.png"));
            }
            else
            {
                // Standard-resolution set. File names mirror the 200-dpi branch one for one, so a
                // new icon has to be added to both resource folders and both branches.
                topAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TopAlign.png"));
                centerAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.MiddleAlign.png"));
                bottomAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.BottomAlign.png"));
                leftAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.LeftAlign.png"));
                centerHAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CenterAlign.png"));
                rightAlignToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.RightAlign.png"));
                increaseIndentToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.IncreaseIndent.png"));
                decreaseIndentToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.DecreaseIndent.png"));
                wrapTextToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.WrapText.png"));
                mergeToolStripSplitButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Merge.png"));
                rotateToolStripDropDownButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.AngularCounterclockwise.png"));
                mergeandCenterToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.MergeandCenter.png"));
                mergeAcrossToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.MergeandAcross.png"));
                mergeCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.MergeCells.png"));
                unmergeCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.UnMergeCells.png"));
                counterClockwiseToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.AngularCounterclockwise.png"));
                clockWiseToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.AngleClockwise.png"));
                rotateTextDownStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.RotateTextDown.png"));
                rotateTextUpToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.RotateTextUp.png"));
                alignmentToolStrip.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CenterAlign.png"));
            }
            // Set last, after the strip image, to the same Alignment caption as the strip's Text.
            this.alignmentToolStrip.CollapsedDropDownButtonText = GridResourceWrapper.Alignment;
        }
        #endregion
        #endregion
    }
    #endregion
}

/*
 * Builds the Cells group of the spreadsheet ribbon: a tool strip with three large drop-down
 * buttons whose menus insert, delete and format cells, rows, columns and sheets. All controls are
 * created first. Each one then gets a name, text from GridResourceWrapper, a fixed DPI-scaled size
 * and a text color, and is attached to its parent through AddRange in display order. Icons are PNG
 * resources embedded in the assembly that defines Spreadsheet, and one of two resource folders is
 * chosen by comparing the current DPI with 168. The strip itself, cellsToolStrip, is not created
 * here and must already exist when InitializeCells runs, because its properties are set directly.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Shared;
using System.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    public partial class SpreadsheetRibbon : RibbonControlAdv, ISpreadsheetRibbonControlAdvNotifier, ISpreadsheetBackStageNotifier, IVisualStyle
    {
        /// <summary>
        /// Builds the Cells ribbon group: the strip, the Insert, Delete and Format drop-down
        /// buttons, their menu items and the DPI-dependent icons. Every item used here must be
        /// created before the AddRange calls that place it.
        /// </summary>
        private void InitializeCells()
        {
            // The Format button and the separators are locals, so only this method can reach them.
            // The other items are fields so that code elsewhere can update them.
            this.deleteDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            // The Format button is created here but configured only after the Insert and Delete
            // menus are built. It is still placed on the strip near the top, so the strip holds it
            // while its properties are being filled in. WinForms allows setting item properties
            // after the item has been added.
            var formatDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            // The Insert button is created after the Delete button but is still shown first on the
            // strip. Placement depends only on the order of the AddRange arrays, not on the order
            // of creation.
            this.insertDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            // These menu items are ToolStripMenuItemExt from the Tools namespace. That type
            // supplies the IsHeader, IsDrawImage and IsImageBackground properties assigned further
            // down, which a plain ToolStripMenuItem does not have.
            this.insertCellsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.insertCopiedCellsMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.insertCutCellsMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.insertSheetRowsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.insertSheetColumnToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.insertSheetToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            // The Delete menu has four actions against six in the Insert menu. It has no
            // counterparts for the copied-cells and cut-cells entries.
            this.deleteCellsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.deleteSheetRowsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.deleteSheetColumnToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.deleteSheetToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.rowHeightToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.autoFitRowHeightToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.columnWidthToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.autoFitColumnWidthToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.defaultWidthToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            // This item runs no action of its own. It hosts a nested submenu, and the six hide and
            // unhide items created after it become its children, not direct children of the Format
            // menu.
            this.hideAndUnHideToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.renameSheetToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.protectSheetToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.lockCellsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.hideRowsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.hideColumnsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.hideSheetsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.unhideRowsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.unhideColumnsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.unhideSheetsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.formatCellsToolStripMenuItem = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            // Six separators are created here, and each one is used exactly once: two in the
            // Insert menu, two in the Delete menu, one in Format and one in the Hide and Unhide
            // submenu. A ToolStripItem belongs to a single collection, so adding one separator to
            // a second menu would move it out of the first.
            var deleteHorizontalToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            var insertHorizontalToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            var deleteHorizontalToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            var deleteHorizontalToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            var rowHorizontalToolStripSeparatorExt = new System.Windows.Forms.ToolStripSeparator();
            var hideAndUnHideHorizontalToolStripSeparatorExt = new System.Windows.Forms.ToolStripSeparator();
            // The four items from here on are created last but each one opens a section of the
            // Format menu. Only the order of the AddRange list decides where they appear, not the
            // order of creation.
            this.cellSizeMenuItemExt = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.visibilityMenuItemExt = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.organizeSheetsMenuItemExt = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            this.protectionMenuItemExt = new Syncfusion.Windows.Forms.Tools.ToolStripMenuItemExt();
            // cellsToolStrip
            this.cellsToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            // This ForeColor is overwritten by the assignment after Text below. The strip
            // therefore ends with RGB 68, 68, 68, the same as every button and action item in the
            // group, and changing only this line has no visible effect.
            this.cellsToolStrip.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            // With a hidden grip the strip draws no handle, so it offers nothing the user can drag
            // it by.
            this.cellsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            // The group image starts empty. It is assigned per DPI near the end of this method.
            this.cellsToolStrip.Image = null;
            // Items appear left to right as Insert, Delete, Format.
            this.cellsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertDropDownButton,
            this.deleteDropDownButton, formatDropDownButton,});
            // The location is a fixed pixel offset and, unlike Size below, is not passed through
            // DpiAware. At 144 DPI the strip keeps X = 934 while its width grows to 268 pixels.
            this.cellsToolStrip.Location = new System.Drawing.Point(934, 1);
            // Name is the key that ToolStrip item collections use in Find and in their string
            // indexer. Renaming an item changes what such lookups return, independently of the C#
            // field name.
            this.cellsToolStrip.Name = "CellsToolStrip";
            this.cellsToolStrip.Office12Mode = false;
            // Logical sizes go through DpiAware and are truncated to int. At 144 DPI (150%), 179 x
            // 96 becomes 268 x 144 (268.5 truncated). All later sizes follow the same rule.
            this.cellsToolStrip.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(179f), (int)DpiAware.LogicalToDeviceUnits(96f));
            // ShowLauncher false means no launcher button is drawn in this group's caption area.
            this.cellsToolStrip.ShowLauncher = false;
            this.cellsToolStrip.TabIndex = 5;
            // The same resource string is reused at the end of the method as the collapsed-button
            // text, so the caption and the collapsed label always show the same wording.
            this.cellsToolStrip.Text = GridResourceWrapper.Cells;
            this.cellsToolStrip.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);

            // insertDropDownButton
            this.insertDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            // Magenta pixels in the icon bitmaps are drawn as transparent.
            this.insertDropDownButton.ImageTransparentColor = Color.Magenta;
            this.insertDropDownButton.Name = "InsertDropDownButton";
            // The three button widths, 52 + 56 + 64 = 172 logical units, fit inside the strip's
            // 179-unit width.
            this.insertDropDownButton.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(52f), (int)DpiAware.LogicalToDeviceUnits(79f));
            this.insertDropDownButton.Text = GridResourceWrapper.Insert;
            this.insertDropDownButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // ImageAboveText stacks the icon over the label. This large-button layout is used by
            // all three buttons on the strip and fits within their 79-unit height.
            this.insertDropDownButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // The 2-unit top margin is not DPI-scaled. It is applied to all three buttons, so they
            // stay aligned.
            this.insertDropDownButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            // With AutoSize off, the drop-down does not size itself from its items. MinimumSize
            // sets the floor, so it must be kept in step with the item widths below.
            this.insertDropDownButton.DropDown.AutoSize = false;
            // At 120 DPI this minimum becomes 218 x 145 pixels (218.75 truncated; 145 exact),
            // which matches the 218-pixel width each Insert item gets from its own 175-unit Size.
            this.insertDropDownButton.DropDown.MinimumSize = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(116f));

            // insertCellsToolStripMenuItem
            this.insertCellsToolStripMenuItem.Name = "InsertRowsToolStripMenuItem";
            // At 192 DPI this Size becomes exactly 350 x 50. The six Insert actions of 25 units
            // each total 150 units, already more than the 116-unit minimum height of the
            // drop-down.
            this.insertCellsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.insertCellsToolStripMenuItem.Text = GridResourceWrapper.InsertCells;
            // MiddleLeft keeps every label at the left edge, so entries with texts of different
            // lengths start in the same column beside their icons.
            this.insertCellsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.insertCellsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // AutoSize is off so the DPI-scaled Size set above is kept instead of being recomputed
            // from the text.
            this.insertCellsToolStripMenuItem.AutoSize = false;
            // Insert Cells starts disabled. Its Enabled state is left for code elsewhere to
            // change.
            this.insertCellsToolStripMenuItem.Enabled = false;
            // insertCopiedCellsMenuItem
            this.insertCopiedCellsMenuItem.Name = "InsertCopiedCellsMenuItem";
            this.insertCopiedCellsMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.insertCopiedCellsMenuItem.Text = GridResourceWrapper.InsertCopiedCells;
            this.insertCopiedCellsMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.insertCopiedCellsMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.insertCopiedCellsMenuItem.AutoSize = false;
            // Unlike Insert Cells, the copied-cells and cut-cells entries start enabled.
            this.insertCopiedCellsMenuItem.Enabled = true;
            // insertCutCellsMenuItem
            this.insertCutCellsMenuItem.Name = "InsertCutCellsMenuItem";
            this.insertCutCellsMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.insertCutCellsMenuItem.Text = GridResourceWrapper.InsertCutCells;
            this.insertCutCellsMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.insertCutCellsMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.insertCutCellsMenuItem.AutoSize = false;
            // Enabled true is the ToolStripItem default. Among the items in this group, only
            // Insert Cells and Unhide Sheets start disabled.
            this.insertCutCellsMenuItem.Enabled = true;
            // insertSheetRowsToolStripMenuItem
            this.insertSheetRowsToolStripMenuItem.Name = "InsertSheetRowsToolStripMenuItem";
            this.insertSheetRowsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(25f));
            // Here AutoSize is turned off right after Size and before Text is assigned, so
            // assigning the label cannot resize the item.
            this.insertSheetRowsToolStripMenuItem.AutoSize = false;
            this.insertSheetRowsToolStripMenuItem.Text = GridResourceWrapper.InsertRow;
            this.insertSheetRowsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.insertSheetRowsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // insertSheetColumnToolStripMenuItem
            this.insertSheetColumnToolStripMenuItem.Name = "InsertSheetColumnToolStripMenuItem";
            this.insertSheetColumnToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.insertSheetColumnToolStripMenuItem.AutoSize = false;
            this.insertSheetColumnToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.insertSheetColumnToolStripMenuItem.Text = GridResourceWrapper.InsertColumn;
            this.insertSheetColumnToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // insertSheetToolStripMenuItem
            this.insertSheetToolStripMenuItem.Name = "InsertSheetToolStripMenuItem";
            this.insertSheetToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.insertSheetToolStripMenuItem.AutoSize = false;
            this.insertSheetToolStripMenuItem.Text = GridResourceWrapper.InsertSheet;
            this.insertSheetToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.insertSheetToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);

            // The order here is the on-screen order. Separators split cell insertion, row and
            // column insertion, and sheet insertion into three groups.
            this.insertDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertCellsToolStripMenuItem,
            this.insertCopiedCellsMenuItem,
            this.insertCutCellsMenuItem,
            insertHorizontalToolStripSeparator1,
            this.insertSheetRowsToolStripMenuItem,
            this.insertSheetColumnToolStripMenuItem,
            deleteHorizontalToolStripSeparator2,
            this.insertSheetToolStripMenuItem});
            // deleteDropDownButton
            this.deleteDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            // As on the other two buttons, magenta is the transparency key. Any area of the Delete
            // icons meant to let the ribbon show through must use that exact color.
            this.deleteDropDownButton.ImageTransparentColor = Color.Magenta;
            this.deleteDropDownButton.Name = "DeleteDropDownButton";
            // Delete's 56-unit width lies between Insert's 52 and Format's 64. At 144 DPI the
            // three buttons are 78, 84 and 96 pixels wide, all whole numbers.
            this.deleteDropDownButton.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(56f), (int)DpiAware.LogicalToDeviceUnits(79f));
            this.deleteDropDownButton.Text = GridResourceWrapper.Delete;
            this.deleteDropDownButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.deleteDropDownButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.deleteDropDownButton.DropDown.AutoSize = false;
            // The Delete menu reuses the 175 x 116 minimum of the Insert menu. Its four 25-unit
            // items total only 100 units, so here the 116-unit floor is higher than the items'
            // combined height.
            this.deleteDropDownButton.DropDown.MinimumSize = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(116f));
            this.deleteDropDownButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            // deleteCellsToolStripMenuItem
            this.deleteCellsToolStripMenuItem.Name = "DeleteCellsToolStripMenuItem";
            // Delete items use the same 175 x 25 logical size as the Insert items, so both menus
            // have items of equal width and height at any DPI.
            this.deleteCellsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.deleteCellsToolStripMenuItem.AutoSize = false;
            this.deleteCellsToolStripMenuItem.Text = GridResourceWrapper.DeleteCells;
            this.deleteCellsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // deleteSheetRowsToolStripMenuItem
            this.deleteSheetRowsToolStripMenuItem.Name = "DeleteSheetRowsToolStripMenuItem";
            this.deleteSheetRowsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.deleteSheetRowsToolStripMenuItem.AutoSize = false;
            this.deleteSheetRowsToolStripMenuItem.Text = GridResourceWrapper.DeleteRow;
            this.deleteSheetRowsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // deleteSheetColumnToolStripMenuItem
            this.deleteSheetColumnToolStripMenuItem.Name = "DeleteSheetColumnToolStripMenuItem";
            this.deleteSheetColumnToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.deleteSheetColumnToolStripMenuItem.AutoSize = false;
            this.deleteSheetColumnToolStripMenuItem.Text = GridResourceWrapper.DeleteColumn;
            this.deleteSheetColumnToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // deleteSheetToolStripMenuItem
            this.deleteSheetToolStripMenuItem.Name = "DeleteSheetToolStripMenuItem";
            this.deleteSheetToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(175f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.deleteSheetToolStripMenuItem.AutoSize = false;
            this.deleteSheetToolStripMenuItem.Text = GridResourceWrapper.DeleteSheet;
            this.deleteSheetToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);

            // Above 168 DPI (175% of the 96 DPI baseline) the 200dpi icon set is loaded; at 168
            // DPI and below, the standard set is used. The same test is repeated for the Format
            // icons, so change both together.
            if (DpiAware.GetCurrentDpi() > 168)
            {
                // Each resource name must match the embedded resource exactly, including the
                // Icons_200dpi folder segment. GetManifestResourceStream returns null for an
                // unknown name, and the Bitmap constructor then throws, which aborts ribbon setup.
                this.insertDropDownButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Insert.png"));
                this.insertCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.InsertCells.png"));
                // Insert Cells, Insert Copied Cells and Insert Cut Cells all share the InsertCells
                // image.
                this.insertCopiedCellsMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.InsertCells.png"));
                // Each call opens its own stream and builds a separate Bitmap. The three
                // cell-insert items show the same picture but never share a single Bitmap object.
                this.insertCutCellsMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.InsertCells.png"));
                this.insertSheetRowsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.InsertRow.png"));
                this.insertSheetColumnToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.InsertColumn.png"));
                this.insertSheetToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.InsertSheet.png"));
                // The Delete button's large icon is set in this branch together with the Insert
                // icons, before the Delete menu is filled. An Image can be assigned at any point
                // after the item exists.
                this.deleteDropDownButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Delete.png"));
                this.deleteCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.DeleteCells.png"));
                this.deleteSheetRowsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.DeleteRow.png"));
                this.deleteSheetColumnToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.DeleteColumn.png"));
                this.deleteSheetToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.DeleteSheet.png"));
            }
            else
            {
                // These are the standard-DPI counterparts of the 200dpi set. Every item given an
                // image above needs one here too, or it shows no icon on ordinary displays.
                this.insertDropDownButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Insert.png"));
                this.insertCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.InsertCells.png"));
                this.insertCopiedCellsMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.InsertCells.png"));
                this.insertCutCellsMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.InsertCells.png"));
                this.insertSheetRowsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.InsertRow.png"));
                this.insertSheetColumnToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.InsertColumn.png"));
                this.insertSheetToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.InsertSheet.png"));
                // ImageScaling was set to None on the buttons, so each bitmap is drawn at its own
                // pixel size. This is why the two folders supply separately sized pictures instead
                // of one image being stretched.
                this.deleteDropDownButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Delete.png"));
                this.deleteCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.DeleteCells.png"));
                this.deleteSheetRowsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.DeleteRow.png"));
                this.deleteSheetColumnToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.DeleteColumn.png"));
                this.deleteSheetToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.DeleteSheet.png"));
            }
            // Separators split the cell, row and column, and sheet actions, matching the grouping
            // of the Insert menu.
            this.deleteDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteCellsToolStripMenuItem,
            deleteHorizontalToolStripSeparator1,
            this.deleteSheetRowsToolStripMenuItem,
            this.deleteSheetColumnToolStripMenuItem,
            deleteHorizontalToolStripSeparator,
            this.deleteSheetToolStripMenuItem});
            // formatDropDownButton
            formatDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            formatDropDownButton.ImageTransparentColor = Color.Magenta;
            formatDropDownButton.Name = "FormatDropDownButton";
            // At 120 DPI the 64 x 79 Format button becomes 80 x 98 pixels, with 98.75 truncated to
            // 98.
            formatDropDownButton.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(64f), (int)DpiAware.LogicalToDeviceUnits(79f));
            formatDropDownButton.Text = GridResourceWrapper.Format;
            formatDropDownButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            formatDropDownButton.TextImageRelation = TextImageRelation.ImageAboveText;
            formatDropDownButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            formatDropDownButton.DropDown.AutoSize = false;
            // Format items are 185 units wide, matching this drop-down's minimum width. Its
            // 380-unit minimum height leaves room for the four header rows and eleven entries
            // below.
            formatDropDownButton.DropDown.MinimumSize = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(380f));
            // rowHeightToolStripMenuItem
            this.rowHeightToolStripMenuItem.Name = "RowHeightToolStripMenuItem";
            // Format actions are 27 units tall, two more than the Insert and Delete items, so 40
            // pixels at 144 DPI (40.5 truncated). Four 25-unit headers and ten 27-unit actions
            // total 4 x 25 + 10 x 27 = 370 units, which leaves 10 units of the 380-unit minimum
            // for the separator.
            this.rowHeightToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.rowHeightToolStripMenuItem.AutoSize = false;
            this.rowHeightToolStripMenuItem.Text = GridResourceWrapper.RowHeight;
            this.rowHeightToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rowHeightToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // autoFitRowHeightToolStripMenuItem
            this.autoFitRowHeightToolStripMenuItem.Name = "AutoFitRowHeightToolStripMenuItem";
            // Auto Fit Row Height gets no image in either DPI branch below, so it shows text only.
            // The same holds for the auto-fit column, default width, Hide and Unhide and Rename
            // Sheet entries, while Row Height and Column Width do carry icons.
            this.autoFitRowHeightToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.autoFitRowHeightToolStripMenuItem.AutoSize = false;
            this.autoFitRowHeightToolStripMenuItem.Text = GridResourceWrapper.AutoFitRowHeight;
            this.autoFitRowHeightToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.autoFitRowHeightToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // columnWidthToolStripMenuItem
            this.columnWidthToolStripMenuItem.Name = "ColumnWidthToolStripMenuItem";
            // Column Width opens the second half of the Cell Size section, right after the
            // separator that follows the two row entries.
            this.columnWidthToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.columnWidthToolStripMenuItem.AutoSize = false;
            this.columnWidthToolStripMenuItem.Text = GridResourceWrapper.ColumnWidth;
            this.columnWidthToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.columnWidthToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // autoFitColumnWidthToolStripMenuItem
            this.autoFitColumnWidthToolStripMenuItem.Name = "AutoFitColumnWidthToolStripMenuItem";
            this.autoFitColumnWidthToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.autoFitColumnWidthToolStripMenuItem.AutoSize = false;
            this.autoFitColumnWidthToolStripMenuItem.Text = GridResourceWrapper.AutoFitColumnWidth;
            this.autoFitColumnWidthToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.autoFitColumnWidthToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // defaultWidthToolStripMenuItem
            this.defaultWidthToolStripMenuItem.Name = "DefaultWidthToolStripMenuItem";
            // Default Width is the third column entry and the last item before the Visibility
            // header, so it still belongs to the Cell Size section.
            this.defaultWidthToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.defaultWidthToolStripMenuItem.AutoSize = false;
            this.defaultWidthToolStripMenuItem.Text = GridResourceWrapper.DefaultWidth;
            this.defaultWidthToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.defaultWidthToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // hideAndUnHideToolStripMenuItem
            this.hideAndUnHideToolStripMenuItem.Name = "HideAndUnHideToolStripMenuItem";
            this.hideAndUnHideToolStripMenuItem.AutoSize = false;
            // At 192 DPI this item is 370 x 54 pixels, the same as every other Format action, even
            // though it opens a submenu instead of running a command.
            this.hideAndUnHideToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.hideAndUnHideToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hideAndUnHideToolStripMenuItem.Text = GridResourceWrapper.HideAndUnhide;
            this.hideAndUnHideToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // Like the top-level menus, this nested drop-down does not size itself from its items.
            // Its fixed minimum below therefore decides its width and its height floor.
            this.hideAndUnHideToolStripMenuItem.DropDown.AutoSize = false;
            // The Hide and Unhide submenu has its own 150-unit width, and its items use the same
            // width.
            this.hideAndUnHideToolStripMenuItem.DropDown.MinimumSize = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(150f), (int)DpiAware.LogicalToDeviceUnits(172f));

            // hideRowsToolStripMenuItem
            this.hideRowsToolStripMenuItem.Name = "HideRowsToolStripMenuItem";
            // At 144 DPI the 150-unit width becomes 225 pixels for the submenu and for each item
            // in it. Six 27-unit entries total 162 units, which leaves 10 of the submenu's
            // 172-unit minimum height for its one separator.
            this.hideRowsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(150f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.hideRowsToolStripMenuItem.AutoSize = false;
            this.hideRowsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hideRowsToolStripMenuItem.Text = GridResourceWrapper.HideRows;
            this.hideRowsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // hideColumnsToolStripMenuItem
            this.hideColumnsToolStripMenuItem.Name = "HideColumnsToolStripMenuItem";
            this.hideColumnsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(150f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.hideColumnsToolStripMenuItem.AutoSize = false;
            this.hideColumnsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hideColumnsToolStripMenuItem.Text = GridResourceWrapper.HideColumns;
            this.hideColumnsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // hideSheetsToolStripMenuItem
            this.hideSheetsToolStripMenuItem.Name = "HideSheetsToolStripMenuItem";
            this.hideSheetsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(150f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.hideSheetsToolStripMenuItem.AutoSize = false;
            this.hideSheetsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hideSheetsToolStripMenuItem.Text = GridResourceWrapper.HideSheet;
            this.hideSheetsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // unhideRowsToolStripMenuItem
            this.unhideRowsToolStripMenuItem.Name = "UnHideRowsToolStripMenuItem";
            this.unhideRowsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(150f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.unhideRowsToolStripMenuItem.AutoSize = false;
            this.unhideRowsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.unhideRowsToolStripMenuItem.Text = GridResourceWrapper.UnHideRows;
            this.unhideRowsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // unhideColumnsToolStripMenuItem
            this.unhideColumnsToolStripMenuItem.Name = "UnHideColumnsToolStripMenuItem";
            this.unhideColumnsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(150f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.unhideColumnsToolStripMenuItem.AutoSize = false;
            this.unhideColumnsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.unhideColumnsToolStripMenuItem.Text = GridResourceWrapper.UnHideColumns;
            this.unhideColumnsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // unhideSheetsToolStripMenuItem
            this.unhideSheetsToolStripMenuItem.Name = "UnHideSheetsToolStripMenuItem";
            this.unhideSheetsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(150f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.unhideSheetsToolStripMenuItem.AutoSize = false;
            this.unhideSheetsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.unhideSheetsToolStripMenuItem.Text = GridResourceWrapper.UnHideSheet;
            this.unhideSheetsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // Unhide Sheets starts disabled, while the other hide and unhide entries start
            // enabled.
            this.unhideSheetsToolStripMenuItem.Enabled = false;
            // The separator divides the three hide actions from the three unhide actions. Each
            // unhide entry sits in the same position as its hide counterpart.
            this.hideAndUnHideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideRowsToolStripMenuItem,
            this.hideColumnsToolStripMenuItem,
            this.hideSheetsToolStripMenuItem,
            hideAndUnHideHorizontalToolStripSeparatorExt,
            this.unhideRowsToolStripMenuItem,
            this.unhideColumnsToolStripMenuItem,
            this.unhideSheetsToolStripMenuItem});
            // renameSheetToolStripMenuItem
            this.renameSheetToolStripMenuItem.Name = "RenameSheetToolStripMenuItem";
            // Rename Sheet is the only entry under the Organize Sheets header. Placing another
            // item right after it in the Format list would put that item in the same section.
            this.renameSheetToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.renameSheetToolStripMenuItem.AutoSize = false;
            this.renameSheetToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.renameSheetToolStripMenuItem.Text = GridResourceWrapper.RenameSheet;
            this.renameSheetToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // lockCellsToolStripMenuItem
            this.lockCellsToolStripMenuItem.Name = "LockCellsToolStripMenuItem";
            // Lock Cells is configured before Protect Sheet but is shown after it in the Format
            // menu. Placement follows the AddRange list, not the order in which the items are set
            // up here.
            this.lockCellsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.lockCellsToolStripMenuItem.AutoSize = false;
            this.lockCellsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lockCellsToolStripMenuItem.Text = GridResourceWrapper.LockCell;
            this.lockCellsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // Both flags are set only on the lock cells item among the items shown here.
            this.lockCellsToolStripMenuItem.IsDrawImage = true;
            this.lockCellsToolStripMenuItem.IsImageBackground = true;
            // protectSheetToolStripMenuItem
            this.protectSheetToolStripMenuItem.Name = "ProtectSheetToolStripMenuItem";
            this.protectSheetToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(27f));
            // Protect Sheet comes directly after the Protection header, ahead of Lock Cells and
            // Format Cells.
            this.protectSheetToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.protectSheetToolStripMenuItem.AutoSize = false;
            this.protectSheetToolStripMenuItem.Text = GridResourceWrapper.ProtectSheetLarge;
            this.protectSheetToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // formatCellsToolStripMenuItem
            this.formatCellsToolStripMenuItem.Name = "FormatCellsToolStripMenuItem";
            // Format Cells is the last item of the Format menu, with no separator before it, so it
            // falls under the Protection header together with Protect Sheet and Lock Cells.
            this.formatCellsToolStripMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(27f));
            this.formatCellsToolStripMenuItem.AutoSize = false;
            this.formatCellsToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.formatCellsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.formatCellsToolStripMenuItem.Text = GridResourceWrapper.Context_FormatCells;
            // cellSizeMenuItemExt
            this.cellSizeMenuItemExt.Name = "CellSizeLabel";
            this.cellSizeMenuItemExt.Text = GridResourceWrapper.CellSize;
            this.cellSizeMenuItemExt.AutoSize = false;
            // For each 25-unit header row, 120 DPI gives 31 pixels (31.25 truncated), compared
            // with 33 pixels (33.75 truncated) for a 27-unit action row.
            this.cellSizeMenuItemExt.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.cellSizeMenuItemExt.BackColor = ColorTranslator.FromHtml("#e6e6e6");
            // ColorTranslator.FromHtml reads the six-digit hex form, so #e6e6e6 gives RGB 230,
            // 230, 230 for the band and #777777 gives RGB 119, 119, 119 for the text.
            this.cellSizeMenuItemExt.ForeColor = ColorTranslator.FromHtml("#777777");
            this.cellSizeMenuItemExt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The font size is given in points, so unlike the item sizes it is not passed through
            // DpiAware. Each header creates its own Font instance, and none is shared among the
            // four headers.
            this.cellSizeMenuItemExt.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            // The four items marked IsHeader act as section captions in the Format menu. They use
            // gray text on a light-gray band in bold 9pt Segoe UI, and are sized 185 x 25 rather
            // than the 27-unit height of the actions.
            this.cellSizeMenuItemExt.IsHeader = true;
            // visibilityMenuItemExt
            this.visibilityMenuItemExt.Name = "VisibilityLabel";
            this.visibilityMenuItemExt.Text = GridResourceWrapper.Visibility;
            this.visibilityMenuItemExt.AutoSize = false;
            this.visibilityMenuItemExt.BackColor = ColorTranslator.FromHtml("#e6e6e6");
            this.visibilityMenuItemExt.ForeColor = ColorTranslator.FromHtml("#777777");
            this.visibilityMenuItemExt.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.visibilityMenuItemExt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.visibilityMenuItemExt.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            // Visibility heads a single entry, Hide and Unhide, which opens the nested submenu
            // built above.
            this.visibilityMenuItemExt.IsHeader = true;
            // organizeSheetsMenuItemExt
            this.organizeSheetsMenuItemExt.Name = "OrganizeSheetsLabel";
            this.organizeSheetsMenuItemExt.Text = GridResourceWrapper.OrganizeSheets;
            this.organizeSheetsMenuItemExt.AutoSize = false;
            this.organizeSheetsMenuItemExt.BackColor = ColorTranslator.FromHtml("#e6e6e6");
            this.organizeSheetsMenuItemExt.ForeColor = ColorTranslator.FromHtml("#777777");
            this.organizeSheetsMenuItemExt.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.organizeSheetsMenuItemExt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.organizeSheetsMenuItemExt.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.organizeSheetsMenuItemExt.IsHeader = true;
            // protectionMenuItemExt
            this.protectionMenuItemExt.Name = "ProtectionLabel";
            // Protection is the last header, so every item after it in the Format list falls in
            // its section.
            this.protectionMenuItemExt.Text = GridResourceWrapper.Protection;
            this.protectionMenuItemExt.AutoSize = false;
            this.protectionMenuItemExt.BackColor = ColorTranslator.FromHtml("#e6e6e6");
            this.protectionMenuItemExt.ForeColor = ColorTranslator.FromHtml("#777777");
            this.protectionMenuItemExt.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(185f), (int)DpiAware.LogicalToDeviceUnits(25f));
            this.protectionMenuItemExt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.protectionMenuItemExt.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.protectionMenuItemExt.IsHeader = true;

            // Each header comes directly before the actions it labels: Cell Size, Visibility,
            // Organize Sheets, then Protection. Moving a header or an action changes which section
            // the action appears under.
            formatDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cellSizeMenuItemExt,
                this.rowHeightToolStripMenuItem,
                this.autoFitRowHeightToolStripMenuItem,
                rowHorizontalToolStripSeparatorExt,
                this.columnWidthToolStripMenuItem,
                this.autoFitColumnWidthToolStripMenuItem,
                this.defaultWidthToolStripMenuItem,
                this.visibilityMenuItemExt,
                this.hideAndUnHideToolStripMenuItem,
                this.organizeSheetsMenuItemExt,
                this.renameSheetToolStripMenuItem,
                this.protectionMenuItemExt,
                this.protectSheetToolStripMenuItem,
                this.lockCellsToolStripMenuItem,
                this.formatCellsToolStripMenuItem});
            // This threshold must stay equal to the one used for the Insert and Delete icons.
            // Otherwise one group of buttons would show large icons while the others show small
            // ones at the same DPI.
            if(DpiAware.GetCurrentDpi()>168)
            { 
                // These six Format-side images are assigned after the Format menu has been filled.
                // Only the items listed here get icons; the other Format actions show text only.
                formatDropDownButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Format.png"));
                this.rowHeightToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.RowHeight.png"));
                this.columnWidthToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ColumnWidth.png"));
                this.lockCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.LockCell.png"));
                this.protectSheetToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ProtectSheetSmall.png"));
                this.formatCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.FormatCells.png"));
                // The group image is also swapped per DPI, alongside the Format button icons.
                cellsToolStrip.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyleSmall.png"));
            }
            else {
                // This branch must load the same six images plus the group image from the standard
                // Icons folder. Keeping its list equal to the one above ensures no Format item
                // loses its icon at 168 DPI and below.
                formatDropDownButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Format.png"));
                this.rowHeightToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.RowHeight.png"));
                this.columnWidthToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ColumnWidth.png"));
                this.lockCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.LockCell.png"));
                this.protectSheetToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ProtectSheetSmall.png"));
                this.formatCellsToolStripMenuItem.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.FormatCells.png"));
                // The strip's Image was set to null at the top of the method. Both branches
                // replace it, so after InitializeCells returns the group always has an image.
                cellsToolStrip.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyleSmall.png"));
            }
            // This text labels the group's button when the ribbon is too narrow and the Cells
            // group collapses into a single drop-down.
            cellsToolStrip.CollapsedDropDownButtonText = GridResourceWrapper.Cells;
        }
    }
}

/*
 * Builds the ribbon's clipboard group. It creates a tall paste button and a panel holding cut and
 * copy buttons, sizes them with fixed dimensions, and adds them to the clipboardToolStrip that
 * this partial class already holds. Captions come from localized resource strings. Icons are
 * loaded from embedded PNG resources, and a higher-resolution set is chosen when the screen DPI
 * exceeds 168. Only the controls are built here; no click handlers are attached in this method.
 */
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.XlsIO;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    public partial class SpreadsheetRibbon : RibbonControlAdv, ISpreadsheetRibbonControlAdvNotifier, ISpreadsheetBackStageNotifier, IVisualStyle
    {
        #region Initialization
        /// <summary>
        /// clipboardToolStrip must already exist before this runs, because it is configured here
        /// but never created, so calling this first throws NullReferenceException at the first
        /// strip assignment. Calling it twice creates new buttons and appends a second set to the
        /// strip's items.
        /// </summary>
        private void InitializeClipboard()
        {
            this.clipboardToolStripPanel = new ToolStripPanelItem();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            // With docking off, the fixed Location below decides where the strip sits instead of a
            // dock edge.
            this.clipboardToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.clipboardToolStrip.ForeColor = System.Drawing.Color.FromArgb(59, 59, 59);
            this.clipboardToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.clipboardToolStrip.Image = null;
            this.clipboardToolStrip.Location = new System.Drawing.Point(0, 1);
            this.clipboardToolStrip.Name = "ClipboardToolStrip";
            this.clipboardToolStrip.Office12Mode = false;
            this.clipboardToolStrip.Size = new System.Drawing.Size(120, 96);
            this.clipboardToolStrip.ShowLauncher = false;
            this.clipboardToolStrip.TabIndex = 0;
            this.clipboardToolStrip.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Clipboard;
            this.clipboardToolStrip.Padding = new Padding(3, 3, 0, 0);
            // Turning AutoSize off keeps the 120x96 size set above; otherwise the strip would
            // resize itself to fit its content.
            this.clipboardToolStrip.AutoSize = false;
            this.clipboardToolStripPanel.CausesValidation = false;
            this.clipboardToolStripPanel.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.clipboardToolStripPanel.Name = "ClipboardToolStripPanel";
            this.clipboardToolStripPanel.Size = new System.Drawing.Size(80, 82);
            this.clipboardToolStripPanel.Transparent = true;
            this.pasteToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            // Paste's icon is drawn at its native pixel size rather than scaled, so the 200dpi
            // image shows larger instead of being shrunk to a default size.
            this.pasteToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            // Magenta pixels in each icon are drawn as transparent; cut and copy use the same key
            // color.
            this.pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripButton.Name = "PasteToolStripButton";
            this.pasteToolStripButton.Size = new System.Drawing.Size(43, 69);
            // A fixed 43x69 size with the image above the text makes paste a tall button, while
            // cut and copy are only 24 pixels high so the two stack inside the 80-pixel-wide
            // panel, which fits the wider 60-pixel copy button.
            this.pasteToolStripButton.AutoSize = false;
            this.pasteToolStripButton.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Paste;
            this.pasteToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pasteToolStripButton.Padding = new Padding(5, 0, 0, 0);
            this.cutToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripButton.Name = "CutToolStripButton";
            this.cutToolStripButton.Size = new System.Drawing.Size(50, 24);
            this.cutToolStripButton.AutoSize = false;
            this.cutToolStripButton.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Cut;
            this.copyToolStripButton.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "CopyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(60, 24);
            this.copyToolStripButton.AutoSize = false;
            this.copyToolStripButton.Text = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Copy;
            // Cut is added before copy, so it comes first in the panel. The panel is filled before
            // it is placed in the strip, and it follows paste in the strip's item order.
            this.clipboardToolStripPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripButton,
            this.copyToolStripButton});
            this.clipboardToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteToolStripButton,
            this.clipboardToolStripPanel});

          // Above 168 DPI the Icons_200dpi resources are used; at exactly 168 or below, the Icons
          // set is used. Each name must match an embedded resource exactly, because a missing name
          // gives a null stream and the Bitmap constructor then throws.
          if (DpiAware.GetCurrentDpi() > 168)
          {
            this.pasteToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Paste.png"
                ));
            this.cutToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Cut.png"
                ));
            this.copyToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Copy.png"
                ));
            // The strip's own image reuses the paste icon.
            this.clipboardToolStrip.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.Paste.png"
                ));
          }
          else
          {
            this.pasteToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Paste.png"
                ));
            this.cutToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Cut.png"
                ));
            this.copyToolStripButton.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Copy.png"
                ));
            this.clipboardToolStrip.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Paste.png"
                ));
          }

            this.clipboardToolStrip.Image = new System.Drawing.Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.Paste.png"
                ));

            // Reuses the same localized Clipboard string as the strip caption.
            this.clipboardToolStrip.CollapsedDropDownButtonText = Syncfusion.Windows.Forms.Spreadsheet.Resources.GridResourceWrapper.Clipboard;
        }
        #endregion
    }
}

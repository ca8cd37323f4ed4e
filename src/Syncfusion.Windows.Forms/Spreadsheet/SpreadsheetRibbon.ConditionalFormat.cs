/*
 * Builds the spreadsheet ribbon's conditional-formatting drop-down in one initialization method.
 * The highlight-rules and clear-rules cascades are ordinary menu items. The data bar, colour scale
 * and icon set entries get drop-downs that hold heading labels and picture galleries. Sizes come
 * from the current DPI, and every icon is read from embedded resources in either a standard or a
 * 200dpi set. Items are configured first and attached to their parents only at the end, finishing
 * with conditionalFormatDropDownButton, which must already exist. The menu items, labels and
 * galleries assigned to fields are shared with the rest of the ribbon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Drawing;
using System.Reflection;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using SystemColors = System.Drawing.SystemColors;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    public partial class SpreadsheetRibbon : RibbonControlAdv, ISpreadsheetRibbonControlAdvNotifier, ISpreadsheetBackStageNotifier, IVisualStyle
    {
        #region ConditionalFormat
        /// <summary>
        /// Each call creates a brand-new set of items and appends them to
        /// conditionalFormatDropDownButton, so a second call would leave two copies of the whole
        /// menu. GetCurrentDpi is read again for every size and threshold check, so every value
        /// assumes the DPI does not change while this method runs.
        /// </summary>
        private void InitializeConditionalFormat()
        {
            // Menu width factor for the cascade entries. It grows at half the DPI rate: at 192
            // DPI, 192/96 = 2, so the factor is 0.5 + 2/2 = 1.5 and a 200-pixel item becomes 300.
            // At 96 DPI or below the factor stays 1.
            var rescale = DpiAware.GetCurrentDpi() > 96 ? 0.5 + (DpiAware.GetCurrentDpi() / 96) / 2 : 1;
            // The highlight-rules parent is a local, not a field. After this method returns it can
            // be reached only through the drop-down button's item list.
            ToolStripMenuItem highlightRulesMenuItem = new ToolStripMenuItem();
            // Name is what a ToolStripItemCollection's string indexer and Find match on. It is
            // independent of the localized Text set below.
            highlightRulesMenuItem.Name = "HighlightRulesMenuItem";
            // Width comes from the shared rescale factor, but height uses LogicalToDeviceUnits.
            // The two axes therefore scale differently on high-DPI screens.
            highlightRulesMenuItem.Size = new System.Drawing.Size((int)(200 * rescale), (int)DpiAware.LogicalToDeviceUnits(40f));
            // AutoSize is off so the explicit Size above is kept instead of being recomputed from
            // text and image.
            highlightRulesMenuItem.AutoSize = false;
            // The caption is looked up from the localized resource wrapper. Because AutoSize is
            // off, a longer translation does not widen the item; text beyond the fixed width is
            // cut off.
            highlightRulesMenuItem.Text = GridResourceWrapper.HighlightCellRules;
            // The icon sits at the vertical middle of the left edge. With the Overlay relation set
            // below, this alignment is measured against the whole item rectangle rather than a
            // separate image area.
            highlightRulesMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            // Images are drawn at their bitmap size. The 200dpi icon set chosen further down
            // supplies the larger pixels on high-DPI screens.
            highlightRulesMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            // Magenta pixels in the icons render as transparent.
            highlightRulesMenuItem.ImageTransparentColor = Color.Magenta;
            // Overlay draws text and image in the same rectangle instead of reserving separate
            // space for each. Every entry in this menu uses the same relation except clear rules,
            // which puts the image before the text.
            highlightRulesMenuItem.TextImageRelation = TextImageRelation.Overlay;



            // The margin is in raw pixels and does not scale with DPI. The three gallery entries
            // use the same top and bottom values plus a one-pixel left margin.
            highlightRulesMenuItem.Margin = new Padding(0, 1, 0, 1);
            // The submenu keeps the fixed minimum size below rather than shrinking to fit its six
            // children.
            highlightRulesMenuItem.DropDown.AutoSize = false;
            // The minimum of 180 x 245 logical units leaves room for six items, each 180 logical
            // units wide.
            highlightRulesMenuItem.DropDown.MinimumSize = new Size((int)DpiAware.LogicalToDeviceUnits(180f), (int)DpiAware.LogicalToDeviceUnits(245f));

            // These items are fields so other members of the ribbon can reach them. The separators
            // and the clear-rules parent stay local because they are only placed in the menu.
            this.greaterThanMenuItem = new ToolStripMenuItem();
            // Each sub-item is created here, configured below, and given an owner only when the
            // menu is assembled at the end of the method.
            this.lessThanMenuItem = new ToolStripMenuItem();
            this.betweenMenuItem = new ToolStripMenuItem();
            this.equalToMenuItem = new ToolStripMenuItem();
            this.textContainsMenuItem = new ToolStripMenuItem();
            this.dateOccuringMenuItem = new ToolStripMenuItem();
            this.dataBarsMenuItem = new ToolStripMenuItem();
            // This separator goes between the highlight-rules entry and the three gallery entries.
            // gdToolStripSeparator later goes between those and clear rules.
            ToolStripSeparator topToolStripSeparator = new ToolStripSeparator();
            ToolStripMenuItem clearRulesMenuItem = new ToolStripMenuItem();
            // The two clear commands are fields while their parent is local, so they stay
            // reachable through the fields after setup.
            this.clearEntireSheet = new ToolStripMenuItem();
            this.clearSelectedCells = new ToolStripMenuItem();
            // The data bar headings and galleries are assigned here without the this prefix, but
            // they are the same members that the drop-down built at the end refers to.
            dataBarGradientLabelExt = new ToolStripLabelExt();
            dataBarSolidLabelExt = new ToolStripLabelExt();
            // Both data bar galleries start empty. Their twelve items are added only after each
            // item has received its image and Tag.
            gradientFillGallery = new ToolStripGallery();
            var gdToolStripSeparator = new ToolStripSeparator();
            solidFillGallery = new ToolStripGallery();

            // 
            // greaterThanMenuItem
            // 
            this.greaterThanMenuItem.Name = "GreaterThanMenuItem";
            // Sub-items use a fixed 180 logical-unit width, which matches the drop-down minimum
            // width set above.
            this.greaterThanMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(180f), (int)DpiAware.LogicalToDeviceUnits(40f));
            // AutoSize must be off on every sub-item too; otherwise the 180-unit size just set
            // would be replaced by one measured from text and image.
            this.greaterThanMenuItem.AutoSize = false;
            // Among the six highlight sub-items, only Name and Text differ. Size, alignment and
            // image settings are identical, so the six rows look alike only while all six blocks
            // stay in step.
            this.greaterThanMenuItem.Text = GridResourceWrapper.GreaterThan;
            this.greaterThanMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.greaterThanMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.greaterThanMenuItem.ImageTransparentColor = Color.Magenta;
            this.greaterThanMenuItem.TextImageRelation = TextImageRelation.Overlay;
            // 
            // lessThanMenuItem
            // 
            this.lessThanMenuItem.Name = "LessThanMenuItem";
            // Height matches the parent entry's 40 logical units, so sub-items and top-level
            // entries have the same row height.
            this.lessThanMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(180f), (int)DpiAware.LogicalToDeviceUnits(40f));
            this.lessThanMenuItem.AutoSize = false;
            this.lessThanMenuItem.Text = GridResourceWrapper.LessThan;
            this.lessThanMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.lessThanMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.lessThanMenuItem.ImageTransparentColor = Color.Magenta;
            this.lessThanMenuItem.TextImageRelation = TextImageRelation.Overlay;
            // 
            // betweenMenuItem
            // 
            this.betweenMenuItem.Name = "BetweenMenuItem";
            // The Between sub-item keeps the same 180 x 40 logical box as its siblings.
            this.betweenMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(180f), (int)DpiAware.LogicalToDeviceUnits(40f));
            this.betweenMenuItem.AutoSize = false;
            this.betweenMenuItem.Text = GridResourceWrapper.Between;
            this.betweenMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.betweenMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.betweenMenuItem.ImageTransparentColor = Color.Magenta;
            this.betweenMenuItem.TextImageRelation = TextImageRelation.Overlay;


            // 
            // equalToMenuItem
            // 
            this.equalToMenuItem.Name = "EquatToMenuItem";
            this.equalToMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(180f), (int)DpiAware.LogicalToDeviceUnits(40f));
            this.equalToMenuItem.AutoSize = false;
            this.equalToMenuItem.Text = GridResourceWrapper.EqualTo;
            this.equalToMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.equalToMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.equalToMenuItem.ImageTransparentColor = Color.Magenta;
            this.equalToMenuItem.TextImageRelation = TextImageRelation.Overlay;
            // 
            // textContainsMenuItem
            // 
            this.textContainsMenuItem.Name = "TextContainsMenuItem";
            // The Text Contains sub-item uses the same fixed box, so its caption is clipped rather
            // than widening the submenu.
            this.textContainsMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(180f), (int)DpiAware.LogicalToDeviceUnits(40f));
            this.textContainsMenuItem.AutoSize = false;
            this.textContainsMenuItem.Text = GridResourceWrapper.TextContains;
            this.textContainsMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.textContainsMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.textContainsMenuItem.ImageTransparentColor = Color.Magenta;
            this.textContainsMenuItem.TextImageRelation = TextImageRelation.Overlay;
            // 
            // dateOccuringMenuItem
            // 
            this.dateOccuringMenuItem.Name = "TextContainsMenuItem";
            this.dateOccuringMenuItem.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(180f), (int)DpiAware.LogicalToDeviceUnits(40f));
            this.dateOccuringMenuItem.AutoSize = false;
            // The caption is the only visible difference from the Text Contains item above,
            // because both are configured identically.
            this.dateOccuringMenuItem.Text = GridResourceWrapper.DateOccuring;
            this.dateOccuringMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.dateOccuringMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.dateOccuringMenuItem.ImageTransparentColor = Color.Magenta;
            this.dateOccuringMenuItem.TextImageRelation = TextImageRelation.Overlay;
            // 
            // dataBarsMenuItem
            // 
            this.dataBarsMenuItem.Name = "DataBarsMenuItem";
            // Top-level entries share the 200 * rescale width, so the cascade columns line up.
            this.dataBarsMenuItem.Size = new System.Drawing.Size((int)(200 * rescale), (int)DpiAware.LogicalToDeviceUnits(40f));
            // AutoSize is off to keep the 200 * rescale width. If it were on, the item would
            // shrink to fit its caption and lose alignment with the other top-level entries.
            this.dataBarsMenuItem.AutoSize = false;
            this.dataBarsMenuItem.Text = GridResourceWrapper.DataBars;
            this.dataBarsMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.dataBarsMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.dataBarsMenuItem.ImageTransparentColor = Color.Magenta;
            this.dataBarsMenuItem.TextImageRelation = TextImageRelation.Overlay;
            // The margin is 1, 1, 0, 1 in raw pixels, one pixel more on the left than the
            // highlight entry. Colour scales and icon sets repeat exactly this margin.
            this.dataBarsMenuItem.Margin = new Padding(1, 1, 0, 1);

            // 
            // dataBarGradientLabelExt
            // 
            this.dataBarGradientLabelExt.Name = "DataBarGradientLabel";
            // This heading text appears directly above the gradient gallery in the drop-down built
            // at the end.
            this.dataBarGradientLabelExt.Text = GridResourceWrapper.GradientFill;
            // Left alignment puts the heading flush with the left side of the gallery below, since
            // label and gallery have the same width.
            this.dataBarGradientLabelExt.TextAlign = ContentAlignment.MiddleLeft;
            // A new Font is created for each label. The four icon-set labels below do the same.
            this.dataBarGradientLabelExt.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            // Label width of 128 logical units matches the gallery width below, so each heading
            // spans its gallery.
            this.dataBarGradientLabelExt.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(128), (int)DpiAware.LogicalToDeviceUnits(25));
            // With AutoSize off, the 128 x 25 box set above holds regardless of the length of the
            // localized text.
            this.dataBarGradientLabelExt.AutoSize = false;

            // 
            // dataBarSolidLabelExt
            // 
            this.dataBarSolidLabelExt.Name = "DataBarSolidLabel";
            // The solid-fill heading follows the gradient gallery in the data bars drop-down and
            // sits directly above the solid gallery.
            this.dataBarSolidLabelExt.Text = GridResourceWrapper.SolidFill;
            this.dataBarSolidLabelExt.TextAlign = ContentAlignment.MiddleLeft;
            this.dataBarSolidLabelExt.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            // It has the same 128 x 25 logical box as the gradient heading, so both sections start
            // at the same width.
            this.dataBarSolidLabelExt.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(128), (int)DpiAware.LogicalToDeviceUnits(25));
            this.dataBarSolidLabelExt.AutoSize = false;

            // Above 168 DPI (175% of 96), the icons come from the Icons_200dpi resource folder. At
            // or below it they come from the standard Icons folder. Both branches must load the
            // same set of items, or some items end up without an image.
            if (DpiAware.GetCurrentDpi() > 168)
            {
                //Increased icon size for databars in HD.
                highlightRulesMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_HighlightCellRules.png"));
                // Each Bitmap is built from an embedded manifest resource stream. The resource
                // name must match the embedded path exactly, including the extension case, or no
                // stream is found.
                this.greaterThanMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_HR_GreaterThan.png"));
                // If a resource name does not match, GetManifestResourceStream returns null and
                // the Bitmap constructor throws. That aborts the rest of this method, and none of
                // the menu gets attached.
                this.lessThanMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_HR_LessThan.png"));
                // The stream is passed straight to the Bitmap and never closed here. A Bitmap
                // built from a stream needs that stream kept open for as long as the bitmap lives.
                this.betweenMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_HR_Between.png"));
                this.equalToMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_HR_EqualTo.png"));
                this.textContainsMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_HR_TextContains.png"));
                // The resource name spells DateOccurred while the field and caption key use
                // DateOccuring. Only the resource string has to match the embedded name.
                this.dateOccuringMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_HR_DateOccurred.png"));
                // The data bars icon belongs to this same DPI branch, so all seven menu icons
                // switch sets together.
                this.dataBarsMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBars.png"));
            }
            else
            {
                // For example, 144 DPI (150%) takes this standard branch, while 192 DPI (200%)
                // takes the 200dpi branch above.
                highlightRulesMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_HighlightCellRules.png"));
                // Resource names are case-sensitive. These entries use the upper-case extension,
                // while the 200dpi branch uses lower case.
                this.greaterThanMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_HR_GreaterThan.PNG"));
                this.lessThanMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_HR_LessThan.PNG"));
                this.betweenMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_HR_Between.PNG"));
                this.equalToMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_HR_EqualTo.PNG"));
                // From this item on, the extension is lower case again, so casing varies even
                // within one branch, and each string has to be kept exactly as written.
                this.textContainsMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_HR_TextContains.png"));
                this.dateOccuringMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_HR_DateOccurred.png"));
                this.dataBarsMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBars.png"));
            }

            // There are twelve data bar items, six per fill style, each created empty and given an
            // image and Tag before it joins a gallery.
            ToolStripGalleryItem darkBlueGradient = new ToolStripGalleryItem();
            ToolStripGalleryItem greenGradient = new ToolStripGalleryItem();
            ToolStripGalleryItem redGradient = new ToolStripGalleryItem();
            ToolStripGalleryItem yellowGradient = new ToolStripGalleryItem();
            ToolStripGalleryItem lightBlueGradient = new ToolStripGalleryItem();
            ToolStripGalleryItem purpleGradient = new ToolStripGalleryItem();
            // The solid items mirror the gradient items one for one, in the same colour order.
            ToolStripGalleryItem darkBlueSolid = new ToolStripGalleryItem();
            ToolStripGalleryItem greenSolid = new ToolStripGalleryItem();
            ToolStripGalleryItem redSolid = new ToolStripGalleryItem();
            ToolStripGalleryItem yellowSolid = new ToolStripGalleryItem();
            ToolStripGalleryItem lightBlueSolid = new ToolStripGalleryItem();
            ToolStripGalleryItem purpleSolid = new ToolStripGalleryItem();

            // The same 168 DPI threshold as the menu icons decides which image set fills the data
            // bar galleries.
            if (DpiAware.GetCurrentDpi() > 168)
            {
                // The gallery's ItemImageSize, set later, stays 30 x 26 raw pixels no matter which
                // image set is loaded here.
                darkBlueGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_GradientBlue.png"));
                greenGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_GradientGreen.png"));
                redGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_GradientRed.png"));
                yellowGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_GradientYellow.png"));
                lightBlueGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_GradientLightBlue.png"));
                purpleGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_GradientPurple.png"));
                // Each solid resource name pairs CF_DataBar_Solid with the same colour word as its
                // gradient twin.
                darkBlueSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_SolidBlue.png"));
                greenSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_SolidGreen.png"));
                redSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_SolidRed.png"));
                yellowSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_SolidYellow.png"));
                lightBlueSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_SolidLightBlue.png"));
                purpleSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_DataBar_SolidPurple.png"));
            }
            else
            {
                // The standard-set branch assigns the same twelve items in the same order. An item
                // left out of either branch would show no picture at that DPI.
                darkBlueGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_GradientBlue.png"));
                greenGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_GradientGreen.png"));
                redGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_GradientRed.png"));
                yellowGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_GradientYellow.png"));
                lightBlueGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_GradientLightBlue.png"));
                purpleGradient.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_GradientPurple.png"));
                darkBlueSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_SolidBlue.png"));
                greenSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_SolidGreen.png"));
                redSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_SolidRed.png"));
                yellowSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_SolidYellow.png"));
                lightBlueSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_SolidLightBlue.png"));
                purpleSolid.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_DataBar_SolidPurple.png"));
            }

            // Tag is the only per-item value set here that tells one gallery item from another,
            // apart from its image.
            darkBlueGradient.Tag = "DarkBlueGradient";
            // Tag is typed object, and every value here is a string. Anything reading it has to
            // compare against these exact spellings, case included.
            greenGradient.Tag = "GreenGradient";
            redGradient.Tag = "RedGradient";
            yellowGradient.Tag = "YellowGradient";
            lightBlueGradient.Tag = "LightBlueGradient";
            purpleGradient.Tag = "PurpleGradient";
            // Solid tags end in Solid and gradient tags end in Gradient, so the suffix alone
            // separates the two fill styles.
            darkBlueSolid.Tag = "DarkBlueSolid";
            greenSolid.Tag = "GreenSolid";
            redSolid.Tag = "RedSolid";
            yellowSolid.Tag = "YellowSolid";
            lightBlueSolid.Tag = "LightBlueSolid";
            purpleSolid.Tag = "PurpleSolid";

            // Items appear in the gallery in the order they are added.
            gradientFillGallery.Items.Add(darkBlueGradient);
            // The gradient items fill only the first gallery, in dark blue, green, red, yellow,
            // light blue, purple order.
            gradientFillGallery.Items.Add(greenGradient);
            gradientFillGallery.Items.Add(redGradient);
            gradientFillGallery.Items.Add(yellowGradient);
            gradientFillGallery.Items.Add(lightBlueGradient);
            gradientFillGallery.Items.Add(purpleGradient);
            // The solid items go to the second gallery in the same colour order, so matching
            // colours sit in the same position in both sections.
            solidFillGallery.Items.Add(darkBlueSolid);
            solidFillGallery.Items.Add(greenSolid);
            solidFillGallery.Items.Add(redSolid);
            solidFillGallery.Items.Add(yellowSolid);
            solidFillGallery.Items.Add(lightBlueSolid);
            solidFillGallery.Items.Add(purpleSolid);
            // The gallery is named after its item list is filled; the order of these assignments
            // does not matter before it is placed in a drop-down.
            this.gradientFillGallery.Name = "GradientFillGallery";
            // Item image and item sizes are given in raw pixels, not converted through
            // LogicalToDeviceUnits. Only the gallery width scales with DPI.
            this.gradientFillGallery.ItemImageSize = new System.Drawing.Size(30, 26);
            // Each 40 x 33 cell holds a 30 x 26 image, leaving 10 pixels across and 7 down. That
            // room is shared with the one-pixel item margin and the two-pixel top padding below.
            this.gradientFillGallery.ItemSize = new Size(40, 33);
            // Zero scales to zero, so padding and margin are zero at every DPI.
            this.gradientFillGallery.Padding = new Padding((int)DpiAware.LogicalToDeviceUnits(0));
            this.gradientFillGallery.Margin = new Padding((int)DpiAware.LogicalToDeviceUnits(0));
            // The one-pixel gap on every side of each item is in raw pixels at any DPI.
            this.gradientFillGallery.ItemMargin = new Padding(1);
            // Two pixels of top padding push each image down inside its cell; the sides and bottom
            // get none.
            this.gradientFillGallery.ItemPadding = new Padding(0, 2, 0, 0);
            // AutoSize is off so the fixed Size set below is kept instead of the gallery sizing
            // itself from its items.
            this.gradientFillGallery.AutoSize = false;
            // The solid fill gallery below repeats these settings, so the two data bar galleries
            // look alike.
            this.gradientFillGallery.DropDownDimensions = new Size(3, 0);
            // This grey foreground, ARGB 68, 68, 68, is shared by every gallery built in this
            // method.
            this.gradientFillGallery.ForeColor = Color.FromArgb(68, 68, 68);
            this.gradientFillGallery.ImageAlign = ContentAlignment.MiddleLeft;
            // Width scales with DPI, but the height of 73 is a raw pixel value.
            this.gradientFillGallery.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(128), 73);
            // Every gallery in this method uses the Normal scroller type.
            gradientFillGallery.ScrollerType = ToolStripGalleryScrollerType.Normal;
            // All seven galleries here also share the Single border style.
            gradientFillGallery.BorderStyle = ToolstripGalleryBorderStyle.Single;
            // 
            // solidFillGallery
            // 
            this.solidFillGallery.Name = "SolidFillGallery";
            this.solidFillGallery.ItemImageSize = new System.Drawing.Size(30, 26);
            this.solidFillGallery.ItemSize = new Size(40, 33);
            this.solidFillGallery.Padding = new Padding((int)DpiAware.LogicalToDeviceUnits(0));
            this.solidFillGallery.Margin = new Padding((int)DpiAware.LogicalToDeviceUnits(0));
            // The one-pixel item margin on every side matches the gradient gallery.
            this.solidFillGallery.ItemMargin = new Padding(1);
            this.solidFillGallery.ItemPadding = new Padding(0, 2, 0, 0);
            this.solidFillGallery.AutoSize = false;
            // DropDownDimensions is 3, 0, the same as the gradient gallery and unlike the colour
            // scale gallery's 4.
            this.solidFillGallery.DropDownDimensions = new Size(3, 0);
            this.solidFillGallery.ForeColor = Color.FromArgb(68, 68, 68);
            this.solidFillGallery.ImageAlign = ContentAlignment.MiddleLeft;
            // Same 128 x 73 box as the gradient gallery.
            this.solidFillGallery.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(128), 73);
           solidFillGallery.ScrollerType = ToolStripGalleryScrollerType.Normal;
           solidFillGallery.BorderStyle = ToolstripGalleryBorderStyle.Single;
           
            // 
            // colorScalesMenuItem
            // 
            this.colorScalesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
           
            this.colorScalesMenuItem.Name = "CopurpleSolidButton;lorScalesMenuItem";
            // Shares the 200 * rescale width with the other top-level entries.
            this.colorScalesMenuItem.Size = new System.Drawing.Size((int)(200 * rescale), (int)DpiAware.LogicalToDeviceUnits(40f));
            // AutoSize is off to keep the 200 * rescale width. At 384 DPI the factor is 0.5 + 4 /
            // 2 = 2.5, which makes this entry 500 pixels wide.
            this.colorScalesMenuItem.AutoSize = false;
            // The caption comes from the resource wrapper, like the other top-level entries.
            this.colorScalesMenuItem.Text = GridResourceWrapper.ColorScales;
            this.colorScalesMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.colorScalesMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.colorScalesMenuItem.ImageTransparentColor = Color.Magenta;
            // Overlay, with the image on the left, matches the highlight and data bars entries so
            // the four gallery-style rows line up.
            this.colorScalesMenuItem.TextImageRelation = TextImageRelation.Overlay;
            this.colorScalesMenuItem.Margin = new Padding(1, 1, 0, 1);
            // 
            // colorScalesGallery
            // 
            this.colorScalesGallery = new ToolStripGallery();
            // The twelve colour scale items form six mirrored pairs, each pair holding the same
            // colours in reverse order.
            ToolStripGalleryItem greenYellowRed = new ToolStripGalleryItem();
            ToolStripGalleryItem redYellowGreen = new ToolStripGalleryItem();
            ToolStripGalleryItem greenWhiteRed = new ToolStripGalleryItem();
            ToolStripGalleryItem redWhiteGreen = new ToolStripGalleryItem();
            ToolStripGalleryItem blueWhiteRed = new ToolStripGalleryItem();
            ToolStripGalleryItem redWhiteBlue = new ToolStripGalleryItem();
            // From here on the scales have two colours instead of three.
            ToolStripGalleryItem whiteRed = new ToolStripGalleryItem();
            ToolStripGalleryItem redWhite = new ToolStripGalleryItem();
            ToolStripGalleryItem greenWhite = new ToolStripGalleryItem();
            ToolStripGalleryItem whiteGreen = new ToolStripGalleryItem();
            ToolStripGalleryItem greenYellow = new ToolStripGalleryItem();
            ToolStripGalleryItem yellowGreen = new ToolStripGalleryItem();
            // The same 168 DPI rule picks the menu icon and all twelve colour scale images
            // together.
            if (DpiAware.GetCurrentDpi() > 168)
            {
                // The colour scales menu icon is loaded in the same branch as its gallery images,
                // so the icon and the gallery always come from the same set.
                this.colorScalesMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_ColorScales.png"));
                greenYellowRed.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_GreenYellowRed.png"));
                redYellowGreen.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_RedYellowGreen.png"));
                greenWhiteRed.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_GreenWhiteRed.png"));
                redWhiteGreen.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_RedWhiteGreen.png"));
                blueWhiteRed.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_BlueWhiteRed.png"));
                redWhiteBlue.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_RedWhiteBlue.png"));
                whiteRed.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_WhiteRed.png"));
                redWhite.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_RedWhite.png"));
                greenWhite.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_GreenWhite.png"));
                whiteGreen.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_WhiteGreen.png"));
                greenYellow.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_GreenYellow.png"));
                yellowGreen.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_CS_YellowGreen.png"));
            }
            else
            {
                // The standard-set branch loads the menu icon and the twelve images from the Icons
                // folder in the same order as the branch above.
                this.colorScalesMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_ColorScales.png"));
                greenYellowRed.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_GreenYellowRed.png"));
                redYellowGreen.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_RedYellowGreen.png"));
                greenWhiteRed.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_GreenWhiteRed.png"));
                redWhiteGreen.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_RedWhiteGreen.png"));
                blueWhiteRed.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_BlueWhiteRed.png"));
                redWhiteBlue.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_RedWhiteBlue.png"));
                whiteRed.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_WhiteRed.png"));
                redWhite.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_RedWhite.png"));
                greenWhite.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_GreenWhite.png"));
                whiteGreen.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_WhiteGreen.png"));
                greenYellow.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_GreenYellow.png"));
                yellowGreen.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_CS_YellowGreen.png"));
            }

            // Each Tag names the colour order shown in the item's image.
            greenYellowRed.Tag = "GreenYellowRed";
            redYellowGreen.Tag = "RedYellowGreen";
            greenWhiteRed.Tag = "GreenWhiteRed";
            redWhiteGreen.Tag = "RedWhiteGreen";
            blueWhiteRed.Tag = "BlueWhiteRed";
            redWhiteBlue.Tag = "RedWhiteBlue";
            // The two-colour tags keep the same first-to-last colour naming used by the
            // three-colour ones.
            whiteRed.Tag = "WhiteRed";
            redWhite.Tag = "RedWhite";
            greenWhite.Tag = "GreenWhite";
            whiteGreen.Tag = "WhiteGreen";
            greenYellow.Tag = "GreenYellow";
            yellowGreen.Tag = "YellowGreen";

            // Twelve items in this order. Display order follows insertion order.
            colorScalesGallery.Items.Add(greenYellowRed);
            // The three-colour scales are added first, then the six two-colour ones, with each
            // reversed pair placed side by side.
            colorScalesGallery.Items.Add(redYellowGreen);
            colorScalesGallery.Items.Add(greenWhiteRed);
            colorScalesGallery.Items.Add(redWhiteGreen);
            colorScalesGallery.Items.Add(blueWhiteRed);
            colorScalesGallery.Items.Add(redWhiteBlue);
            colorScalesGallery.Items.Add(whiteRed);
            colorScalesGallery.Items.Add(redWhite);
            colorScalesGallery.Items.Add(greenWhite);
            colorScalesGallery.Items.Add(whiteGreen);
            colorScalesGallery.Items.Add(greenYellow);
            colorScalesGallery.Items.Add(yellowGreen);

            this.colorScalesGallery.Name = "ColorScalesGallery";
            // The image and cell sizes match the data bar galleries, 30 x 26 inside 40 x 33 in raw
            // pixels, so colour scale and data bar thumbnails are the same size.
            this.colorScalesGallery.ItemImageSize = new System.Drawing.Size(30, 26);
            this.colorScalesGallery.ItemSize = new System.Drawing.Size(40, 33);
            this.colorScalesGallery.Padding = new Padding((int)DpiAware.LogicalToDeviceUnits(0));
            this.colorScalesGallery.Margin = new Padding((int)DpiAware.LogicalToDeviceUnits(0));
            // The top margin of 2 differs from the data bar galleries, which use 1 on every side.
            this.colorScalesGallery.ItemMargin = new Padding(1, 2, 1, 1);
            // Two pixels of top padding, as in every other gallery built here.
            this.colorScalesGallery.ItemPadding = new Padding(0, 2, 0, 0);
            this.colorScalesGallery.AutoSize = false;
            // The first value differs from the data bar galleries, which use 3.
            this.colorScalesGallery.DropDownDimensions = new Size(4, 0);
            // This is the same grey foreground as the other galleries.
            this.colorScalesGallery.ForeColor = Color.FromArgb(68, 68, 68);
            this.colorScalesGallery.ImageAlign = ContentAlignment.MiddleLeft;
            // 168 logical units wide, while the height of 110 stays in raw pixels.
            this.colorScalesGallery.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(168), 110);
            // Scroller and border below match the data bar galleries.
            colorScalesGallery.ScrollerType = ToolStripGalleryScrollerType.Normal;
            colorScalesGallery.BorderStyle = ToolstripGalleryBorderStyle.Single;

            // 
            // iconSetsMenuItem
            // 
            this.iconSetsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // Section headings for the four icon-set galleries. They are interleaved with the
            // galleries when the drop-down is built at the end.
            this.iconSetsDirectionalLabelExt = new ToolStripLabelExt();
            // All four headings are fields, as are the four galleries they introduce, so each
            // heading can be reached on its own after setup.
            this.iconSetsShapesLabelExt = new ToolStripLabelExt();
            this.iconSetsIndicatorsLabelExt = new ToolStripLabelExt();
            // The ratings heading field drops the Ext suffix used by the other three, but it is
            // the same ToolStripLabelExt type.
            this.iconSetsRatingLabel = new ToolStripLabelExt();
            
            this.iconSetsMenuItem.Name = "IconSetsMenuItem";
            // Same 200 * rescale width as the other top-level entries.
            this.iconSetsMenuItem.Size = new System.Drawing.Size((int)(200 * rescale), (int)DpiAware.LogicalToDeviceUnits(40f));
            // AutoSize is off to keep the shared 200 * rescale width and the 40-unit height.
            this.iconSetsMenuItem.AutoSize = false;
            // The caption is localized through the resource wrapper like the other entries.
            this.iconSetsMenuItem.Text = GridResourceWrapper.IconSets;
            this.iconSetsMenuItem.ImageAlign = ContentAlignment.MiddleLeft;
            this.iconSetsMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.iconSetsMenuItem.ImageTransparentColor = Color.Magenta;
            this.iconSetsMenuItem.TextImageRelation = TextImageRelation.Overlay;
            // The 1, 1, 0, 1 raw-pixel margin matches the data bars and colour scales entries.
            this.iconSetsMenuItem.Margin = new Padding(1, 1, 0, 1);

            // 
            // iconSetsDirectionalLabelExt
            // 
            this.iconSetsDirectionalLabelExt.Name = "IconSetsDirectionalLabel";
            // Each icon-set group takes its heading text from its own resource key.
            this.iconSetsDirectionalLabelExt.Text = GridResourceWrapper.CF_IconSets_Directional;
            this.iconSetsDirectionalLabelExt.TextAlign = ContentAlignment.MiddleLeft;
            this.iconSetsDirectionalLabelExt.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            // Heading width of 260 logical units matches the icon-set gallery width.
            this.iconSetsDirectionalLabelExt.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(260), (int)DpiAware.LogicalToDeviceUnits(25));
            // AutoSize is turned off after Size, so each heading keeps its 260 x 25 logical box.
            this.iconSetsDirectionalLabelExt.AutoSize = false;

            // 
            // iconSetsShapesLabelExt
            // 
            this.iconSetsShapesLabelExt.Name = "IconSetsShapesLabel";
            // The shapes heading is built exactly like the directional one: bold font, left
            // alignment and the 260-unit width.
            this.iconSetsShapesLabelExt.Text = GridResourceWrapper.CF_IconSets_Shapes;
            this.iconSetsShapesLabelExt.TextAlign = ContentAlignment.MiddleLeft;
            this.iconSetsShapesLabelExt.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            this.iconSetsShapesLabelExt.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(260), (int)DpiAware.LogicalToDeviceUnits(25));
            this.iconSetsShapesLabelExt.AutoSize = false;

            // 
            // iconSetsIndicatorsLabelExt
            // 
            this.iconSetsIndicatorsLabelExt.Name = "IconSetsIndicatorsLabel";
            // The indicators heading uses the same settings again.
            this.iconSetsIndicatorsLabelExt.Text = GridResourceWrapper.CF_IconSets_Indicators;
            this.iconSetsIndicatorsLabelExt.TextAlign = ContentAlignment.MiddleLeft;
            this.iconSetsIndicatorsLabelExt.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            this.iconSetsIndicatorsLabelExt.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(260), (int)DpiAware.LogicalToDeviceUnits(25));
            this.iconSetsIndicatorsLabelExt.AutoSize = false;

            // 
            // iconSetsRatingLabel
            // 
            this.iconSetsRatingLabel.Name = "IconSetsRatingLabel";
            // The ratings heading completes the four headings that are interleaved with the
            // galleries at the end.
            this.iconSetsRatingLabel.Text = GridResourceWrapper.CF_IconSets_Ratings;
            this.iconSetsRatingLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.iconSetsRatingLabel.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            this.iconSetsRatingLabel.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(260), (int)DpiAware.LogicalToDeviceUnits(25));
            this.iconSetsRatingLabel.AutoSize = false;

            // 
            // directionalGallery
            // 
            ToolStripGalleryItem threeColoredArrows = new ToolStripGalleryItem();
            // Seventeen items in all are created here, later split into four galleries: six
            // directional, five shapes, three indicators and three ratings.
            ToolStripGalleryItem threeGrayArrows = new ToolStripGalleryItem();
            ToolStripGalleryItem fourColoredArrows = new ToolStripGalleryItem();
            ToolStripGalleryItem fourGrayArrows = new ToolStripGalleryItem();
            ToolStripGalleryItem fiveColoredArrows = new ToolStripGalleryItem();
            ToolStripGalleryItem fiveGrayArrows = new ToolStripGalleryItem();
            // The traffic light and sign items are created alongside the arrows but go into the
            // shapes gallery, not the directional one.
            ToolStripGalleryItem threeUnrimmedTraficLights = new ToolStripGalleryItem();
            ToolStripGalleryItem threeRimmedTraficLights = new ToolStripGalleryItem();
            ToolStripGalleryItem threeSigns = new ToolStripGalleryItem();
            ToolStripGalleryItem fourTraficLights = new ToolStripGalleryItem();
            ToolStripGalleryItem redToBlack = new ToolStripGalleryItem();
            ToolStripGalleryItem threeCircledSymbols = new ToolStripGalleryItem();
            ToolStripGalleryItem threeUnCircledSymbols = new ToolStripGalleryItem();
            ToolStripGalleryItem threeFlags = new ToolStripGalleryItem();
            ToolStripGalleryItem fiveQuaters = new ToolStripGalleryItem();
            ToolStripGalleryItem fourRatings = new ToolStripGalleryItem();
            ToolStripGalleryItem fiveRatings = new ToolStripGalleryItem();
            // The directional gallery is created after its items, while the other three galleries
            // are each created just before their items are added.
            this.directionalGallery = new ToolStripGallery();

            // The 168 DPI threshold picks between the 200dpi and standard image sets for the
            // icon-set menu and every icon-set item.
            if (DpiAware.GetCurrentDpi() > 168)
            {
                // This threshold picks the icon-set menu icon and all seventeen item images
                // together.
                iconSetsMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IconSets.png"));
                fourColoredArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_FourColoredArrows.png"));
                threeColoredArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_ThreeColoredArrows.png"));
                fourColoredArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_FourColoredArrows.png"));
                fiveColoredArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_FiveColoredArrows.png"));
                threeGrayArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_ThreeGrayArrows.png"));
                fourGrayArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_FourGrayArrows.png"));
                fiveGrayArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_FiveGrayArrows.png"));
                // The resource names spell TrafficLight while the fields use Trafic; the string
                // must match the embedded resource, not the field.
                threeUnrimmedTraficLights.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_ThreeTrafficLightUnRimmed.png"));
                threeRimmedTraficLights.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_ThreeTrafficLightRimmed.png"));
                threeSigns.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_ThreeSigns.png"));
                fourTraficLights.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_FourTrafficLights.png"));
                redToBlack.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_RedToBlack.png"));
                threeCircledSymbols.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_ThreeSymbolsCircled.png"));
                threeUnCircledSymbols.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_ThreeSymbolsUnCircled.png"));
                threeFlags.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_ThreeFlags.png"));
                // The resource uses FiveQuarters while the field and Tag use FiveQuaters; only the
                // resource string has to match the embedded file.
                fiveQuaters.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_FiveQuarters.png"));
                fourRatings.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_FourRatings.png"));
                fiveRatings.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_IS_FiveRatings.png"));
            }
            else
            {
                // The standard-set counterpart assigns the same items from the Icons folder.
                this.iconSetsMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IconSets.png"));
                fourColoredArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_FourColoredArrows.png"));
                threeColoredArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_ThreeColoredArrows.png"));
                fourColoredArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_FourColoredArrows.png"));
                fiveColoredArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_FiveColoredArrows.png"));
                threeGrayArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_ThreeGrayArrows.png"));
                fourGrayArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_FourGrayArrows.png"));
                fiveGrayArrows.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_FiveGrayArrows.png"));
                threeUnrimmedTraficLights.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_ThreeTrafficLightUnRimmed.png"));
                threeRimmedTraficLights.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_ThreeTrafficLightRimmed.png"));
                threeSigns.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_ThreeSigns.png"));
                fourTraficLights.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_FourTrafficLights.png"));
                redToBlack.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_RedToBlack.png"));
                threeCircledSymbols.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_ThreeSymbolsCircled.png"));
                threeUnCircledSymbols.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_ThreeSymbolsUnCircled.png"));
                threeFlags.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_ThreeFlags.png"));
                fiveQuaters.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_FiveQuarters.png"));
                fourRatings.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_FourRatings.png"));
                fiveRatings.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_IS_FiveRatings.png"));
            }

            // Tag strings identify each icon-set item. The spelling of the tags is part of their
            // value and is kept as written.
            threeColoredArrows.Tag = "ThreeColoredArrows";
            fourColoredArrows.Tag = "FourColoredArrows";
            fiveColoredArrows.Tag = "FiveColoredArrows";
            threeGrayArrows.Tag = "ThreeGrayArrows";
            fourGrayArrows.Tag = "FourGrayArrows";
            fiveGrayArrows.Tag = "FiveGrayArrows";
            // These Tag values keep the Trafic spelling of the fields, not the TrafficLight
            // spelling of the resources.
            threeUnrimmedTraficLights.Tag = "ThreeUnrimmedTraficLights";
            threeRimmedTraficLights.Tag = "ThreeRimmedTraficLights";
            threeSigns.Tag = "ThreeSigns";
            fourTraficLights.Tag = "FourTraficLights";
            redToBlack.Tag = "RedToBlack";
            threeCircledSymbols.Tag = "ThreeCircledSymbols";
            threeUnCircledSymbols.Tag = "ThreeUnCircledSymbols";
            threeFlags.Tag = "ThreeFlags";
            // The FiveQuaters tag likewise follows the field spelling, not the resource name.
            fiveQuaters.Tag = "FiveQuaters";
            fourRatings.Tag = "FourRatings";
            fiveRatings.Tag = "FiveRatings";
            // Six arrow sets: three, four and five items, coloured and gray, interleaved.
            directionalGallery.Items.Add(threeColoredArrows);
            directionalGallery.Items.Add(threeGrayArrows);
            directionalGallery.Items.Add(fourColoredArrows);
            directionalGallery.Items.Add(fourGrayArrows);
            directionalGallery.Items.Add(fiveColoredArrows);
            // The five-arrow pair closes the directional group, making six items in total.
            directionalGallery.Items.Add(fiveGrayArrows);

            //
            // shapesGallery
            //
            this.shapesGallery = new ToolStripGallery();
            // Five shape sets. These items belong only to this gallery.
            shapesGallery.Items.Add(threeUnrimmedTraficLights);
            shapesGallery.Items.Add(threeRimmedTraficLights);
            shapesGallery.Items.Add(threeSigns);
            shapesGallery.Items.Add(fourTraficLights);
            // RedToBlack is the last of the five shape items.
            shapesGallery.Items.Add(redToBlack);

            //
            // indicatorsGallery
            //
            this.indicatorsGallery = new ToolStripGallery();
            // Three indicator sets.
            indicatorsGallery.Items.Add(threeCircledSymbols);
            indicatorsGallery.Items.Add(threeUnCircledSymbols);
            // ThreeFlags is the last of the three indicator items.
            indicatorsGallery.Items.Add(threeFlags);

            //
            // ratingGallery
            //
            this.ratingGallery = new ToolStripGallery();
            // Three rating sets.
            ratingGallery.Items.Add(fiveQuaters);
            ratingGallery.Items.Add(fourRatings);
            // FiveRatings is the last of the three rating items.
            ratingGallery.Items.Add(fiveRatings);
            //
            // directionalGallery
            //
            this.directionalGallery.Name = "DirectionalGallery";
            // ImageAlign is assigned again a few lines below. The later MiddleLeft value is the
            // one that stays.
            this.directionalGallery.ImageAlign = ContentAlignment.MiddleCenter;
            // Items are wide and short (112 x 16 image in a 128 x 25 cell) because each icon set
            // is drawn as a strip of icons.
            this.directionalGallery.ItemImageSize = new System.Drawing.Size(112, 16);
            // Each cell is 16 pixels wider and 9 taller than its image (128 - 112 and 25 - 16), in
            // raw pixels like the other galleries.
            this.directionalGallery.ItemSize = new Size(128, 25);
            this.directionalGallery.Padding = new Padding((int)DpiAware.LogicalToDeviceUnits(0f));
            this.directionalGallery.Margin = new Padding((int)DpiAware.LogicalToDeviceUnits(0));
            // The item margin is one pixel more at the top than in the data bar galleries, the
            // same as the colour scale gallery.
            this.directionalGallery.ItemMargin = new Padding(1, 2, 1, 1);
            this.directionalGallery.ItemPadding = new Padding(0, 2, 0, 0);
            // AutoSize is off so the 260 x 87 logical size below is kept.
            this.directionalGallery.AutoSize = false;
            // The first value is 2 here and for shapes, but 4 for indicators and ratings.
            this.directionalGallery.DropDownDimensions = new Size(2, 0);
            this.directionalGallery.ForeColor = Color.FromArgb(68, 68, 68);
            this.directionalGallery.ImageAlign = ContentAlignment.MiddleLeft;
            // Height of 87 logical units leaves room for three rows of 25-unit items plus margins.
            this.directionalGallery.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(260), (int)DpiAware.LogicalToDeviceUnits(87));
            // Scroller and border match every other gallery in this method.
            directionalGallery.ScrollerType = ToolStripGalleryScrollerType.Normal;
            directionalGallery.BorderStyle = ToolstripGalleryBorderStyle.Single;
            // 
            // shapesGallery
            // 
            this.shapesGallery.Name = "ShapesGallery";
            // The shapes gallery copies the directional gallery's item geometry, so all four
            // icon-set galleries draw items of the same size.
            this.shapesGallery.ItemImageSize = new System.Drawing.Size(112, 16);
            this.shapesGallery.ItemSize = new Size(128, 25);
            this.shapesGallery.Padding = new Padding((int)DpiAware.LogicalToDeviceUnits(0f));
            this.shapesGallery.Margin = new Padding((int)DpiAware.LogicalToDeviceUnits(0));
            this.shapesGallery.ItemMargin = new Padding(1, 2, 1, 1);
            this.shapesGallery.ItemPadding = new Padding(0, 2, 0, 0);
            this.shapesGallery.AutoSize = false;
            // DropDownDimensions is 2, 0, the same as the directional gallery.
            this.shapesGallery.DropDownDimensions = new Size(2, 0);
            this.shapesGallery.ForeColor = Color.FromArgb(68, 68, 68);
            this.shapesGallery.ImageAlign = ContentAlignment.MiddleLeft;
            // Same 260 x 87 box as the directional gallery.
            this.shapesGallery.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(260), (int)DpiAware.LogicalToDeviceUnits(87));
            shapesGallery.ScrollerType = ToolStripGalleryScrollerType.Normal;
            shapesGallery.BorderStyle = ToolstripGalleryBorderStyle.Single;
            // 
            // indicatorsGallery
            // 
            this.indicatorsGallery.Name = "IndicatorsGallery";
            // The indicators gallery repeats the same item geometry and margins as the two
            // galleries above.
            this.indicatorsGallery.ItemImageSize = new System.Drawing.Size(112, 16);
            this.indicatorsGallery.ItemSize = new Size(128, 25);
            this.indicatorsGallery.Padding = new Padding((int)DpiAware.LogicalToDeviceUnits(0f));
            this.indicatorsGallery.Margin = new Padding((int)DpiAware.LogicalToDeviceUnits(0));
            this.indicatorsGallery.ItemMargin = new Padding(1, 2, 1, 1);
            this.indicatorsGallery.ItemPadding = new Padding(0, 2, 0, 0);
            this.indicatorsGallery.AutoSize = false;
            this.indicatorsGallery.DropDownDimensions = new Size(4, 0);
            this.indicatorsGallery.ForeColor = Color.FromArgb(68, 68, 68);
            this.indicatorsGallery.ImageAlign = ContentAlignment.MiddleLeft;
            // Height of 58 logical units, lower than the directional and shapes galleries because
            // this one holds only three items.
            this.indicatorsGallery.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(260), (int)DpiAware.LogicalToDeviceUnits(58));
            // Scroller and border are the same as the sibling galleries.
            indicatorsGallery.ScrollerType = ToolStripGalleryScrollerType.Normal;
            indicatorsGallery.BorderStyle = ToolstripGalleryBorderStyle.Single;
            // 
            // ratingGallery
            // 
            this.ratingGallery.Name = "RatingGallery";
            // The ratings gallery uses the same item image and cell sizes as the other icon-set
            // galleries.
            this.ratingGallery.ItemImageSize = new System.Drawing.Size(112, 16);
            this.ratingGallery.ItemSize = new Size(128, 25);
            this.ratingGallery.Padding = new Padding((int)DpiAware.LogicalToDeviceUnits(0f));
            this.ratingGallery.Margin = new Padding((int)DpiAware.LogicalToDeviceUnits(0));
            this.ratingGallery.ItemMargin = new Padding(1, 2, 1, 1);
            this.ratingGallery.ItemPadding = new Padding(0, 2, 0, 0);
            this.ratingGallery.AutoSize = false;
            // DropDownDimensions is 4, 0, the same as the indicators gallery.
            this.ratingGallery.DropDownDimensions = new Size(4, 0);
            this.ratingGallery.ForeColor = Color.FromArgb(68, 68, 68);
            this.ratingGallery.ImageAlign = ContentAlignment.MiddleLeft;
            // Height of 57 logical units, one unit less than the indicators gallery.
            this.ratingGallery.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(260), (int)DpiAware.LogicalToDeviceUnits(57));
            // The ratings gallery finishes with the shared scroller and border settings.
            ratingGallery.ScrollerType = ToolStripGalleryScrollerType.Normal;
            ratingGallery.BorderStyle = ToolstripGalleryBorderStyle.Single;
            //
            // clearRulesMenuItem
            //
            clearRulesMenuItem = new ToolStripMenuItem();
            // Name is fixed in code, while the displayed caption comes from the resources.
            clearRulesMenuItem.Name = "ClearRulesMenuItem";
            // Height of 35 logical units, shorter than the 40 used by the other top-level entries.
            clearRulesMenuItem.Size = new System.Drawing.Size((int)(200 * rescale), (int)DpiAware.LogicalToDeviceUnits(35f));
            // AutoSize is off to keep the shorter 35-unit height. At 384 DPI the width is 200 *
            // 2.5 = 500 pixels, the same as the other top-level entries.
            clearRulesMenuItem.AutoSize = false;
            // MiddleLeft puts the caption on the left, right after the image that ImageBeforeText
            // lays out first.
            clearRulesMenuItem.TextAlign = ContentAlignment.MiddleLeft;
            clearRulesMenuItem.Text = GridResourceWrapper.ClearRules;
            // Unlike the other entries, this one places the image before the text instead of
            // overlaying it.
            clearRulesMenuItem.ImageAlign = ContentAlignment.MiddleRight;
            // MiddleRight aligns the image within the slot that ImageBeforeText reserves for it at
            // the front of the item.
            clearRulesMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            clearRulesMenuItem.ImageTransparentColor = Color.Magenta;
            // ImageBeforeText gives image and text separate slots, unlike the Overlay used by the
            // other entries.
            clearRulesMenuItem.TextImageRelation = TextImageRelation.ImageBeforeText;
            // A left margin of 4 offsets this entry from the others, which use 0 or 1.
            clearRulesMenuItem.Margin = new Padding(4, 0, 0, 0);
            //
            //clearSelectedCells
            //
            this.clearSelectedCells.Name = "ClearSelectedCells";
            // Both clear commands are 230 x 25 logical units, so their submenu is wider than the
            // 200 * rescale parent at 96 DPI.
            this.clearSelectedCells.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(230), ((int)DpiAware.LogicalToDeviceUnits(25)));
            // AutoSize is off on both clear commands, so each keeps its 230 x 25 box.
            this.clearSelectedCells.AutoSize = false;
            // The text names the scope of the clearing: selected cells here, the entire sheet
            // below.
            this.clearSelectedCells.Text = GridResourceWrapper.ClearRules_FromSelectedCells;
            //
            //clearEntireSheet
            //
            this.clearEntireSheet.Name = "ClearEntireSheet";
            // This command has the same fixed size as clear selected cells, so both rows of the
            // clear submenu are equal.
            this.clearEntireSheet.Size = new System.Drawing.Size((int)DpiAware.LogicalToDeviceUnits(230), ((int)DpiAware.LogicalToDeviceUnits(25)));
            this.clearEntireSheet.AutoSize = false;
            this.clearEntireSheet.Text = GridResourceWrapper.ClearRules_FromEntireSheet;
            // The clear rules icon follows the same 168 DPI threshold as all other icons.
            if (DpiAware.GetCurrentDpi() > 168)
            {
                //Increased icon size for clear rules in HD.
                clearRulesMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.ConditionalFormatting.CF_ClearRules.png"));
            }
            else
            {
                // This loads the standard clear rules icon used at 168 DPI and below.
                clearRulesMenuItem.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.ConditionalFormatting.CF_ClearRules.png"));
            }

            // Display order of the highlight submenu matches the order of this array.
            highlightRulesMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.greaterThanMenuItem,
            this.lessThanMenuItem,
            this.betweenMenuItem,
            this.equalToMenuItem,
            this.textContainsMenuItem,
            this.dateOccuringMenuItem});
           
            // Data bars, colour scales and icon sets get a ToolStripDropDownExt with IsGalleryItem
            // set instead of the default drop-down. Each array places a heading label before its
            // gallery, so order matters.
            this.dataBarsMenuItem.DropDown = new ToolStripDropDownExt(new ToolStripItem[] { dataBarGradientLabelExt , gradientFillGallery ,dataBarSolidLabelExt , solidFillGallery }) {IsGalleryItem = true};
            // Assigning DropDown replaces the default drop-down, so DropDownItems on these entries
            // now refers to the ToolStripDropDownExt's items. The colour scales drop-down holds a
            // single gallery and no heading.
            this.colorScalesMenuItem.DropDown = new ToolStripDropDownExt(new ToolStripItem[] {colorScalesGallery}) { IsGalleryItem = true };
            // Headings and galleries alternate in pairs. Each label must stay directly before its
            // own gallery.
            this.iconSetsMenuItem.DropDown = new ToolStripDropDownExt(new ToolStripItem[] {iconSetsDirectionalLabelExt, directionalGallery, iconSetsShapesLabelExt , shapesGallery , iconSetsIndicatorsLabelExt ,indicatorsGallery, iconSetsRatingLabel , ratingGallery}) { IsGalleryItem = true };
            // The clear commands go into the default drop-down through DropDownItems, because this
            // parent never has its DropDown replaced. Clear selected cells comes first.
            clearRulesMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.clearSelectedCells,
            this.clearEntireSheet});
            
            // Top-level order: highlight rules, separator, the three gallery menus, separator,
            // clear rules. Every child must be fully configured before this point, since nothing
            // is set after it.
            this.conditionalFormatDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
            highlightRulesMenuItem,
            topToolStripSeparator,
            this.dataBarsMenuItem,
            this.colorScalesMenuItem,
            this.iconSetsMenuItem,
            gdToolStripSeparator,
            clearRulesMenuItem});
        }

       
        #endregion

    }
}

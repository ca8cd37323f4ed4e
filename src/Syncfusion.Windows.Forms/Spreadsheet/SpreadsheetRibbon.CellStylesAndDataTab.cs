/*
 * Loads the pictures for the cell style gallery and builds the ribbon's Data tab for the
 * spreadsheet. SetCellStyleGalleryItemImage reads the current screen DPI once and uses it to
 * choose a resource folder. Its flag then chooses between two file sets, and it assigns an
 * embedded png to each of twenty-four gallery items: six accents in each of four rows.
 * InitializeDataTab sets the tab's font, names, caption and placement. It then calls five helpers
 * that fill the tool strips, and only after that adds those strips to the tab panel. Both methods
 * write to fields shared across the partial class, so those items and strips must already exist
 * when either method runs.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using Syncfusion.Drawing;

    using Syncfusion.Windows.Forms.Tools.XPMenus;
    using Syncfusion.Windows.Shared;
    using Syncfusion.Windows.Forms.Tools;
    using XlsIO = Syncfusion.XlsIO;
    using Syncfusion.Windows.Forms.Spreadsheet.Resources;
    using System.Drawing;

    /// <summary>
    /// Ribbon for Spreadsheet control
    /// </summary>
    public partial class SpreadsheetRibbon : RibbonControlAdv, ISpreadsheetRibbonControlAdvNotifier, ISpreadsheetBackStageNotifier, IVisualStyle
    {
        /// <summary>
        /// Set image of cell style gallery.
        /// </summary>
        private void SetCellStyleGalleryItemImage(bool isExcel2010)
        {
            // Any DPI above 168 takes the pictures from the Icons_200dpi resource folder, and 168
            // itself or lower takes them from the Icons folder. Each branch then picks the 2010 or
            // 2013 file set, so the 20%, 40%, 60% and 100% gallery items all come from the same
            // look.
            if (DpiAware.GetCurrentDpi() > 168)
            {
                // The isExcel2010 flag only changes the file suffix (_2010 or _2013). The item
                // that gets each picture and the accent number in the file name stay the same in
                // both branches.
                if (isExcel2010)
                {
                    //% 20 cell style images
                    accent1_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent1_2010.png"));
                    // Each picture is read from a resource embedded in the assembly that holds
                    // Spreadsheet. If a name does not match an embedded resource exactly, the
                    // stream is null and the Bitmap constructor throws, so renaming or moving a
                    // png must be matched here.
                    accent2_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent2_2010.png"));
                    accent3_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent3_2010.png"));
                    // Worked example: a DPI reading of 192 with isExcel2010 true runs this block,
                    // so accent4_20 gets 20Accent4_2010.png from Icons_200dpi. A reading of 120
                    // with the same flag goes to the normal-resolution branch instead, and the
                    // same item gets the file of the same name from Icons.
                    accent4_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent4_2010.png"));
                    // The stream returned by GetManifestResourceStream is passed straight into the
                    // Bitmap and is never closed in this method, so each picture stays tied to the
                    // stream it was read from for as long as the item holds it.
                    accent5_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent5_2010.png"));
                    // The 20% row ends here with accent 6. No assignment reads the result of
                    // another, so the order of lines within a row can change without affecting the
                    // outcome.
                    accent6_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent6_2010.png"));

                    //% 40 cell style images
                    accent1_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent1_2010.png"));
                    // The 40% row follows the same pattern as the 20% row: accent number N in the
                    // item name maps to AccentN in the file name.
                    accent2_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent2_2010.png"));
                    // If any single load throws, the method stops at that point. Items set earlier
                    // in the call already show their new pictures, while this item and every later
                    // one keep whatever image they had before the call.
                    accent3_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent3_2010.png"));
                    // Worked example for this row: accent4_40 takes 40Accent4_2010.png. Here 40 is
                    // the row prefix, Accent4 is the accent number taken from the field name, and
                    // _2010 is the suffix chosen by the flag.
                    accent4_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent4_2010.png"));
                    // typeof(Spreadsheet).Assembly is looked up again on every line, but it always
                    // names the same assembly, so every picture in this method comes from one set
                    // of embedded resources.
                    accent5_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent5_2010.png"));
                    accent6_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent6_2010.png"));

                    //% 60 cell style images
                    accent1_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent1_2010.png"));
                    // The 60% row uses the 60 prefix in the file name and the _60 suffix on the
                    // item.
                    accent2_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent2_2010.png"));
                    accent3_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent3_2010.png"));
                    accent4_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent4_2010.png"));
                    accent5_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent5_2010.png"));
                    accent6_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent6_2010.png"));

                    //% 100 Cell style images.
                    accent1.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent1_2010.png"));
                    // The 100% items have no size suffix, and their file names have no numeric
                    // prefix.
                    accent2.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent2_2010.png"));
                    // Unlike the three tinted rows, the 100% items carry no size suffix, so
                    // searching for "_100" finds none of them. Search for accent1.Image through
                    // accent6.Image instead.
                    accent3.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent3_2010.png"));
                    accent4.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent4_2010.png"));
                    accent5.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent5_2010.png"));
                    // This is the last assignment of the high-DPI 2010 branch. Control then leaves
                    // the outer if, so the normal-resolution code below never runs in the same
                    // call.
                    accent6.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent6_2010.png"));
                }
                else
                {
                    //%20 cell style images.
                    accent1_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent1_2013.png"));
                    // The 2013 branch mirrors the 2010 branch item for item. A gallery item added
                    // to only one of the four branches keeps its old picture, or none, whenever
                    // one of the other three branches runs.
                    accent2_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent2_2013.png"));
                    accent3_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent3_2013.png"));
                    accent4_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent4_2013.png"));
                    accent5_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent5_2013.png"));
                    // With isExcel2010 false the same six items of this row are filled, but every
                    // file name ends in _2013. For example, accent6_20 gets 20Accent6_2013.png
                    // here instead of 20Accent6_2010.png.
                    accent6_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.20Accent6_2013.png"));

                    //% 40 Cell style images.
                    accent1_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent1_2013.png"));
                    // The flag is a plain bool, so any call that does not ask for the 2010 look
                    // gets this 2013 set; there is no third file set to fall back to.
                    accent2_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent2_2013.png"));
                    accent3_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent3_2013.png"));
                    accent4_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent4_2013.png"));
                    // accent5_40 in the 2013 look at high DPI reads 40Accent5_2013.png from
                    // Icons_200dpi. Only the suffix differs from the 2010 line for the same item.
                    accent5_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent5_2013.png"));
                    accent6_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.40Accent6_2013.png"));

                    //% 60 Cell style images.
                    accent1_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent1_2013.png"));
                    // The DPI is read only once, at the top of the method. If the display DPI
                    // changes later, the gallery keeps these pictures until the method is called
                    // again.
                    accent2_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent2_2013.png"));
                    accent3_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent3_2013.png"));
                    accent4_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent4_2013.png"));
                    accent5_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent5_2013.png"));
                    accent6_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.60Accent6_2013.png"));

                    //% 100 CellStyle images.
                    accent1.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent1_2013.png"));
                    // With the 100% row the high-DPI 2013 branch covers accents 1 through 6,
                    // matching the 100% row of the 2010 branch one for one.
                    accent2.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent2_2013.png"));
                    accent3.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent3_2013.png"));
                    accent4.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent4_2013.png"));
                    accent5.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent5_2013.png"));
                    accent6.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.CellStyles.Accent6_2013.png"));
                }
            }
            else
            {
                // This is the normal-resolution branch. The resource names are the same as in the
                // high-DPI branch except for the folder, which is Icons instead of Icons_200dpi.
                if (isExcel2010)
                {
                    //% 20 cell style images
                    accent1_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent1_2010.png"));
                    // Each assignment creates a new Bitmap, so calling this method again replaces
                    // every gallery picture.
                    accent2_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent2_2010.png"));
                    // In this branch accent3_20 gets 20Accent3_2010.png from the Icons folder. For
                    // example, a DPI reading of 96 or 120 with the flag true lands here.
                    accent3_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent3_2010.png"));
                    accent4_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent4_2010.png"));
                    accent5_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent5_2010.png"));
                    accent6_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent6_2010.png"));

                    //% 40 cell style images
                    accent1_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent1_2010.png"));
                    // Both DPI branches use the same file names, so a png added for one resolution
                    // needs a copy with the same name in the other folder. Without it, loading
                    // throws on displays that take the other branch.
                    accent2_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent2_2010.png"));
                    accent3_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent3_2010.png"));
                    // Every resource name is a fixed string literal, not built from the accent
                    // number or row size. That makes 96 names spelled out by hand across the four
                    // branches: 4 branches times 24 items.
                    accent4_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent4_2010.png"));
                    accent5_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent5_2010.png"));
                    accent6_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent6_2010.png"));

                    //% 60 cell style images
                    accent1_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent1_2010.png"));
                    // The 60% items here are the same six fields as in the other three branches,
                    // so whichever branch ran last decides what they show.
                    accent2_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent2_2010.png"));
                    accent3_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent3_2010.png"));
                    accent4_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent4_2010.png"));
                    accent5_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent5_2010.png"));
                    accent6_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent6_2010.png"));

                    //% 100 Cell style images.
                    accent1.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent1_2010.png"));
                    accent2.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent2_2010.png"));
                    accent3.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent3_2010.png"));
                    accent4.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent4_2010.png"));
                    accent5.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent5_2010.png"));
                    // This ends the normal-resolution 2010 branch. Control skips the 2013 block
                    // below and the method returns.
                    accent6.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent6_2010.png"));
                }
                else
                {
                    //%20 cell style images.
                    accent1_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent1_2013.png"));
                    // The normal-resolution 2013 branch is reached when the DPI reading is 168 or
                    // lower and isExcel2010 is false, for example a reading of 96 with the flag
                    // false.
                    accent2_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent2_2013.png"));
                    accent3_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent3_2013.png"));
                    accent4_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent4_2013.png"));
                    accent5_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent5_2013.png"));
                    accent6_20.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.20Accent6_2013.png"));

                    //% 40 Cell style images.
                    accent1_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent1_2013.png"));
                    // Each of the four branches assigns exactly the same 24 fields, so after a
                    // call that completes without throwing, every gallery item holds a picture
                    // from the file set the flag chose.
                    accent2_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent2_2013.png"));
                    accent3_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent3_2013.png"));
                    accent4_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent4_2013.png"));
                    accent5_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent5_2013.png"));
                    accent6_40.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.40Accent6_2013.png"));

                    //% 60 Cell style images.
                    accent1_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent1_2013.png"));
                    accent2_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent2_2013.png"));
                    accent3_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent3_2013.png"));
                    accent4_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent4_2013.png"));
                    accent5_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent5_2013.png"));
                    accent6_60.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.60Accent6_2013.png"));

                    //% 100 Cell style images.
                    accent1.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent1_2013.png"));
                    // This is the 100% row of the 2013 set at normal resolution: accent2 gets
                    // Accent2_2013.png from Icons, with no numeric prefix.
                    accent2.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent2_2013.png"));
                    accent3.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent3_2013.png"));
                    accent4.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent4_2013.png"));
                    accent5.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent5_2013.png"));
                    // This is the last of the 24 assignments in this branch. The method returns no
                    // value, so callers see only the changed Image properties of the gallery
                    // items.
                    accent6.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.CellStyles.Accent6_2013.png"));
                }
            }
        }

        /// <summary>
        /// Initialize the Data tab
        /// </summary>
        private void InitializeDataTab()
        {
            //
            // dataToolStripTab
            //
            this.dataToolStripTab.Font = new System.Drawing.Font("Segoe UI", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            // The Name values are set as literal strings here, while the visible Text comes from
            // the resource wrapper. This keeps the names the same in every language, and only the
            // caption is localized.
            this.dataToolStripTab.Name = "DataToolStripTab";
            // 
            // Data Tab Panel
            // 
            this.dataToolStripTab.Panel.Name = "DataToolStripTabPanel";
            // The panel starts scrolled to the far left, so the first group is visible when the
            // tab opens.
            this.dataToolStripTab.Panel.ScrollPosition = 0;
            // TabIndex 3 sets the panel's place in keyboard tab order among its sibling controls.
            // The order of the groups inside the panel comes from the Add calls below, not from
            // this value.
            this.dataToolStripTab.Panel.TabIndex = 3;
            // Position and Tag place the Data tab among the other ribbon tabs. Changing them can
            // change where the tab shows up.
            this.dataToolStripTab.Position = 1;
            // The tab header is given a fixed size of 74 by 25. Whatever caption
            // GridResourceWrapper.Data returns for the current culture, this method still sets
            // this size.
            this.dataToolStripTab.Size = new System.Drawing.Size(74, 25);
            // Tag holds the string "2" while Position holds the integer 1. The two are set
            // separately, and neither is derived from the other in this method.
            this.dataToolStripTab.Tag = "2";
            // The caption comes from GridResourceWrapper, so it follows the current UI culture.
            this.dataToolStripTab.Text = GridResourceWrapper.Data;

            // These calls set up the hyperlink, outline, validation, name manager and filter
            // strips before the strips are placed on the panel below.
            InitializeHyperlink();
            // If any of these helpers throws, the method ends before any Add call, so no strip is
            // placed on the Data tab panel.
            InitializeOutlines();
            InitializeDataValidation();
            InitializeNameManager();
            InitializeFilter();

            // The strips are added in the order links, outline, validation, formula, filter. This
            // order is the order the groups take on the tab panel.
            this.dataToolStripTab.Panel.Controls.Add(this.linksToolStrip);
            // Controls.Add makes the panel the parent of each strip. A Windows Forms control has
            // only one parent, so adding the same strip to another container later takes it off
            // this panel.
            this.dataToolStripTab.Panel.Controls.Add(this.outlineToolStrip);
            this.dataToolStripTab.Panel.Controls.Add(this.dataValidationToolStrip);
            // The formula strip is filled in by InitializeNameManager, even though the field name
            // does not match.
            this.dataToolStripTab.Panel.Controls.Add(this.formulaToolStrip);
            // filterStrip is added last, so it comes after the other four groups on the Data tab;
            // moving this line moves that group.
            this.dataToolStripTab.Panel.Controls.Add(this.filterStrip);
        }
    }
}

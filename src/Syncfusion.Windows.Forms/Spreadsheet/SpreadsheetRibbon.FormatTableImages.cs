/*
 * Supplies the ribbon's table-style gallery with preview pictures by loading PNG images embedded
 * in an assembly and assigning them to the light, medium and dark gallery items. The single
 * private method is the only code here, and it writes to item fields that belong to the wider
 * SpreadsheetRibbon class. Those fields must therefore already exist before it runs, or the first
 * assignment throws a NullReferenceException. Control passes through two nested choices, display
 * DPI first and then the 2010 or 2013 look, into one of four straight lists of assignments.
 * Calling the method again simply overwrites each item's image.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Spreadsheet;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
	public partial class SpreadsheetRibbon: Syncfusion.Windows.Forms.Tools.RibbonControlAdv, Syncfusion.Windows.Forms.Tools.ISpreadsheetRibbonControlAdvNotifier, Syncfusion.Windows.Forms.Spreadsheet.ISpreadsheetBackStageNotifier, Syncfusion.Windows.Forms.IVisualStyle
	{
		/// <summary>
		/// Replaces the preview image of every table-style gallery item: 21 light, 28 medium and 11
		/// dark, 60 in all. Two inputs choose one of four image sets. The current display DPI picks
		/// the resource folder, Icons or Icons_200dpi. isExcel2010 picks the file suffix, _2010 or
		/// _2013, and false always means the 2013 look. Every image is looked up in the assembly
		/// that defines the Spreadsheet type, so the png files must be embedded in that assembly.
		/// Their manifest names must match the strings below exactly, including case. If a name
		/// does not match, GetManifestResourceStream returns null and the Bitmap constructor
		/// throws. The method then stops with the items before that line already switched and the
		/// rest still showing whatever image they had before. Each call decodes all 60 PNG
		/// resources again, because nothing is cached between calls.
		/// </summary>
		private void SetFormatTableGalleryItemImage(bool isExcel2010)
		{
			// The test is strictly greater than 168, and 168 is 96 × 1.75. A display at exactly
			// 175% scaling therefore still gets the standard Icons set. Only values above 168,
			// such as 192 at 200% scaling, switch to the Icons_200dpi set. The DPI is read once
			// per call, so a DPI change after this runs has no effect until the method is called
			// again.
			if (DpiAware.GetCurrentDpi() > 168)
			{
				// All four branches must assign the same 60 items in the same groups. An item
				// skipped in one branch would keep the image from an earlier call, so switching
				// look or DPI would leave the gallery showing a mix of 2010 and 2013 previews.
				// Adding a table style means one new line in each of the four branches and four
				// new embedded png files, one per folder and suffix.
				if(isExcel2010)
				{
					// Each Bitmap is built directly on the manifest resource stream, and that
					// stream is left open. GDI+ needs a stream-backed Bitmap to keep its stream
					// for the bitmap's whole lifetime. Closing or disposing the stream here, for
					// example with a using block, would break the image when the gallery later
					// draws it.
					lightStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light1_2010.png"));
					// Items are written strictly from top to bottom, so when a lookup throws,
					// every item above the failing line already holds its new image. For example,
					// if Light2_2010.png is missing from Icons_200dpi, lightStyle1 already shows
					// its new preview while lightStyle2 and all 58 later items keep their old
					// ones.
					lightStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light2_2010.png"));
					lightStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light3_2010.png"));
					lightStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light4_2010.png"));
					lightStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light5_2010.png"));
					// Each line gets the assembly again through typeof(...).Assembly instead of
					// holding it in a local. The result is the same assembly every time, so all 60
					// lookups in a branch search one manifest.
					lightStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light6_2010.png"));
					lightStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light7_2010.png"));
					lightStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light8_2010.png"));
					lightStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light9_2010.png"));
					// Numbers above 9 are written without padding, Light10 rather than Light010.
					// The manifest lookup compares the whole name, so the embedded file must be
					// named the same way for this line to find it.
					lightStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light10_2010.png"));
					lightStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light11_2010.png"));
					// Each item's image comes only from this call's branch. Nothing reads the
					// item's current Image, so whatever it showed before has no effect on what it
					// gets now.
					lightStyle12.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light12_2010.png"));
					lightStyle13.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light13_2010.png"));
					// The path is one string literal with the folder, group, number and suffix
					// fixed in it. No part is computed from the DPI or the flag, so the branch
					// taken is the only thing that decides which set this item receives.
					lightStyle14.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light14_2010.png"));
					lightStyle15.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light15_2010.png"));
					lightStyle16.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light16_2010.png"));
					// Trace for a 200% display, where GetCurrentDpi returns 192: 192 is above 168
					// and isExcel2010 is true, so this item gets Light17_2010.png from
					// Icons_200dpi. At 168 DPI the same item would take Light17_2010.png from the
					// Icons folder instead.
					lightStyle17.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light17_2010.png"));
					lightStyle18.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light18_2010.png"));
					lightStyle19.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light19_2010.png"));
					lightStyle20.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light20_2010.png"));
					// lightStyle21 closes the light group. Once it succeeds, all 21 light previews
					// in this branch are replaced, and the medium and dark items are still waiting
					// their turn.
					lightStyle21.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light21_2010.png"));
					// Medium styles run from 1 to 28, the largest group. The light group stops at
					// 21 and the dark group at 11, and the same three counts apply in every
					// branch.
					mediumStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium1_2010.png"));
					mediumStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium2_2010.png"));
					// A new Bitmap is created on every call, even when the flag and DPI match the
					// previous call. Repeated calls with unchanged inputs still replace each
					// item's Image with a freshly decoded copy.
					mediumStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium3_2010.png"));
					mediumStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium4_2010.png"));
					mediumStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium5_2010.png"));
					mediumStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium6_2010.png"));
					mediumStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium7_2010.png"));
					// The Bitmap(Stream) constructor decodes the stream with GDI+, so the embedded
					// file has to be in a format GDI+ can read. A file that is present but
					// damaged, or is not an image, also makes this constructor throw, leaving the
					// same partial result as a missing file.
					mediumStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium8_2010.png"));
					mediumStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium9_2010.png"));
					mediumStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium10_2010.png"));
					mediumStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium11_2010.png"));
					mediumStyle12.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium12_2010.png"));
					mediumStyle13.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium13_2010.png"));
					// The field number and the file number move together down the list:
					// mediumStyle14 reads Medium14_2010.png. Reordering lines changes nothing.
					// Editing one number and not the other gives an item another style's preview,
					// and no error is raised.
					mediumStyle14.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium14_2010.png"));
					mediumStyle15.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium15_2010.png"));
					// These are the 2010 high-DPI medium previews. On a display above 168 DPI with
					// isExcel2010 false, none of these lines run, and mediumStyle16 is filled in
					// the next block instead.
					mediumStyle16.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium16_2010.png"));
					mediumStyle17.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium17_2010.png"));
					mediumStyle18.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium18_2010.png"));
					mediumStyle19.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium19_2010.png"));
					// Once this assignment finishes, 41 of the 60 previews in this branch are
					// built: all 21 light items and the first 20 medium items. Each one holds its
					// own resource stream.
					mediumStyle20.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium20_2010.png"));
					mediumStyle21.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium21_2010.png"));
					mediumStyle22.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium22_2010.png"));
					mediumStyle23.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium23_2010.png"));
					mediumStyle24.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium24_2010.png"));
					// Every name in this branch ends in _2010. A name copied from the 2013 block
					// without changing its suffix would still load, but it would show the 2013
					// preview in the 2010 look.
					mediumStyle25.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium25_2010.png"));
					mediumStyle26.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium26_2010.png"));
					mediumStyle27.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium27_2010.png"));
					// mediumStyle28 is the last medium item and carries the highest style number
					// in the method, because medium is the only group that reaches 28.
					mediumStyle28.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium28_2010.png"));
					// Dark styles run from 1 to 11. They are assigned last, so a lookup failure in
					// an earlier group leaves every dark item on its previous image.
					darkStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark1_2010.png"));
					darkStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark2_2010.png"));
					// Dark images come from the same TableFormats segment as the light and medium
					// ones. Only the group word in the file name tells them apart, which is Dark3
					// here.
					darkStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark3_2010.png"));
					darkStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark4_2010.png"));
					darkStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark5_2010.png"));
					// With isExcel2010 true above 168 DPI, darkStyle6 receives Dark6_2010.png from
					// Icons_200dpi. At 144 DPI with the same flag, it would receive Dark6_2010.png
					// from Icons.
					darkStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark6_2010.png"));
					darkStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark7_2010.png"));
					darkStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark8_2010.png"));
					// darkStyle9 is the 58th of the 60 assignments in this block, after 21 light,
					// 28 medium and 8 dark ones. A failure here leaves only darkStyle9,
					// darkStyle10 and darkStyle11 unchanged.
					darkStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark9_2010.png"));
					darkStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark10_2010.png"));
					// When this assignment finishes, all 60 items hold 2010 high-DPI previews and
					// the method returns, because the else branches that follow are skipped.
					darkStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark11_2010.png"));
				}
				else
				{
					// 2013 look at high DPI. Resource names follow the pattern folder prefix, then
					// TableFormats, then the group name and number, then the suffix. For example,
					// darkStyle11 here loads
					// "Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark11_2013.png".
					// The number in each field name is paired with the number in its file name by
					// hand, and nothing checks that they agree.
					lightStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light1_2013.png"));
					// Each name here matches its counterpart in the 2010 high-DPI block except for
					// the _2013 suffix. The fields are written in the same order too, so both
					// blocks fail at the same position when a resource is missing.
					lightStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light2_2013.png"));
					lightStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light3_2013.png"));
					lightStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light4_2013.png"));
					lightStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light5_2013.png"));
					// Passing false for isExcel2010 is the only way into this block at high DPI.
					// There is no third look, so any caller that does not ask for 2010 gets these
					// 2013 files.
					lightStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light6_2013.png"));
					lightStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light7_2013.png"));
					lightStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light8_2013.png"));
					lightStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light9_2013.png"));
					// At 240 DPI, which is 250% scaling, the test 240 > 168 holds, so a false flag
					// leads here and lightStyle10 loads Light10_2013.png from Icons_200dpi. Only
					// two folders appear in the names, so every DPI above 168 shares this set.
					lightStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light10_2013.png"));
					lightStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light11_2013.png"));
					lightStyle12.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light12_2013.png"));
					lightStyle13.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light13_2013.png"));
					lightStyle14.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light14_2013.png"));
					// The light group's 21 entries appear in every branch with the same field
					// names. lightStyle15 is written here and in the three other blocks, each time
					// from a different folder and suffix pair.
					lightStyle15.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light15_2013.png"));
					lightStyle16.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light16_2013.png"));
					lightStyle17.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light17_2013.png"));
					lightStyle18.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light18_2013.png"));
					// If Light19_2013.png is missing, lightStyle1 to lightStyle18 end up on the
					// 2013 high-DPI images. lightStyle19 onward, including every medium and dark
					// item, keeps whatever the previous call set.
					lightStyle19.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light19_2013.png"));
					lightStyle20.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light20_2013.png"));
					lightStyle21.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Light21_2013.png"));
					// The medium group begins again at Medium1, matching mediumStyle1. Each
					// group's numbering restarts at 1 rather than continuing from the previous
					// group.
					mediumStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium1_2013.png"));
					mediumStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium2_2013.png"));
					mediumStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium3_2013.png"));
					// The assignments go light, then medium, then dark. That order matters only
					// for how far the method gets when a resource fails. Otherwise each line
					// stands alone and shares nothing with its neighbours.
					mediumStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium4_2013.png"));
					mediumStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium5_2013.png"));
					mediumStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium6_2013.png"));
					mediumStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium7_2013.png"));
					mediumStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium8_2013.png"));
					// An example of the two inputs reaching this assignment is a DPI of 192 with
					// isExcel2010 false. The outer test sends control to the high-DPI side, the
					// flag sends it to this else block, and mediumStyle9 loads Medium9_2013.png.
					mediumStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium9_2013.png"));
					mediumStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium10_2013.png"));
					mediumStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium11_2013.png"));
					mediumStyle12.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium12_2013.png"));
					mediumStyle13.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium13_2013.png"));
					mediumStyle14.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium14_2013.png"));
					// The assignment happens only after the constructor returns, so an item never
					// receives a half-built image. If the constructor throws, that item's Image
					// stays as it was.
					mediumStyle15.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium15_2013.png"));
					mediumStyle16.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium16_2013.png"));
					mediumStyle17.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium17_2013.png"));
					mediumStyle18.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium18_2013.png"));
					mediumStyle19.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium19_2013.png"));
					// Medium20_2013.png must be embedded in the Icons_200dpi TableFormats folder.
					// Having the file in the standard Icons folder is not enough, because this
					// branch never falls back to the other folder.
					mediumStyle20.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium20_2013.png"));
					mediumStyle21.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium21_2013.png"));
					mediumStyle22.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium22_2013.png"));
					// mediumStyle23 takes Medium23_2013.png. The light group stops at 21 and the
					// dark group at 11, so numbers 22 to 28 are needed only as medium files.
					mediumStyle23.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium23_2013.png"));
					mediumStyle24.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium24_2013.png"));
					mediumStyle25.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium25_2013.png"));
					mediumStyle26.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium26_2013.png"));
					mediumStyle27.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium27_2013.png"));
					// After mediumStyle28 succeeds, only the 11 dark items of the 2013 high-DPI
					// set remain.
					mediumStyle28.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Medium28_2013.png"));
					// The dark previews for the 2013 look at high DPI. They are read from the
					// Icons_200dpi folder, like every line in this outer branch.
					darkStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark1_2013.png"));
					darkStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark2_2013.png"));
					// Dark3_2013.png here and Dark3_2010.png in the 2010 high-DPI block are two
					// separate resources in the same folder. Both must be embedded, because the
					// flag can take either value at run time.
					darkStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark3_2013.png"));
					darkStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark4_2013.png"));
					darkStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark5_2013.png"));
					darkStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark6_2013.png"));
					// Trace at 192 DPI with isExcel2010 false: darkStyle7 takes Dark7_2013.png
					// from Icons_200dpi. If the method is called again at 96 DPI, darkStyle7
					// switches to Dark7_2013.png from Icons.
					darkStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark7_2013.png"));
					darkStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark8_2013.png"));
					darkStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark9_2013.png"));
					darkStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark10_2013.png"));
					// This is the last assignment on the high-DPI side. The outer else is skipped,
					// so all 60 previews now come from Icons_200dpi with the _2013 suffix.
					darkStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons_200dpi.TableFormats.Dark11_2013.png"));
				}
			}
			else
			{
				// Reached when the DPI is 168 or lower. This covers 96 (100% scaling), 120 (125%),
				// 144 (150%) and 168 (175%). These branches load from the Icons folder, and
				// otherwise use the same file names as the high-DPI branches.
				if(isExcel2010)
				{
					// 2010 look at standard DPI. The resource names differ from the ones at the
					// top of the method only in the folder segment, Icons instead of Icons_200dpi.
					// Both folders must therefore hold a file for every style number in both
					// suffixes.
					lightStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light1_2010.png"));
					// The standard-DPI side handles the same 60 fields in the same order, so a
					// failure here behaves the same way. Earlier items switch, and later ones keep
					// their old images.
					lightStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light2_2010.png"));
					lightStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light3_2010.png"));
					lightStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light4_2010.png"));
					lightStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light5_2010.png"));
					// Trace at 144 DPI, which is 150% scaling, with isExcel2010 true: 144 is not
					// above 168, so control reaches this block and lightStyle6 loads
					// Light6_2010.png from Icons.
					lightStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light6_2010.png"));
					lightStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light7_2010.png"));
					lightStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light8_2010.png"));
					lightStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light9_2010.png"));
					lightStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light10_2010.png"));
					// An item read at both scalings gets Light11_2010.png from Icons here and from
					// Icons_200dpi in the first block. The names differ only in that folder
					// segment.
					lightStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light11_2010.png"));
					lightStyle12.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light12_2010.png"));
					lightStyle13.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light13_2010.png"));
					lightStyle14.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light14_2010.png"));
					lightStyle15.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light15_2010.png"));
					// Any DPI below 96, if GetCurrentDpi returns one, also lands on this side. The
					// only test is the single comparison against 168, and there is no lower bound.
					lightStyle16.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light16_2010.png"));
					lightStyle17.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light17_2010.png"));
					lightStyle18.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light18_2010.png"));
					lightStyle19.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light19_2010.png"));
					// Light20_2010.png and Light21_2010.png are the last two light files this
					// block needs. Both must be present in Icons before the medium and dark items
					// can be reached.
					lightStyle20.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light20_2010.png"));
					lightStyle21.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light21_2010.png"));
					// The medium previews for the 2010 look at standard DPI. They must exist as
					// Medium1_2010.png through Medium28_2010.png under Icons.TableFormats.
					mediumStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium1_2010.png"));
					mediumStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium2_2010.png"));
					// The DPI is compared once, before either branch is entered. All 60 images of
					// one call therefore come from the same folder, even if the display scaling
					// changes while the assignments are running.
					mediumStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium3_2010.png"));
					mediumStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium4_2010.png"));
					mediumStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium5_2010.png"));
					mediumStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium6_2010.png"));
					mediumStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium7_2010.png"));
					// mediumStyle8 reads Medium8_2010.png, the same number as its field. If a
					// gallery shows Medium8 in the wrong slot, the cause lies in this pairing, not
					// in the DPI or flag choice.
					mediumStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium8_2010.png"));
					mediumStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium9_2010.png"));
					mediumStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium10_2010.png"));
					mediumStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium11_2010.png"));
					mediumStyle12.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium12_2010.png"));
					mediumStyle13.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium13_2010.png"));
					// If this lookup fails, all 21 light previews and mediumStyle1 to
					// mediumStyle13 already show the 2010 standard set. mediumStyle14 onward and
					// every dark item do not.
					mediumStyle14.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium14_2010.png"));
					mediumStyle15.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium15_2010.png"));
					mediumStyle16.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium16_2010.png"));
					mediumStyle17.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium17_2010.png"));
					mediumStyle18.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium18_2010.png"));
					mediumStyle19.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium19_2010.png"));
					// Trace at 120 DPI, which is 125% scaling, with the flag true: 120 is not
					// above 168, so control comes here and mediumStyle20 loads Medium20_2010.png
					// from Icons.
					mediumStyle20.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium20_2010.png"));
					mediumStyle21.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium21_2010.png"));
					mediumStyle22.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium22_2010.png"));
					mediumStyle23.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium23_2010.png"));
					mediumStyle24.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium24_2010.png"));
					// Medium25_2010.png in Icons and Medium25_2010.png in Icons_200dpi share a
					// file name but are separate resources. Replacing one image does not update
					// the other.
					mediumStyle25.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium25_2010.png"));
					mediumStyle26.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium26_2010.png"));
					mediumStyle27.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium27_2010.png"));
					// With mediumStyle28 done, the 2010 standard set has 49 of its 60 previews in
					// place: 21 light and 28 medium. The dark group follows.
					mediumStyle28.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium28_2010.png"));
					// The dark previews for the 2010 look at standard DPI, Dark1_2010.png through
					// Dark11_2010.png under Icons.TableFormats.
					darkStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark1_2010.png"));
					darkStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark2_2010.png"));
					// darkStyle3 receives Dark3_2010.png. All three groups in this block use the
					// same folder and suffix, so the light, medium and dark previews of one call
					// always match in look and scale.
					darkStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark3_2010.png"));
					darkStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark4_2010.png"));
					darkStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark5_2010.png"));
					darkStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark6_2010.png"));
					// Trace at 96 DPI with isExcel2010 true: the outer test fails, the inner one
					// holds, and darkStyle7 reads Dark7_2010.png from Icons.
					darkStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark7_2010.png"));
					darkStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark8_2010.png"));
					darkStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark9_2010.png"));
					darkStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark10_2010.png"));
					// darkStyle11 is the final item of the 2010 standard set. Once it is assigned
					// the method ends, and the 2013 standard block is never run on the same call.
					darkStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark11_2010.png"));
				}
				else
				{
					// 2013 look at standard DPI. This is the path taken when isExcel2010 is false
					// and the display is at 168 DPI or lower, for example an unscaled 96 DPI
					// screen.
					lightStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light1_2013.png"));
					// Reaching this block needs two false tests in a row: the DPI is not above
					// 168, and isExcel2010 is false.
					lightStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light2_2013.png"));
					lightStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light3_2013.png"));
					lightStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light4_2013.png"));
					lightStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light5_2013.png"));
					lightStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light6_2013.png"));
					// lightStyle7 gets Light7_2013.png from Icons. The same field receives three
					// other images on the other paths, so its picture reflects the inputs of the
					// most recent call that reached its assignment.
					lightStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light7_2013.png"));
					lightStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light8_2013.png"));
					lightStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light9_2013.png"));
					lightStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light10_2013.png"));
					lightStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light11_2013.png"));
					// Light12_2013.png appears in exactly two names in the method: this one under
					// Icons, and the one under Icons_200dpi in the 2013 high-DPI block.
					lightStyle12.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light12_2013.png"));
					lightStyle13.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light13_2013.png"));
					lightStyle14.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light14_2013.png"));
					lightStyle15.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light15_2013.png"));
					lightStyle16.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light16_2013.png"));
					// If this lookup throws, the exception leaves the method at once, and no item
					// after lightStyle17 is touched. Nothing in the method catches it, so the
					// caller sees the failure.
					lightStyle17.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light17_2013.png"));
					lightStyle18.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light18_2013.png"));
					lightStyle19.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light19_2013.png"));
					lightStyle20.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light20_2013.png"));
					// The light list is complete after lightStyle21, and no light field beyond 21
					// is assigned in any branch.
					lightStyle21.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Light21_2013.png"));
					// The medium previews for the 2013 look at standard DPI. They must exist as
					// Medium1_2013.png through Medium28_2013.png under Icons.TableFormats.
					mediumStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium1_2013.png"));
					mediumStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium2_2013.png"));
					// mediumStyle3 reads Medium3_2013.png. Every medium name in this block repeats
					// the same prefix through TableFormats, and only the number changes, from 1 to
					// 28.
					mediumStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium3_2013.png"));
					mediumStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium4_2013.png"));
					mediumStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium5_2013.png"));
					mediumStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium6_2013.png"));
					mediumStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium7_2013.png"));
					mediumStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium8_2013.png"));
					// Trace at 96 DPI with isExcel2010 false: both tests fail, so control reaches
					// this block and mediumStyle9 loads Medium9_2013.png from Icons.
					mediumStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium9_2013.png"));
					mediumStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium10_2013.png"));
					mediumStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium11_2013.png"));
					mediumStyle12.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium12_2013.png"));
					mediumStyle13.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium13_2013.png"));
					mediumStyle14.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium14_2013.png"));
					// A missing resource here stops the method with the light group and
					// mediumStyle1 to mediumStyle14 already on 2013 standard images. mediumStyle15
					// onward and every dark item keep what an earlier call set, which may be a
					// 2010 or a high-DPI image.
					mediumStyle15.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium15_2013.png"));
					mediumStyle16.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium16_2013.png"));
					mediumStyle17.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium17_2013.png"));
					mediumStyle18.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium18_2013.png"));
					mediumStyle19.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium19_2013.png"));
					mediumStyle20.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium20_2013.png"));
					// Medium21_2013.png must be embedded under Icons as well as under
					// Icons_200dpi, because the same field is filled from either folder depending
					// on the DPI.
					mediumStyle21.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium21_2013.png"));
					mediumStyle22.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium22_2013.png"));
					mediumStyle23.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium23_2013.png"));
					mediumStyle24.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium24_2013.png"));
					mediumStyle25.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium25_2013.png"));
					// Medium26_2013.png under Icons is the 2013 standard file for this field. Its
					// 2010 counterpart, read when the flag is true, sits in the same folder with
					// the _2010 suffix.
					mediumStyle26.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium26_2013.png"));
					mediumStyle27.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium27_2013.png"));
					// Once this succeeds, 49 previews of the 2013 standard set are assigned, and
					// only the 11 dark items remain.
					mediumStyle28.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Medium28_2013.png"));
					// The dark previews for the 2013 look at standard DPI, Dark1_2013.png through
					// Dark11_2013.png under Icons.TableFormats. This is the last group the method
					// touches.
					darkStyle1.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark1_2013.png"));
					darkStyle2.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark2_2013.png"));
					// darkStyle3 gets Dark3_2013.png from Icons. Dark names differ from light and
					// medium names only in the group word, so a copied line needs both its field
					// and its group word changed.
					darkStyle3.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark3_2013.png"));
					darkStyle4.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark4_2013.png"));
					darkStyle5.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark5_2013.png"));
					darkStyle6.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark6_2013.png"));
					// Trace at 120 DPI with isExcel2010 false: 120 is not above 168 and the flag
					// is false, so darkStyle7 loads Dark7_2013.png from Icons.
					darkStyle7.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark7_2013.png"));
					darkStyle8.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark8_2013.png"));
					darkStyle9.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark9_2013.png"));
					darkStyle10.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark10_2013.png"));
					// darkStyle11 is the last write of the method on this path. When it succeeds,
					// all 60 items show a 2013 preview from Icons, and the method returns without
					// a value.
					darkStyle11.Image = new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Ribbon.Icons.TableFormats.Dark11_2013.png"));
				}
			}
		}
	}
}

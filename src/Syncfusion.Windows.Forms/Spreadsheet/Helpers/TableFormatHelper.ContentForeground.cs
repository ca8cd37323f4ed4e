/*
 * Maps a built-in table style to the opaque text colour of table content, in two variants that
 * agree on every style except Light2 to Light7. Both return white for Dark1 to Dark7, and black
 * for Dark8 to Dark11, Light1, Light8 to Light21, Medium1 to Medium28 and any style not listed.
 * For Light2 to Light7 each variant returns its own RGB value per style. The second variant's
 * Light2 to Light7 values are the same ones ApplyTableHeaderStyle1 writes as the header font
 * colour for those styles. Both methods are private static lookups that read and change no state.
 */
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    public static partial class TableFormatHelper
    {
        /// <summary>
        /// Gets the table content foreground color.
        /// </summary>
        /// <param name="tablestyle">The tablestyle.</param>
        private static Color GetTableContentForeground(TableBuiltInStyles tablestyle)
        {
            // A pure lookup: every path, the default included, returns a colour built with alpha
            // 255, so the result is always fully opaque.
            switch (tablestyle)
            {
                // The first seven dark styles get white text. FromArgb(255, 255, 255, 255) is
                // alpha 255 with red, green and blue all at their maximum.
                case TableBuiltInStyles.TableStyleDark7:
                case TableBuiltInStyles.TableStyleDark6:
                case TableBuiltInStyles.TableStyleDark5:
                case TableBuiltInStyles.TableStyleDark4:
                case TableBuiltInStyles.TableStyleDark3:
                case TableBuiltInStyles.TableStyleDark2:
                case TableBuiltInStyles.TableStyleDark1:
                    return Color.FromArgb(255, 255, 255, 255);
                // Dark8 to Dark11 get black (alpha 255, red, green and blue all 0), not the white
                // of Dark1 to Dark7.
                case TableBuiltInStyles.TableStyleDark11:
                case TableBuiltInStyles.TableStyleDark10:
                case TableBuiltInStyles.TableStyleDark9:
                case TableBuiltInStyles.TableStyleDark8:
                    return Color.FromArgb(255, 0, 0, 0);
                // Light1 has a case of its own, apart from the coloured Light2 to Light7 run, but
                // it returns the same black as the large group below.
                case TableBuiltInStyles.TableStyleLight1:
                    return Color.FromArgb(255, 0, 0, 0);
                // Light2 to Light7 are the only styles with coloured text here, one RGB value per
                // style. For example, Light3 yields red 237, green 125, blue 49. These six values
                // differ from those GetTableContentForeground1 gives for the same styles, so the
                // two methods are not interchangeable for this run.
                case TableBuiltInStyles.TableStyleLight2:
                    return Color.FromArgb(255, 91, 155, 213);
                case TableBuiltInStyles.TableStyleLight3:
                    return Color.FromArgb(255, 237, 125, 49);
                case TableBuiltInStyles.TableStyleLight4:
                    return Color.FromArgb(255, 165, 165, 165);
                case TableBuiltInStyles.TableStyleLight5:
                    return Color.FromArgb(255, 255, 192, 0);
                case TableBuiltInStyles.TableStyleLight6:
                    return Color.FromArgb(255, 68, 114, 196);
                case TableBuiltInStyles.TableStyleLight7:
                    return Color.FromArgb(255, 112, 173, 71);
                // All medium styles and Light8 to Light21 share one black result. Moving one of
                // them into a case of its own changes only this method, not
                // GetTableContentForeground1.
                case TableBuiltInStyles.TableStyleMedium28:
                case TableBuiltInStyles.TableStyleMedium27:
                case TableBuiltInStyles.TableStyleMedium26:
                case TableBuiltInStyles.TableStyleMedium25:
                case TableBuiltInStyles.TableStyleMedium24:
                case TableBuiltInStyles.TableStyleMedium23:
                case TableBuiltInStyles.TableStyleMedium22:
                case TableBuiltInStyles.TableStyleMedium21:
                case TableBuiltInStyles.TableStyleMedium20:
                case TableBuiltInStyles.TableStyleMedium19:
                case TableBuiltInStyles.TableStyleMedium18:
                case TableBuiltInStyles.TableStyleMedium17:
                case TableBuiltInStyles.TableStyleMedium16:
                case TableBuiltInStyles.TableStyleMedium15:
                case TableBuiltInStyles.TableStyleMedium14:
                case TableBuiltInStyles.TableStyleMedium13:
                case TableBuiltInStyles.TableStyleMedium12:
                case TableBuiltInStyles.TableStyleMedium11:
                case TableBuiltInStyles.TableStyleMedium10:
                case TableBuiltInStyles.TableStyleMedium9:
                case TableBuiltInStyles.TableStyleMedium8:
                case TableBuiltInStyles.TableStyleMedium7:
                case TableBuiltInStyles.TableStyleMedium6:
                case TableBuiltInStyles.TableStyleMedium5:
                case TableBuiltInStyles.TableStyleMedium4:
                case TableBuiltInStyles.TableStyleMedium3:
                case TableBuiltInStyles.TableStyleMedium2:
                case TableBuiltInStyles.TableStyleMedium1:
                case TableBuiltInStyles.TableStyleLight21:
                case TableBuiltInStyles.TableStyleLight20:
                case TableBuiltInStyles.TableStyleLight19:
                case TableBuiltInStyles.TableStyleLight18:
                case TableBuiltInStyles.TableStyleLight17:
                case TableBuiltInStyles.TableStyleLight16:
                case TableBuiltInStyles.TableStyleLight15:
                case TableBuiltInStyles.TableStyleLight14:
                case TableBuiltInStyles.TableStyleLight13:
                case TableBuiltInStyles.TableStyleLight12:
                case TableBuiltInStyles.TableStyleLight11:
                case TableBuiltInStyles.TableStyleLight10:
                case TableBuiltInStyles.TableStyleLight9:
                case TableBuiltInStyles.TableStyleLight8:
                    return Color.FromArgb(255, 0, 0, 0);
                // Any enum value with no case gets the same opaque black, so an unlisted style
                // never throws.
                default:
                    return Color.FromArgb(255, 0, 0, 0);
            }
        }

        /// <summary>
        /// Gets the table content foreground color1.
        /// </summary>
        /// <param name="tablestyle">The tablestyle.</param>
        private static Color GetTableContentForeground1(TableBuiltInStyles tablestyle)
        {
            // Same shape as GetTableContentForeground. It differs only in the six colours for
            // Light2 to Light7, which match the font colours ApplyTableHeaderStyle1 sets on those
            // styles' header cells.
            switch (tablestyle)
            {
                // White text for Dark1 to Dark7, identical to the first variant.
                case TableBuiltInStyles.TableStyleDark7:
                case TableBuiltInStyles.TableStyleDark6:
                case TableBuiltInStyles.TableStyleDark5:
                case TableBuiltInStyles.TableStyleDark4:
                case TableBuiltInStyles.TableStyleDark3:
                case TableBuiltInStyles.TableStyleDark2:
                case TableBuiltInStyles.TableStyleDark1:
                    return Color.FromArgb(255, 255, 255, 255);

                // Dark8 to Dark11 and Light1 return opaque black, as in the first variant.
                case TableBuiltInStyles.TableStyleDark11:
                case TableBuiltInStyles.TableStyleDark10:
                case TableBuiltInStyles.TableStyleDark9:
                case TableBuiltInStyles.TableStyleDark8:
                    return Color.FromArgb(255, 0, 0, 0);
                case TableBuiltInStyles.TableStyleLight1:
                    return Color.FromArgb(255, 0, 0, 0);
                // For example, Light2 returns red 79, green 129, blue 189, where the first variant
                // returns 91, 155, 213. Light3 returns 192, 80, 77, the value
                // ApplyTableHeaderStyle1 writes as Light3's header font and edge colour.
                case TableBuiltInStyles.TableStyleLight2:
                    return Color.FromArgb(255, 79, 129, 189);
                case TableBuiltInStyles.TableStyleLight3:
                    return Color.FromArgb(255, 192, 80, 77);
                case TableBuiltInStyles.TableStyleLight4:
                    return Color.FromArgb(255, 155, 187, 89);
                case TableBuiltInStyles.TableStyleLight5:
                    return Color.FromArgb(255, 128, 100, 162);
                case TableBuiltInStyles.TableStyleLight6:
                    return Color.FromArgb(255, 75, 172, 198);
                case TableBuiltInStyles.TableStyleLight7:
                    return Color.FromArgb(255, 247, 150, 70);
                // Medium1 to Medium28 and Light8 to Light21 share opaque black, the same result
                // the default branch gives.
                case TableBuiltInStyles.TableStyleMedium28:
                case TableBuiltInStyles.TableStyleMedium27:
                case TableBuiltInStyles.TableStyleMedium26:
                case TableBuiltInStyles.TableStyleMedium25:
                case TableBuiltInStyles.TableStyleMedium24:
                case TableBuiltInStyles.TableStyleMedium23:
                case TableBuiltInStyles.TableStyleMedium22:
                case TableBuiltInStyles.TableStyleMedium21:
                case TableBuiltInStyles.TableStyleMedium20:
                case TableBuiltInStyles.TableStyleMedium19:
                case TableBuiltInStyles.TableStyleMedium18:
                case TableBuiltInStyles.TableStyleMedium17:
                case TableBuiltInStyles.TableStyleMedium16:
                case TableBuiltInStyles.TableStyleMedium15:
                case TableBuiltInStyles.TableStyleMedium14:
                case TableBuiltInStyles.TableStyleMedium13:
                case TableBuiltInStyles.TableStyleMedium12:
                case TableBuiltInStyles.TableStyleMedium11:
                case TableBuiltInStyles.TableStyleMedium10:
                case TableBuiltInStyles.TableStyleMedium9:
                case TableBuiltInStyles.TableStyleMedium8:
                case TableBuiltInStyles.TableStyleMedium7:
                case TableBuiltInStyles.TableStyleMedium6:
                case TableBuiltInStyles.TableStyleMedium5:
                case TableBuiltInStyles.TableStyleMedium4:
                case TableBuiltInStyles.TableStyleMedium3:
                case TableBuiltInStyles.TableStyleMedium2:
                case TableBuiltInStyles.TableStyleMedium1:
                case TableBuiltInStyles.TableStyleLight21:
                case TableBuiltInStyles.TableStyleLight20:
                case TableBuiltInStyles.TableStyleLight19:
                case TableBuiltInStyles.TableStyleLight18:
                case TableBuiltInStyles.TableStyleLight17:
                case TableBuiltInStyles.TableStyleLight16:
                case TableBuiltInStyles.TableStyleLight15:
                case TableBuiltInStyles.TableStyleLight14:
                case TableBuiltInStyles.TableStyleLight13:
                case TableBuiltInStyles.TableStyleLight12:
                case TableBuiltInStyles.TableStyleLight11:
                case TableBuiltInStyles.TableStyleLight10:
                case TableBuiltInStyles.TableStyleLight9:
                case TableBuiltInStyles.TableStyleLight8:
                    return Color.FromArgb(255, 0, 0, 0);
                // Unlisted styles also get black, so outside Light2 to Light7 the two variants
                // return the same colour for every input.
                default:
                    return Color.FromArgb(255, 0, 0, 0);
            }
        }
    }
}

/*
 * Turns a built-in XlsIO table style into two body band colours, a header colour and an entireRow
 * flag, all written through out parameters of one private static lookup in the partial
 * TableFormatHelper class. Nothing is returned and no state is kept between calls, so calls may
 * come in any order and each one gives the same answer for the same style. Each case builds new
 * Color values from fixed ARGB numbers with alpha 255, so every colour is fully opaque. The Dark,
 * Medium and Light families reuse the same colour numbers many times, but each use is its own
 * literal, so changing one colour in one place leaves the others as they are.
 */
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    /// <summary>
    /// Maps each built-in XlsIO table style to the fills used to paint its header row and
    /// alternating body bands.
    /// </summary>
    public static partial class TableFormatHelper
    {
        /// <summary>
        /// Gets the table-content background Color1
        /// </summary>
        private static void GetTableContentBackGround1(TableBuiltInStyles tablestyle, out Color firstBackgroundColor, out Color secondBackgroundColor, out Color headerBackgroundColor, out bool entireRow)
        {
            // Every case assigns all four out values, so the method always leaves the caller with
            // a complete set. A new style added here must do the same, or the compiler rejects the
            // method. Any style not listed falls through to the default, which is all white with
            // whole-row banding.
            switch (tablestyle)
            {
                // The Dark styles all report a white header and differ only in their band pair.
                // Dark11 to Dark5 band whole rows. Dark4 to Dark1 set entireRow to false, so their
                // band colours are not meant to span the full row.
                case TableBuiltInStyles.TableStyleDark11:
                    // Dark11 is the only Dark style with neutral grey bands, 64,64,64 over
                    // 115,115,115. The grey 115,115,115 appears nowhere else in the method,
                    // because the Light styles of the same grey family use a black 0,0,0 header.
                    firstBackgroundColor = Color.FromArgb(255, 64, 64, 64);
                    secondBackgroundColor = Color.FromArgb(255, 115, 115, 115);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark10:
                    // In Dark10 to Dark5 the first band is darker than the second in every
                    // channel. Here 54 < 79, 96 < 129 and 146 < 189. The second band 79,129,189 is
                    // the same number used as the header of Light20 and Light13.
                    firstBackgroundColor = Color.FromArgb(255, 54, 96, 146);
                    secondBackgroundColor = Color.FromArgb(255, 79, 129, 189);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark9:
                    // The second band 192,80,77 is the header colour of Light19 and Light12, and
                    // the first band is a darker red.
                    firstBackgroundColor = Color.FromArgb(255, 150, 54, 52);
                    secondBackgroundColor = Color.FromArgb(255, 192, 80, 77);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark8:
                    // The second band 155,187,89 is the header colour of Light18 and Light11.
                    firstBackgroundColor = Color.FromArgb(255, 118, 147, 60);
                    secondBackgroundColor = Color.FromArgb(255, 155, 187, 89);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark7:
                    // The second band 128,100,162 is the header colour of Light17 and Light10.
                    firstBackgroundColor = Color.FromArgb(255, 96, 73, 122);
                    secondBackgroundColor = Color.FromArgb(255, 128, 100, 162);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark6:
                    // The second band 75,172,198 is the header colour of Light16 and Light9.
                    firstBackgroundColor = Color.FromArgb(255, 49, 134, 155);
                    secondBackgroundColor = Color.FromArgb(255, 75, 172, 198);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark5:
                    // The second band 247,150,70 is the header colour of Light15 and Light8. The
                    // first band 226,107,10 is the darkest orange in the method.
                    firstBackgroundColor = Color.FromArgb(255, 226, 107, 10);
                    secondBackgroundColor = Color.FromArgb(255, 247, 150, 70);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                // Dark4 uses the same band pair as Light7 and Light21, namely 166,166,166 and
                // 217,217,217. Changing it here does not change those cases.
                case TableBuiltInStyles.TableStyleDark4:
                    firstBackgroundColor = Color.FromArgb(255, 166, 166, 166);
                    secondBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    // This is the first case in the switch to report entireRow false. A caller
                    // that branches on the flag handles Dark5 and Dark4 differently, even though
                    // both report a white header.
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleDark3:
                    // 184,204,228 over 220,230,241 is the same band pair returned for Light20 and
                    // Light6.
                    firstBackgroundColor = Color.FromArgb(255, 184, 204, 228);
                    secondBackgroundColor = Color.FromArgb(255, 220, 230, 241);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleDark2:
                    // 216,228,188 over 235,241,222 is the same band pair returned for Light18 and
                    // Light4.
                    firstBackgroundColor = Color.FromArgb(255, 216, 228, 188);
                    secondBackgroundColor = Color.FromArgb(255, 235, 241, 222);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                // Unlike every other style here, Dark1 pairs two different hues: a blue-grey first
                // band and a peach second band. Every other case pairs two shades of one hue or a
                // tint with white.
                case TableBuiltInStyles.TableStyleDark1:
                    // 183,222,232 is also the first band of Light16 and Light2. 253,233,217 is the
                    // second band of Light15 and Light1, and the first band of Medium8, Medium22
                    // and Medium1.
                    firstBackgroundColor = Color.FromArgb(255, 183, 222, 232);
                    secondBackgroundColor = Color.FromArgb(255, 253, 233, 217);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                // Each paired label shares one set of fills. For example, Medium14 and Medium28
                // both yield light grey 217,217,217 over white with no whole-row banding. Editing
                // a block changes every style listed above it.
                case TableBuiltInStyles.TableStyleMedium14:
                // Stacked labels share one body. To give Medium28 its own colours, its label must
                // be moved into a case of its own, together with all four assignments.
                case TableBuiltInStyles.TableStyleMedium28:
                    // In Medium14 to Medium8, the first band is the lighter second band of the
                    // Light style with the same hue. Here 217,217,217 is the second band of
                    // Light21, and Medium13's 220,230,241 is the second band of Light20.
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    // Every Medium style reports a white second band and a white header, so
                    // firstBackgroundColor is the only output that differs across the Medium
                    // family.
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium13:
                case TableBuiltInStyles.TableStyleMedium27:
                    // 220,230,241 is also the second band of Dark3, Light20 and Light6, and it is
                    // used again for Medium6.
                    firstBackgroundColor = Color.FromArgb(255, 220, 230, 241);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium12:
                case TableBuiltInStyles.TableStyleMedium26:
                    // 242,220,219 is the second band of Light19 and Light5. It is used again for
                    // Medium5.
                    firstBackgroundColor = Color.FromArgb(255, 242, 220, 219);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium11:
                case TableBuiltInStyles.TableStyleMedium25:
                    // 235,241,222 is the second band of Dark2, Light18 and Light4. It is used
                    // again for Medium4.
                    firstBackgroundColor = Color.FromArgb(255, 235, 241, 222);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium10:
                case TableBuiltInStyles.TableStyleMedium24:
                    // 228,223,236 is the second band of Light17 and Light3. It is used again for
                    // Medium3.
                    firstBackgroundColor = Color.FromArgb(255, 228, 223, 236);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium9:
                case TableBuiltInStyles.TableStyleMedium23:
                    // 218,238,243 is the second band of Light16 and Light2. It is used again for
                    // Medium2.
                    firstBackgroundColor = Color.FromArgb(255, 218, 238, 243);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium8:
                case TableBuiltInStyles.TableStyleMedium22:
                    // 253,233,217 also appears in Dark1, Light15 and Light1, so it is the most
                    // widely shared band colour in the method.
                    firstBackgroundColor = Color.FromArgb(255, 253, 233, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                // Medium15 to Medium21 return white for both bands and the header. Callers see no
                // visible banding, even though entireRow is false.
                case TableBuiltInStyles.TableStyleMedium15:
                case TableBuiltInStyles.TableStyleMedium16:
                case TableBuiltInStyles.TableStyleMedium17:
                case TableBuiltInStyles.TableStyleMedium18:
                case TableBuiltInStyles.TableStyleMedium19:
                case TableBuiltInStyles.TableStyleMedium20:
                case TableBuiltInStyles.TableStyleMedium21:
                    // These three colours are exactly the ones the default branch returns. The
                    // only thing a caller can use to tell Medium15 to Medium21 from an unlisted
                    // style is entireRow, which is false here and true in the default branch.
                    firstBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                // Medium7 to Medium1 repeat the band values of Medium14 to Medium8 in the same
                // order. For example, Medium1 and Medium8 both give 253,233,217 over white. They
                // are kept as separate cases, so each must be edited by itself.
                case TableBuiltInStyles.TableStyleMedium7:
                    // Medium7 returns the same values as Medium14 and Medium28, including
                    // entireRow false.
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium6:
                    // Medium6 returns the same values as Medium13 and Medium27.
                    firstBackgroundColor = Color.FromArgb(255, 220, 230, 241);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium5:
                    // Medium5 returns the same values as Medium12 and Medium26.
                    firstBackgroundColor = Color.FromArgb(255, 242, 220, 219);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium4:
                    // Medium4 returns the same values as Medium11 and Medium25.
                    firstBackgroundColor = Color.FromArgb(255, 235, 241, 222);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium3:
                    // Medium3 returns the same values as Medium10 and Medium24.
                    firstBackgroundColor = Color.FromArgb(255, 228, 223, 236);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium2:
                    // Medium2 returns the same values as Medium9 and Medium23.
                    firstBackgroundColor = Color.FromArgb(255, 218, 238, 243);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium1:
                    // Medium1 returns the same values as Medium8 and Medium22. This ends the
                    // Medium family, and all of its cases report entireRow false.
                    firstBackgroundColor = Color.FromArgb(255, 253, 233, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                // Light21 to Light15 band whole rows and carry a coloured header. The header is
                // the stronger shade of the band hue; for example, Light20 pairs blue bands with a
                // 79,129,189 header.
                case TableBuiltInStyles.TableStyleLight21:
                    // 166,166,166 over 217,217,217 is the same band pair returned for Dark4 and
                    // Light7. Here it comes with a black header and whole-row banding instead of a
                    // white header.
                    firstBackgroundColor = Color.FromArgb(255, 166, 166, 166);
                    secondBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    // Light21 and Light14 are the only cases whose header is black. In every other
                    // case the header is white or one of the six hue colours.
                    headerBackgroundColor = Color.FromArgb(255, 0, 0, 0);
                    // entireRow stays true from Light21 through Light8. At Light7 it turns back to
                    // false, which makes a second switch point in the Light family.
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight20:
                    firstBackgroundColor = Color.FromArgb(255, 184, 204, 228);
                    secondBackgroundColor = Color.FromArgb(255, 220, 230, 241);
                    // The header 79,129,189 matches the second band of Dark10. Light13 uses the
                    // same colour as its header over grey and white bands.
                    headerBackgroundColor = Color.FromArgb(255, 79, 129, 189);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight19:
                    firstBackgroundColor = Color.FromArgb(255, 230, 184, 183);
                    secondBackgroundColor = Color.FromArgb(255, 242, 220, 219);
                    // The header 192,80,77 matches the second band of Dark9. Light12 uses the same
                    // colour as its header.
                    headerBackgroundColor = Color.FromArgb(255, 192, 80, 77);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight18:
                    firstBackgroundColor = Color.FromArgb(255, 216, 228, 188);
                    secondBackgroundColor = Color.FromArgb(255, 235, 241, 222);
                    // The header 155,187,89 matches the second band of Dark8. Light11 uses the
                    // same colour as its header.
                    headerBackgroundColor = Color.FromArgb(255, 155, 187, 89);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight17:
                    firstBackgroundColor = Color.FromArgb(255, 204, 192, 218);
                    secondBackgroundColor = Color.FromArgb(255, 228, 223, 236);
                    // The header 128,100,162 matches the second band of Dark7. Light10 uses the
                    // same colour as its header.
                    headerBackgroundColor = Color.FromArgb(255, 128, 100, 162);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight16:
                    firstBackgroundColor = Color.FromArgb(255, 183, 222, 232);
                    secondBackgroundColor = Color.FromArgb(255, 218, 238, 243);
                    // The header 75,172,198 matches the second band of Dark6. Light9 uses the same
                    // colour as its header.
                    headerBackgroundColor = Color.FromArgb(255, 75, 172, 198);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight15:
                    firstBackgroundColor = Color.FromArgb(255, 252, 213, 180);
                    secondBackgroundColor = Color.FromArgb(255, 253, 233, 217);
                    // The header 247,150,70 matches the second band of Dark5. Light8 uses the same
                    // colour as its header.
                    headerBackgroundColor = Color.FromArgb(255, 247, 150, 70);
                    entireRow = true;
                    break;
                // Light14 to Light8 share the grey-over-white band 217,217,217 and 255,255,255.
                // Only the header colour tells them apart, running black, blue, red, green,
                // purple, aqua, orange.
                case TableBuiltInStyles.TableStyleLight14:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    // Light14 and Light21 both report a black header and entireRow true. Only the
                    // first band tells them apart: 217,217,217 here and 166,166,166 there.
                    headerBackgroundColor = Color.FromArgb(255, 0, 0, 0);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight13:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    // Light13 shares its header with Light20. Only the bands differ: grey over
                    // white here, blue over light blue there.
                    headerBackgroundColor = Color.FromArgb(255, 79, 129, 189);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight12:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 192, 80, 77);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight11:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 155, 187, 89);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight10:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 128, 100, 162);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight9:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 75, 172, 198);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleLight8:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    // Light8 shares its header with Light15. This is the last case that returns a
                    // non-white header.
                    headerBackgroundColor = Color.FromArgb(255, 247, 150, 70);
                    entireRow = true;
                    break;
                // Light7 to Light1 reuse the band pairs of Light21 to Light15 in the same order,
                // with a white header and entireRow false. For example, Light6 and Light20 share
                // 184,204,228 over 220,230,241.
                case TableBuiltInStyles.TableStyleLight7:
                    // Light7 returns the bands of Light21 with a white header and entireRow false.
                    // As a result, its outputs are identical to those of Dark4.
                    firstBackgroundColor = Color.FromArgb(255, 166, 166, 166);
                    secondBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight6:
                    // Light6 returns the bands of Light20 with a white header and entireRow false,
                    // so its outputs are identical to those of Dark3.
                    firstBackgroundColor = Color.FromArgb(255, 184, 204, 228);
                    secondBackgroundColor = Color.FromArgb(255, 220, 230, 241);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight5:
                    // Light5 returns the bands of Light19, 230,184,183 over 242,220,219. No Dark
                    // style uses this pair.
                    firstBackgroundColor = Color.FromArgb(255, 230, 184, 183);
                    secondBackgroundColor = Color.FromArgb(255, 242, 220, 219);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight4:
                    // Light4 returns the bands of Light18 with a white header and entireRow false,
                    // so its outputs are identical to those of Dark2.
                    firstBackgroundColor = Color.FromArgb(255, 216, 228, 188);
                    secondBackgroundColor = Color.FromArgb(255, 235, 241, 222);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight3:
                    // Light3 returns the bands of Light17, 204,192,218 over 228,223,236. No Dark
                    // style uses this pair.
                    firstBackgroundColor = Color.FromArgb(255, 204, 192, 218);
                    secondBackgroundColor = Color.FromArgb(255, 228, 223, 236);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight2:
                    // Light2 returns the bands of Light16. Its first band 183,222,232 is also the
                    // first band of Dark1.
                    firstBackgroundColor = Color.FromArgb(255, 183, 222, 232);
                    secondBackgroundColor = Color.FromArgb(255, 218, 238, 243);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight1:
                    // Light1 returns the bands of Light15. Its second band 253,233,217 is also the
                    // second band of Dark1.
                    firstBackgroundColor = Color.FromArgb(255, 252, 213, 180);
                    secondBackgroundColor = Color.FromArgb(255, 253, 233, 217);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                // The fallback for unlisted styles and unexpected enum values. It never throws; it
                // reports all white with whole-row banding.
                default:
                    // Colours built with Color.FromArgb are not equal, by == or Equals, to the
                    // named Color.White or Color.Black, because System.Drawing.Color equality also
                    // compares whether a colour is a known colour. Comparing ToArgb() results
                    // compares only the channel values.
                    firstBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    // Medium15 to Medium21 return the same white colours but with entireRow false.
                    // A caller that checks only entireRow will therefore treat an unlisted style
                    // like Dark11 or Light8 rather than like those Medium styles.
                    entireRow = true;
                    break;
            }
        }
    }
}

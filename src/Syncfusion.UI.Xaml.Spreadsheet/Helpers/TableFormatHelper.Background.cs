using Windows.UI;
#if !WinUI
using Windows.UI.Popups;
#endif

#if WinUI
using ContentDialog = Microsoft.UI.Xaml.Controls.ContentDialog;
using IUICommand = Windows.UI.Popups.IUICommand;
using Brush = Microsoft.UI.Xaml.Media.Brush;
using ComboBox = Microsoft.UI.Xaml.Controls.ComboBox;
using TextBox = Microsoft.UI.Xaml.Controls.TextBox;
using CheckBox = Microsoft.UI.Xaml.Controls.CheckBox;
using Button = Microsoft.UI.Xaml.Controls.Button;
using StackPanel = Microsoft.UI.Xaml.Controls.StackPanel;
using Visibility = Microsoft.UI.Xaml.Visibility;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
#else
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Controls;
#endif
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    ///  Represents table format helper methods.
    /// </summary>
    public static partial class TableFormatHelper
    {
        private static void GetTableContentBackGround(TableBuiltInStyles tablestyle, out Color firstBackgroundColor,
            out Color secondBackgroundColor, out Color headerBackgroundColor, out bool entireRow)
        {
            switch (tablestyle)
            {
                case TableBuiltInStyles.TableStyleDark1:
                    firstBackgroundColor = Color.FromArgb(255, 64, 64, 64);
                    secondBackgroundColor = Color.FromArgb(255, 115, 115, 115);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark10:
                    firstBackgroundColor = Color.FromArgb(255, 219, 219, 219);
                    secondBackgroundColor = Color.FromArgb(255, 237, 237, 237);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleDark11:
                    firstBackgroundColor = Color.FromArgb(255, 180, 198, 231);
                    secondBackgroundColor = Color.FromArgb(255, 217, 225, 242);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleDark2:
                    firstBackgroundColor = Color.FromArgb(255, 47, 117, 181);
                    secondBackgroundColor = Color.FromArgb(255, 91, 155, 213);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark3:
                    firstBackgroundColor = Color.FromArgb(255, 198, 89, 17);
                    secondBackgroundColor = Color.FromArgb(255, 237, 125, 49);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark4:
                    firstBackgroundColor = Color.FromArgb(255, 123, 123, 123);
                    secondBackgroundColor = Color.FromArgb(255, 165, 165, 165);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark5:
                    firstBackgroundColor = Color.FromArgb(255, 191, 143, 0);
                    secondBackgroundColor = Color.FromArgb(255, 255, 192, 0);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark6:
                    firstBackgroundColor = Color.FromArgb(255, 48, 84, 150);
                    secondBackgroundColor = Color.FromArgb(255, 68, 114, 196);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark7:
                    firstBackgroundColor = Color.FromArgb(255, 84, 130, 53);
                    secondBackgroundColor = Color.FromArgb(255, 112, 173, 71);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleDark8:
                    firstBackgroundColor = Color.FromArgb(255, 166, 166, 166);
                    secondBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleDark9:
                    firstBackgroundColor = Color.FromArgb(255, 189, 215, 238);
                    secondBackgroundColor = Color.FromArgb(255, 221, 235, 247);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight1:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight15:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight16:
                    firstBackgroundColor = Color.FromArgb(255, 221, 235, 247);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight17:
                    firstBackgroundColor = Color.FromArgb(255, 252, 228, 214);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight18:
                    firstBackgroundColor = Color.FromArgb(255, 237, 237, 237);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight19:
                    firstBackgroundColor = Color.FromArgb(255, 255, 242, 204);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight2:
                    firstBackgroundColor = Color.FromArgb(255, 221, 235, 247);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight20:
                    firstBackgroundColor = Color.FromArgb(255, 217, 225, 242);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight21:
                    firstBackgroundColor = Color.FromArgb(255, 226, 239, 218);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight3:
                    firstBackgroundColor = Color.FromArgb(255, 252, 228, 214);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight4:
                    firstBackgroundColor = Color.FromArgb(255, 237, 237, 237);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight5:
                    firstBackgroundColor = Color.FromArgb(255, 255, 242, 204);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight6:
                    firstBackgroundColor = Color.FromArgb(255, 217, 225, 242);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight7:
                    firstBackgroundColor = Color.FromArgb(255, 226, 239, 218);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleLight14:
                case TableBuiltInStyles.TableStyleLight13:
                case TableBuiltInStyles.TableStyleLight12:
                case TableBuiltInStyles.TableStyleLight11:
                case TableBuiltInStyles.TableStyleLight10:
                case TableBuiltInStyles.TableStyleLight9:
                case TableBuiltInStyles.TableStyleLight8:
                    firstBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium1:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium10:
                    firstBackgroundColor = Color.FromArgb(255, 248, 203, 173);
                    secondBackgroundColor = Color.FromArgb(255, 252, 228, 214);
                    headerBackgroundColor = Color.FromArgb(255, 237, 125, 49);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium11:
                    firstBackgroundColor = Color.FromArgb(255, 219, 219, 219);
                    secondBackgroundColor = Color.FromArgb(255, 237, 237, 237);
                    headerBackgroundColor = Color.FromArgb(255, 165, 165, 165);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium12:
                    firstBackgroundColor = Color.FromArgb(255, 255, 230, 153);
                    secondBackgroundColor = Color.FromArgb(255, 255, 242, 204);
                    headerBackgroundColor = Color.FromArgb(255, 255, 192, 0);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium13:
                    firstBackgroundColor = Color.FromArgb(255, 180, 198, 231);
                    secondBackgroundColor = Color.FromArgb(255, 217, 225, 242);
                    headerBackgroundColor = Color.FromArgb(255, 68, 114, 196);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium14:
                    firstBackgroundColor = Color.FromArgb(255, 198, 224, 180);
                    secondBackgroundColor = Color.FromArgb(255, 226, 239, 218);
                    headerBackgroundColor = Color.FromArgb(255, 112, 173, 71);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium15:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 0, 0, 0);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium16:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 91, 155, 213);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium17:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 237, 125, 49);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium18:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 165, 165, 165);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium19:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 192, 0);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium2:
                    firstBackgroundColor = Color.FromArgb(255, 155, 194, 230);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium20:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 91, 155, 213);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium21:
                    firstBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 112, 173, 71);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium22:
                    firstBackgroundColor = Color.FromArgb(255, 166, 166, 166);
                    secondBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium23:
                    firstBackgroundColor = Color.FromArgb(255, 189, 215, 238);
                    secondBackgroundColor = Color.FromArgb(255, 221, 235, 247);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium24:
                    firstBackgroundColor = Color.FromArgb(255, 248, 203, 173);
                    secondBackgroundColor = Color.FromArgb(255, 252, 228, 214);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium25:
                    firstBackgroundColor = Color.FromArgb(255, 219, 219, 219);
                    secondBackgroundColor = Color.FromArgb(255, 237, 237, 237);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium26:
                    firstBackgroundColor = Color.FromArgb(255, 255, 230, 153);
                    secondBackgroundColor = Color.FromArgb(255, 255, 242, 204);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium27:
                    firstBackgroundColor = Color.FromArgb(255, 180, 198, 231);
                    secondBackgroundColor = Color.FromArgb(255, 217, 225, 242);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium28:
                    firstBackgroundColor = Color.FromArgb(255, 198, 224, 180);
                    secondBackgroundColor = Color.FromArgb(255, 226, 239, 218);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium3:
                    firstBackgroundColor = Color.FromArgb(255, 252, 228, 214);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium4:
                    firstBackgroundColor = Color.FromArgb(255, 237, 237, 237);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium5:
                    firstBackgroundColor = Color.FromArgb(255, 255, 242, 204);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium6:
                    firstBackgroundColor = Color.FromArgb(255, 217, 225, 242);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium7:
                    firstBackgroundColor = Color.FromArgb(255, 226, 239, 218);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = false;
                    break;
                case TableBuiltInStyles.TableStyleMedium8:
                    firstBackgroundColor = Color.FromArgb(255, 166, 166, 166);
                    secondBackgroundColor = Color.FromArgb(255, 217, 217, 217);
                    headerBackgroundColor = Color.FromArgb(255, 0, 0, 0);
                    entireRow = true;
                    break;
                case TableBuiltInStyles.TableStyleMedium9:
                    firstBackgroundColor = Color.FromArgb(255, 189, 215, 238);
                    secondBackgroundColor = Color.FromArgb(255, 221, 235, 247);
                    headerBackgroundColor = Color.FromArgb(255, 91, 155, 213);
                    entireRow = true;
                    break;
                default:
                    firstBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    secondBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    headerBackgroundColor = Color.FromArgb(255, 255, 255, 255);
                    entireRow = true;
                    break;
            }
        }
    }
}

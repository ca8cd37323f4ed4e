/*
 * Builds a mixed palette for the grid, with mid-gray headers and light text, plus light gray
 * editors that gain blue tints on hover and press. It does this by overwriting color settings
 * inherited from GridOffice2016ThemeColors. The constructor parses each "#RRGGBB" string with
 * ColorTranslator.FromHtml into an opaque Color. It stores that color on an inherited color group
 * or on the header bottom border. The class has no other members and keeps its state only in the
 * base class's groups.
 */
using Syncfusion.Licensing;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System.Windows.Forms.Design;
using System.Runtime.Serialization.Formatters.Soap;
using System.Drawing.Design;


namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Defines the colors for GridOffice2016DarkGray theme used in the grid control.
    /// </summary>
    public class GridOffice2016DarkGrayThemeColors : GridOffice2016ThemeColors
    {
        /// <summary>
        /// The base constructor runs first, so each assignment here overrides the base value, and
        /// anything left unassigned keeps it. For example, "#d4d4d4" parses to R=G=B=212 with alpha
        /// 255.
        /// </summary>
        public GridOffice2016DarkGrayThemeColors()
        {
            this.CheckBoxColor.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            this.CheckBoxColor.BorderColor = ColorTranslator.FromHtml("#505050");
            this.CheckBoxColor.CheckColor = ColorTranslator.FromHtml("#444444");

            // The combo box and spin button values match except NormalBorderColor, which is
            // #505050 here and #444444 for the spin button. Hover border #0173c7 is the same blue
            // as the header bottom border.
            this.ComboboxColor.HoverBackColor = ColorTranslator.FromHtml("#cde6f7");
            this.ComboboxColor.HoverBorderColor = ColorTranslator.FromHtml("#0173c7");
            this.ComboboxColor.NormalBackColor = ColorTranslator.FromHtml("#d4d4d4");
            this.ComboboxColor.NormalBorderColor = ColorTranslator.FromHtml("#505050");
            this.ComboboxColor.PresedBorderColor = ColorTranslator.FromHtml("#0067b0");
            this.ComboboxColor.PressedBackColor = ColorTranslator.FromHtml("#9bcaef");

            this.HeaderTextColor.NormalTextColor = ColorTranslator.FromHtml("#f0f0f0");
            this.HeaderTextColor.HoverTextColor = ColorTranslator.FromHtml("#FFFFFF");
            this.HeaderTextColor.PressedTextColor = ColorTranslator.FromHtml("#FFFFFF");

            // The header hover fill #0067b0 equals the pressed border of the combo box and spin
            // button.
            this.HeaderColor.HoverColor = ColorTranslator.FromHtml("#0067b0");
            this.HeaderColor.NormalColor = ColorTranslator.FromHtml("#505050");
            this.HeaderColor.PressedColor = ColorTranslator.FromHtml("#444444");

            // The drop area back equals HeaderColor.NormalColor, and its borders equal
            // HeaderColor.PressedColor.
            this.GroupDropAreaColor.BackColor = ColorTranslator.FromHtml("#505050");
            this.GroupDropAreaColor.BorderLeftColor = ColorTranslator.FromHtml("#444444");
            this.GroupDropAreaColor.BorderTopColor = ColorTranslator.FromHtml("#444444");

            this.HeaderBottomBorderColor = ColorTranslator.FromHtml("#0173c7");
            this.HeaderBottomBorderWeight = GridBottomBorderWeight.ExtraThick;

            this.PushButtonColor.HoverBackColor = ColorTranslator.FromHtml("#cde6f7");
            // The push button normal back #87878c differs from the combo box normal back #d4d4d4,
            // while hover and pushed match the combo box backs.
            this.PushButtonColor.NormalBackColor = ColorTranslator.FromHtml("#87878c");
            this.PushButtonColor.PushedBackColor = ColorTranslator.FromHtml("#9bcaef");

            this.RadiobuttonColor.CheckedColor = ColorTranslator.FromHtml("#f0f0f0");
            this.RadiobuttonColor.RadioButtonColor = ColorTranslator.FromHtml("#FFFFFF");

            // Both states are the same, so the sort icon does not change on hover.
            this.SortIconColor.HoverSortIconColor = ColorTranslator.FromHtml("#f0f0f0");
            this.SortIconColor.NormalSortIconColor = ColorTranslator.FromHtml("#f0f0f0");

            this.SpinButtonColor.HoverBackColor = ColorTranslator.FromHtml("#cde6f7");
            this.SpinButtonColor.HoverBorderColor = ColorTranslator.FromHtml("#0173c7");
            this.SpinButtonColor.NormalBackColor = ColorTranslator.FromHtml("#d4d4d4");
            this.SpinButtonColor.NormalBorderColor = ColorTranslator.FromHtml("#444444");
            this.SpinButtonColor.PresedBorderColor = ColorTranslator.FromHtml("#0067b0");
            this.SpinButtonColor.PressedBackColor = ColorTranslator.FromHtml("#9bcaef");
        }
    }
}

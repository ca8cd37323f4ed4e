/*
 * Builds a light palette for the grid, with white editor fills, pale gray headers and pale blue
 * hover and press tints. It does this by overwriting color settings inherited from
 * GridOffice2016ThemeColors. The constructor parses each "#RRGGBB" string with
 * ColorTranslator.FromHtml into an opaque Color. It stores that color on an inherited color group
 * or on the header bottom border. The class adds no members and keeps its state only in those
 * inherited groups.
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
    /// Defines the colors for GridOffice2016White theme used in the grid control.
    /// </summary>
    public class GridOffice2016WhiteThemeColors : GridOffice2016ThemeColors
    {
        /// <summary>
        /// The base constructor runs first, so these values override base defaults, and unassigned
        /// settings keep them. FromHtml ignores hex letter case, so "#FFFFFF" here gives the same
        /// white as "#ffffff".
        /// </summary>
        public GridOffice2016WhiteThemeColors()
        {
            this.CheckBoxColor.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            this.CheckBoxColor.BorderColor = ColorTranslator.FromHtml("#969696");
            this.CheckBoxColor.CheckColor = ColorTranslator.FromHtml("#505050");

            // The combo box and spin button share their hover and normal colors but swap the
            // pressed pair. The combo box uses border #92c0e0 with back #2a8dd4, and the spin
            // button uses border #2a8dd4 with back #92c0e0.
            this.ComboboxColor.HoverBackColor = ColorTranslator.FromHtml("#b1d6f0");
            this.ComboboxColor.HoverBorderColor = ColorTranslator.FromHtml("#92c0e0");
            this.ComboboxColor.NormalBackColor = ColorTranslator.FromHtml("#FFFFFF");
            this.ComboboxColor.NormalBorderColor = ColorTranslator.FromHtml("#ababab");
            this.ComboboxColor.PresedBorderColor = ColorTranslator.FromHtml("#92c0e0");
            this.ComboboxColor.PressedBackColor = ColorTranslator.FromHtml("#2a8dd4");

            this.HeaderColor.HoverColor = ColorTranslator.FromHtml("#e6f2fa");
            this.HeaderColor.NormalColor = ColorTranslator.FromHtml("#f0f0f0");
            this.HeaderColor.PressedColor = ColorTranslator.FromHtml("#c5c5c5");

            // The drop area back equals HeaderColor.NormalColor, and its borders equal
            // HeaderColor.PressedColor.
            this.GroupDropAreaColor.BackColor = ColorTranslator.FromHtml("#f0f0f0");
            this.GroupDropAreaColor.BorderLeftColor = ColorTranslator.FromHtml("#c5c5c5");
            this.GroupDropAreaColor.BorderTopColor = ColorTranslator.FromHtml("#c5c5c5");

            // Header text stays #444444 except while pressed, when it darkens to #262626.
            this.HeaderTextColor.NormalTextColor = ColorTranslator.FromHtml("#444444");
            this.HeaderTextColor.HoverTextColor = ColorTranslator.FromHtml("#444444");
            this.HeaderTextColor.PressedTextColor = ColorTranslator.FromHtml("#262626");

            this.HeaderBottomBorderColor = ColorTranslator.FromHtml("#0173c7");
            this.HeaderBottomBorderWeight = GridBottomBorderWeight.ExtraThick;

            this.PushButtonColor.HoverBackColor = ColorTranslator.FromHtml("#b1d6f0");
            this.PushButtonColor.NormalBackColor = ColorTranslator.FromHtml("#FFFFFF");
            // The pushed back #92c0e0 matches the spin button pressed back, not the combo box's
            // #2a8dd4.
            this.PushButtonColor.PushedBackColor = ColorTranslator.FromHtml("#92c0e0");

            // Both radio colors use the header bottom border blue, as in the Colorful palette.
            this.RadiobuttonColor.CheckedColor = ColorTranslator.FromHtml("#0173c7");
            this.RadiobuttonColor.RadioButtonColor = ColorTranslator.FromHtml("#0173c7");

            this.SortIconColor.HoverSortIconColor = ColorTranslator.FromHtml("#727272");
            this.SortIconColor.NormalSortIconColor = ColorTranslator.FromHtml("#505050");

            this.SpinButtonColor.HoverBackColor = ColorTranslator.FromHtml("#b1d6f0");
            this.SpinButtonColor.HoverBorderColor = ColorTranslator.FromHtml("#92c0e0");
            this.SpinButtonColor.NormalBackColor = ColorTranslator.FromHtml("#FFFFFF");
            this.SpinButtonColor.NormalBorderColor = ColorTranslator.FromHtml("#ababab");
            this.SpinButtonColor.PresedBorderColor = ColorTranslator.FromHtml("#2a8dd4");
            this.SpinButtonColor.PressedBackColor = ColorTranslator.FromHtml("#92c0e0");
        }
    }
}

/*
 * Builds a light palette for the grid, with white editor fills, light gray headers and dark gray
 * text, by overwriting color settings inherited from GridOffice2016ThemeColors. The constructor
 * parses each "#RRGGBB" string with ColorTranslator.FromHtml into an opaque Color. It stores that
 * color on an inherited color group or on the header bottom border. The class adds no members of
 * its own and keeps its state only in the base class's groups.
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
    /// Defines the colors for GridOffice2016Colorful theme used in the grid control.
    /// </summary>
    public class GridOffice2016ColorfulThemeColors : GridOffice2016ThemeColors
    {
        /// <summary>
        /// The base constructor runs before this one, so these values win over base defaults, and
        /// settings not assigned here keep their base values. For example, "#969696" parses to
        /// R=G=B=150 with alpha 255.
        /// </summary>
        public GridOffice2016ColorfulThemeColors()
        {
            this.CheckBoxColor.BackColor = ColorTranslator.FromHtml("#ffffff");
            this.CheckBoxColor.BorderColor = ColorTranslator.FromHtml("#969696");
            this.CheckBoxColor.CheckColor = ColorTranslator.FromHtml("#969696");

            // The combo box and spin button values match except PresedBorderColor, which is
            // #969696 here and #c5c5c5 for the spin button.
            this.ComboboxColor.HoverBackColor = ColorTranslator.FromHtml("#c5c5c5");
            this.ComboboxColor.HoverBorderColor = ColorTranslator.FromHtml("#969696");
            this.ComboboxColor.NormalBackColor = ColorTranslator.FromHtml("#ffffff");
            this.ComboboxColor.NormalBorderColor = ColorTranslator.FromHtml("#c5c5c5");
            this.ComboboxColor.PresedBorderColor = ColorTranslator.FromHtml("#969696");
            this.ComboboxColor.PressedBackColor = ColorTranslator.FromHtml("#969696");

            // All three text states share #444444, so header text does not change on hover or
            // press.
            this.HeaderTextColor.NormalTextColor = ColorTranslator.FromHtml("#444444");
            this.HeaderTextColor.HoverTextColor = ColorTranslator.FromHtml("#444444");
            this.HeaderTextColor.PressedTextColor = ColorTranslator.FromHtml("#444444");

            this.HeaderColor.HoverColor = ColorTranslator.FromHtml("#e6f2fa");
            this.HeaderColor.NormalColor = ColorTranslator.FromHtml("#e1e1e1");
            this.HeaderColor.PressedColor = ColorTranslator.FromHtml("#c5c5c5");

            // The drop area back equals HeaderColor.NormalColor, and its borders equal
            // HeaderColor.PressedColor.
            this.GroupDropAreaColor.BackColor = ColorTranslator.FromHtml("#e1e1e1");
            this.GroupDropAreaColor.BorderLeftColor = ColorTranslator.FromHtml("#c5c5c5");
            this.GroupDropAreaColor.BorderTopColor = ColorTranslator.FromHtml("#c5c5c5");

            this.HeaderBottomBorderColor = ColorTranslator.FromHtml("#0173c7");
            this.HeaderBottomBorderWeight = GridBottomBorderWeight.ExtraThick;
            // The push button back colors reuse the combo box back colors for hover, normal and
            // pressed.
            this.PushButtonColor.HoverBackColor = ColorTranslator.FromHtml("#c5c5c5");
            this.PushButtonColor.NormalBackColor = ColorTranslator.FromHtml("#ffffff");
            this.PushButtonColor.PushedBackColor = ColorTranslator.FromHtml("#969696");

            // Both radio colors use the same blue as HeaderBottomBorderColor.
            this.RadiobuttonColor.CheckedColor = ColorTranslator.FromHtml("#0173c7");
            this.RadiobuttonColor.RadioButtonColor = ColorTranslator.FromHtml("#0173c7");

            this.SortIconColor.HoverSortIconColor = ColorTranslator.FromHtml("#727272");
            this.SortIconColor.NormalSortIconColor = ColorTranslator.FromHtml("#505050");

            this.SpinButtonColor.HoverBackColor = ColorTranslator.FromHtml("#c5c5c5");
            this.SpinButtonColor.HoverBorderColor = ColorTranslator.FromHtml("#969696");
            this.SpinButtonColor.NormalBackColor = ColorTranslator.FromHtml("#ffffff");
            this.SpinButtonColor.NormalBorderColor = ColorTranslator.FromHtml("#c5c5c5");
            this.SpinButtonColor.PresedBorderColor = ColorTranslator.FromHtml("#c5c5c5");
            this.SpinButtonColor.PressedBackColor = ColorTranslator.FromHtml("#969696");
        }
    }
}

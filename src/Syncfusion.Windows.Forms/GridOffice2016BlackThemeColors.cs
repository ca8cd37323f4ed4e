/*
 * Builds a dark palette for the grid, with gray fills and near-white text, by overwriting color
 * settings inherited from GridOffice2016ThemeColors. The constructor parses each "#RRGGBB" string
 * with ColorTranslator.FromHtml into an opaque Color. It stores that color on one of the base
 * class's color groups or on the header bottom border. The class has no other members and keeps
 * its state only in those inherited groups.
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
    /// Defines the colors for GridOffice2016Black theme used in the grid control.
    /// </summary>
    public class GridOffice2016BlackThemeColors : GridOffice2016ThemeColors
    {
        /// <summary>
        /// C# runs the base constructor first, so each value set here replaces the base one, and
        /// anything not assigned below keeps its base value. For example, "#444444" parses to
        /// R=G=B=68 with alpha 255.
        /// </summary>
        public GridOffice2016BlackThemeColors()
        {
            this.CheckBoxColor.BackColor = ColorTranslator.FromHtml("#444444");
            this.CheckBoxColor.BorderColor = ColorTranslator.FromHtml("#505050");
            this.CheckBoxColor.CheckColor = ColorTranslator.FromHtml("#f0f0f0");

            // These six combo box values equal the six spin button values below, so both editors
            // look the same. Hover uses one color for back and border, and so does pressed, so the
            // border merges into the fill in those states.
            this.ComboboxColor.HoverBackColor = ColorTranslator.FromHtml("#b2b2b2");
            this.ComboboxColor.HoverBorderColor = ColorTranslator.FromHtml("#b2b2b2");
            this.ComboboxColor.NormalBackColor = ColorTranslator.FromHtml("#444444");
            this.ComboboxColor.NormalBorderColor = ColorTranslator.FromHtml("#5e5e5e");
            this.ComboboxColor.PresedBorderColor = ColorTranslator.FromHtml("#808080");
            this.ComboboxColor.PressedBackColor = ColorTranslator.FromHtml("#808080");


            // Header text is near-white on the dark fills and becomes pure white only while
            // pressed.
            this.HeaderTextColor.NormalTextColor = ColorTranslator.FromHtml("#f0f0f0");
            this.HeaderTextColor.HoverTextColor = ColorTranslator.FromHtml("#f0f0f0");
            this.HeaderTextColor.PressedTextColor = ColorTranslator.FromHtml("#FFFFFF");

            this.HeaderColor.HoverColor = ColorTranslator.FromHtml("#505050");
            this.HeaderColor.NormalColor = ColorTranslator.FromHtml("#363636");
            this.HeaderColor.PressedColor = ColorTranslator.FromHtml("#444444");

            // The drop area back equals HeaderColor.NormalColor, and its borders equal the combo
            // box normal border.
            this.GroupDropAreaColor.BackColor = ColorTranslator.FromHtml("#363636");
            this.GroupDropAreaColor.BorderLeftColor = ColorTranslator.FromHtml("#5e5e5e");
            this.GroupDropAreaColor.BorderTopColor = ColorTranslator.FromHtml("#5e5e5e");

            // All four Office 2016 palettes set the same blue and ExtraThick weight, so the other
            // colors are what tell them apart.
            this.HeaderBottomBorderColor = ColorTranslator.FromHtml("#0173c7");
            this.HeaderBottomBorderWeight = GridBottomBorderWeight.ExtraThick;

            this.PushButtonColor.HoverBackColor = ColorTranslator.FromHtml("#b2b2b2");
            this.PushButtonColor.NormalBackColor = ColorTranslator.FromHtml("#444444");
            this.PushButtonColor.PushedBackColor = ColorTranslator.FromHtml("#808080");

            this.RadiobuttonColor.CheckedColor = ColorTranslator.FromHtml("#f0f0f0");
            this.RadiobuttonColor.RadioButtonColor = ColorTranslator.FromHtml("#505050");

            // Both states are white, so the sort icon does not change on hover.
            this.SortIconColor.HoverSortIconColor = ColorTranslator.FromHtml("#FFFFFF");
            this.SortIconColor.NormalSortIconColor = ColorTranslator.FromHtml("#FFFFFF");

            this.SpinButtonColor.HoverBackColor = ColorTranslator.FromHtml("#b2b2b2");
            this.SpinButtonColor.HoverBorderColor = ColorTranslator.FromHtml("#b2b2b2");
            this.SpinButtonColor.NormalBackColor = ColorTranslator.FromHtml("#444444");
            this.SpinButtonColor.NormalBorderColor = ColorTranslator.FromHtml("#5e5e5e");
            this.SpinButtonColor.PresedBorderColor = ColorTranslator.FromHtml("#808080");
            this.SpinButtonColor.PressedBackColor = ColorTranslator.FromHtml("#808080");
        }
    }
}

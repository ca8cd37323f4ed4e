/*
 * Supplies the fixed colors used to draw list items in an EditableListBox, one palette per
 * ScrollBarOffice2016ColorScheme value. The static GetColorTable picks a palette object from the
 * scheme, and callers then read five colors from it through virtual properties. Each subclass
 * keeps its own private color fields and overrides every property to return them, so the object
 * type chosen by GetColorTable alone decides which palette a caller sees. The instances hold no
 * other state, so a new one is created per call.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Base palette, also returned as is for the Colorful scheme. The properties are virtual so
    /// that a subclass only has to override them to swap the whole palette.
    /// </summary>
    class Editablelistrenderer
    {
        /// <summary>
        /// The colors are parsed once per instance from HTML hex notation when the object is
        /// constructed.
        /// </summary>
        private Color normalBackColor = ColorTranslator.FromHtml("#ffffff");
        private Color normalTextColor = ColorTranslator.FromHtml("#444444");
        private Color selectedBackColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color selectedTextColor = ColorTranslator.FromHtml("#2b2b2b");
        /// <summary>
        /// Background color for the button, read through WantButtonBackColor.
        /// </summary>
        private Color wantButtonBackColor = ColorTranslator.FromHtml("#dedede");

        public virtual Color NormalBackColor
        {
            get
            {
                return normalBackColor;
            }
        }
        public virtual Color NormalTextColor
        {
            get
            {
                return normalTextColor;
            }
        }
        public virtual Color SelectedBackColor
        {
            get
            {
                return selectedBackColor;
            }
        }
        public virtual Color SelectedTextColor
        {
            get
            {
                return selectedTextColor;
            }
        }
        public virtual Color WantButtonBackColor
        {
            get
            {
                return wantButtonBackColor;
            }
        }

       /// <summary>
       /// Maps a color scheme to a palette instance, creating a new object on every call. Any
       /// scheme value without a case returns null, so callers must check the result before reading
       /// colors from it.
       /// </summary>
       public static Editablelistrenderer GetColorTable(ScrollBarOffice2016ColorScheme theme)
       {
           Editablelistrenderer renderer = null;
           switch (theme)
            {
                // Colorful uses the base class itself rather than a dedicated subclass.
                case ScrollBarOffice2016ColorScheme.Colorful:
                    renderer = new Editablelistrenderer();
                    break;

                case ScrollBarOffice2016ColorScheme.White:
                    renderer = new Office2016WhiteEditableRenderer();
                    break;

                case ScrollBarOffice2016ColorScheme.DarkGray:
                    renderer = new Office2016DarkGrayEditableRenderer();
                    break;

                case ScrollBarOffice2016ColorScheme.Black:
                    renderer = new Office2016BlackEditableRenderer();
                    break;

                // Reached for any enum value not listed above, including values cast from integers
                // outside the defined range.
                default:
                    renderer = null;
                    break;
            }
            return renderer;
       }
    }

    /// <summary>
    /// Palette for the Black scheme.
    /// </summary>
    class Office2016BlackEditableRenderer : Editablelistrenderer
    {
        /// <summary>
        /// These fields share names with the base class fields but are separate private fields. The
        /// overrides below return these, while the base fields stay unused in this type.
        /// </summary>
        private Color normalBackColor = ColorTranslator.FromHtml("#363636");
        private Color normalTextColor = ColorTranslator.FromHtml("#d3d3d3");
        private Color selectedBackColor = ColorTranslator.FromHtml("#444444");
        private Color selectedTextColor = ColorTranslator.FromHtml("#FFFFFF");
        private Color wantButtonBackColor = ColorTranslator.FromHtml("#363636");

        /// <summary>
        /// Must stay an override. If it were declared with new instead, calls through an
        /// Editablelistrenderer reference would return the base color.
        /// </summary>
        public override Color NormalBackColor
        {
            get
            {
                return normalBackColor;
            }
        }
        public override Color NormalTextColor
        {
            get
            {
                return normalTextColor;
            }
        }
        public override Color SelectedBackColor
        {
            get
            {
                return selectedBackColor;
            }
        }
        public override Color SelectedTextColor
        {
            get
            {
                return selectedTextColor;
            }
        }
        public override Color WantButtonBackColor
        {
            get
            {
                return wantButtonBackColor;
            }
        }

    }

    /// <summary>
    /// Palette for the White scheme, returned by GetColorTable for
    /// ScrollBarOffice2016ColorScheme.White.
    /// </summary>
    class Office2016WhiteEditableRenderer : Editablelistrenderer
    {
        private Color normalBackColor = ColorTranslator.FromHtml("#ffffff");
        private Color normalTextColor = ColorTranslator.FromHtml("#5e5e5e");
        private Color selectedBackColor = ColorTranslator.FromHtml("#92c0e0");
        private Color selectedTextColor = ColorTranslator.FromHtml("#444444");
        private Color wantButtonBackColor = ColorTranslator.FromHtml("#e1ebef");

        public override Color NormalBackColor
        {
            get
            {
                return normalBackColor;
            }
        }
        public override Color NormalTextColor
        {
            get
            {
                return normalTextColor;
            }
        }
        public override Color SelectedBackColor
        {
            get
            {
                return selectedBackColor;
            }
        }
        public override Color SelectedTextColor
        {
            get
            {
                return selectedTextColor;
            }
        }
        public override Color WantButtonBackColor
        {
            get
            {
                return wantButtonBackColor;
            }
        }

    }

    /// <summary>
    /// Palette for the DarkGray scheme, built the same way as the other subclasses.
    /// </summary>
    class Office2016DarkGrayEditableRenderer : Editablelistrenderer
    {
        private Color normalBackColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color normalTextColor = ColorTranslator.FromHtml("#444444");
        private Color selectedBackColor = ColorTranslator.FromHtml("#9bcaef");
        private Color selectedTextColor = ColorTranslator.FromHtml("#262626");
        /// <summary>
        /// This value is the same as WantButtonBackColor in the White palette.
        /// </summary>
        private Color wantButtonBackColor = ColorTranslator.FromHtml("#e1ebef");

        public override Color NormalBackColor
        {
            get
            {
                return normalBackColor;
            }
        }
        public override Color NormalTextColor
        {
            get
            {
                return normalTextColor;
            }
        }
        public override Color SelectedBackColor
        {
            get
            {
                return selectedBackColor;
            }
        }
        public override Color SelectedTextColor
        {
            get
            {
                return selectedTextColor;
            }
        }
        public override Color WantButtonBackColor
        {
            get
            {
                return wantButtonBackColor;
            }
        }
    }
}

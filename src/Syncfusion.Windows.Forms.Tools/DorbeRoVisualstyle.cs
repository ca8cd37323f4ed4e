using System.ComponentModel;
using System.Drawing;
using Syncfusion.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Defines the visual style used to draw a Carousel.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]    
    public class DorbeRoVisualStyle : VisualStyleBase
    {

        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public DorbeRoVisualStyle()
            : base(new DorbeRoStyleInfoStore())
        {
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public DorbeRoVisualStyle(DorbeRoStyleInfoIdentity identity)
            : base(identity, new DorbeRoStyleInfoStore())
        {
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public DorbeRoVisualStyle(DorbeRoStyleInfoIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// Shared by all carousels through DefaultStyle and created on first access.
        /// </summary>
        private static DorbeRoVisualStyle defaultStyle;

        #endregion

        #region DefaultStyle

        /// <summary>
        /// Gets default visual style. It's used by default all elements in the Carousel.
        /// </summary>
        public static DorbeRoVisualStyle DefaultStyle
        {
            get
            {
                // Lazily builds the shared default on first access. The check is not locked, so
                // two threads reading it first at the same time may each build an instance.
                if (defaultStyle == null)
                {
                    // The defaults are written through the normal setters, so this instance holds
                    // explicit values for every property. Styles that leave a property unset fall
                    // back to these through GetDefaultStyle.
                    defaultStyle = new DorbeRoVisualStyle();
                    defaultStyle.HoverImageBorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.ImageShadeColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    // A size of 8.25 points with Regular style. The Font getter keeps this size
                    // and style even when the family is overridden.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
                    // A thickness of 1 gives a one-unit border around the hovered image.
                    defaultStyle.HoverImageBorderThickness = 1;
                }

                return defaultStyle;
            }
        }
        
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the thickness of the ImageHighlighter in Carousel
        /// </summary>
        [Description("Gets or sets the thickness of the ImageHighlighter in Carousel")]
        [ThemeStudio]
        public int HoverImageBorderThickness
        {
            // The cast unboxes the stored value, so the property must hold an int. The setter
            // accepts any int, including zero or negative values.
            get { return (int)GetValue(DorbeRoStyleInfoStore.HoverImageBorderThicknessProperty); }
            set { SetValue(DorbeRoStyleInfoStore.HoverImageBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Gets or sets the color used to highlight the image in Carousel
        /// </summary>
        [Description("Gets or sets the color used to highlight the image in Carousel")]
        [ThemeStudio]
        public Color HoverImageBorderColor
        {
            get
            {
                return (Color)GetValue(DorbeRoStyleInfoStore.HoverImageBorderColorProperty);
            }
            set
            {
                SetValue(DorbeRoStyleInfoStore.HoverImageBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color used to shade the images in view of Carousel
        /// </summary>
        [Description("Gets or sets the color used to shade the images in view of Carousel")]
        [ThemeStudio]
        public Color ImageShadeColor
        {
            get
            {
                return (Color)GetValue(DorbeRoStyleInfoStore.ImageShadeColorProperty);
            }
            set
            {
                SetValue(DorbeRoStyleInfoStore.ImageShadeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the font used to draw the text value in Carousel.
        /// </summary>
        [Description("Gets or sets the font used to draw the text value in Carousel.")]
        [ThemeStudio]
        public Font Font
        {
            get
            {
                // The family override applies only when FontHelper allows it and supplies a
                // family; otherwise the stored font is returned unchanged.
                if ( FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // Builds a new Font on every read, keeping the stored font's size and style
                    // but taking the family from FontHelper. A caller that compares fonts by
                    // reference or keeps the result gets a fresh object each time.
                    return new Font(FontHelper.FontFamily, (GetValue(DorbeRoStyleInfoStore.FontProperty) as Font).Size, (GetValue(DorbeRoStyleInfoStore.FontProperty) as Font).Style);
                    
                }
                else
                    return (Font)GetValue(DorbeRoStyleInfoStore.FontProperty);
            }
            set
            {
                SetValue(DorbeRoStyleInfoStore.FontProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the foreground color of text in Carousel.
        /// </summary>
        [Description("Gets or sets the foreground color of text in Carousel.")]
        [ThemeStudio]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(DorbeRoStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(DorbeRoStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the back color of Carousel.
        /// </summary>
        [Description("Gets or sets the back color of Carousel.")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                return (Color)GetValue(DorbeRoStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(DorbeRoStyleInfoStore.BackColorProperty, value);
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Gets default style.
        /// </summary>
        /// <returns>default style.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Every instance shares this single default, so changing a property on DefaultStyle
            // changes the fallback for all carousel styles that have not set it.
            return DorbeRoVisualStyle.DefaultStyle;
        }

        /// <summary>
        /// Shoulds the serialize font.
        /// </summary>
        /// <returns>Returns the value.</returns>
        private bool ShouldSerializeFont()
        {
            // A property is saved only when the store holds an explicit value. Values inherited
            // from DefaultStyle are left out, so a reloaded style keeps following the defaults.
            return this.Store.HasValue(DorbeRoStyleInfoStore.FontProperty);
        }

        /// <summary>
        /// Shoulds the serialize back color.
        /// </summary>
        /// <returns>Returns the value.</returns>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(DorbeRoStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Determines whether [should serialize hover image border color].
        /// </summary>
        /// <returns>Returns the value.</returns>
        private bool ShouldSerializeHoverImageBorderColor()
        {
            return this.Store.HasValue(DorbeRoStyleInfoStore.HoverImageBorderColorProperty);
        }

        /// <summary>
        /// Determines whether [should serialize image shade color].
        /// </summary>
        /// <returns>Returns the value.</returns>
        private bool ShouldSerializeImageShadeColor()
        {
            return this.Store.HasValue(DorbeRoStyleInfoStore.ImageShadeColorProperty);
        }

        /// <summary>
        /// Determines whether [should serialize hover image border thickness].
        /// </summary>
        /// <returns>Returns the value.</returns>
        private bool ShouldSerializeHoverImageBorderThickness()
        {
            return this.Store.HasValue(DorbeRoStyleInfoStore.HoverImageBorderThicknessProperty);
        }

        /// <summary>
        /// Shoulds the serialize fore color.
        /// </summary>
        /// <returns>Returns the value.</returns>
        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue(DorbeRoStyleInfoStore.ForeColorProperty);
        }

        #endregion
    }
}

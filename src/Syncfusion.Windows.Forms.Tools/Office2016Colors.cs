/*
 * Maps a context-menu style value to the set of colors used to paint a menu: its border,
 * background, hover and selection fills, text, icons, disabled items and separator lines. A caller
 * builds the object with a style and reads whichever color property it needs while drawing. Each
 * property getter checks the current style against four Office2016 values in turn and parses a hex
 * string with ColorTranslator.FromHtml. If the style is none of those four, the getter returns a
 * color field that was filled once, when the object was created.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Holds one style value as its only changeable state, and works out every color from it on
    /// each read, so the object has no other state to keep in step.
    /// </summary>
    internal class Office2016Colors
    {

        #region Variables

        /// <summary>
        /// Every color getter reads this through the Office2016Style property. Changing it changes
        /// what the next read of any color returns.
        /// </summary>
        private ContextMenuStripEx.ContextMenuStyle m_Office2016Style;

        #region DEFAULT COLORS
        /// <summary>
        /// Fallback palette, parsed once when the object is created and never reassigned in this
        /// class. A getter returns one of these only when the style matches none of its four
        /// branches.
        /// </summary>
        private Color m_DefaultBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_DefaultBackColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_HoverColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color m_SelectionColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color m_SelectionTextColor = ColorTranslator.FromHtml("#262626");
        private Color m_TextColor = ColorTranslator.FromHtml("#444444");
        private Color m_IconColor = ColorTranslator.FromHtml("#727272");
        private Color m_DisableIconColor = ColorTranslator.FromHtml("#b0adb0");
        private Color m_DisableTextColor = ColorTranslator.FromHtml("#b1b1b1");
        private Color m_LineColor = ColorTranslator.FromHtml("#e2e4e7");
        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the style. No colors are worked out until a property is read.
        /// </summary>
        internal Office2016Colors(ContextMenuStripEx.ContextMenuStyle style)
            : base()
        {
            m_Office2016Style = style;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter has no check and raises no event. Because the getters cache nothing, a new
        /// value takes effect on the next property read without rebuilding anything.
        /// </summary>
        internal ContextMenuStripEx.ContextMenuStyle Office2016Style
        {
            get { return m_Office2016Style; }
            set { m_Office2016Style = value; }
        }
        #region DefaultBorderColor
        /// <summary>
        /// Colorful and White return the same border, DarkGray and Black each have their own, and
        /// any other style falls back to m_DefaultBorderColor. That fallback differs from all four
        /// branch values.
        /// </summary>
        internal Color DefaultBorderColor
        {
            get
            {
                // The branches are compared in order and the first match returns. Each call parses
                // the hex string again, so a new Color is built on every read.
                if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml(" #c6c6c6");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml(" #c6c6c6");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#acacac");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#5e5e5e");
                }
                return m_DefaultBorderColor;
            }
        }
        #endregion

        #region Default back color
        /// <summary>
        /// Colorful and White share a background. The DarkGray branch returns the same string as
        /// the fallback field, while Black returns the darkest value in this getter.
        /// </summary>
        internal Color DefaultBackColor
        {
            get
            {
                if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#f0f0f0");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#363636");
                }
                // A style value outside the four Office2016 members, such as any other member of
                // ContextMenuStyle, reaches this line and gets the color parsed at construction.
                return m_DefaultBackColor;
            }
        }
        #endregion

        #region HoverColor
        /// <summary>
        /// Hover fill for a menu item under the pointer. Here Colorful and White differ, unlike for
        /// the border and background.
        /// </summary>
        internal Color HoverColor
        {
            get
            {
                if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Colorful)
                {
                    // Same string as m_HoverColor, so for this property Colorful and the fallback
                    // give equal colors.
                    return ColorTranslator.FromHtml("#e1e1e1");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#e6f2fa");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#adadad");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#666666");
                }
                return m_HoverColor;
            }
        }
        #endregion

        #region SelectionColor
        /// <summary>
        /// Fill for the selected or pressed item. It is meant to be read together with
        /// SelectionTextColor, which supplies the text drawn over this fill.
        /// </summary>
        internal Color SelectionColor
        {
            get
            {
                if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#c5c5c5");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016White)
                {
                    // White uses the same tinted family as its hover color, while the other styles
                    // use grays.
                    return ColorTranslator.FromHtml("#cde6f7");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#969696");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#505050");
                }
                return m_SelectionColor;
            }
        }
        #endregion

        #region SelectionTextColor
        /// <summary>
        /// Colorful, White and DarkGray share one text color over the selection. Only Black
        /// switches to a light value, which matches its dark SelectionColor.
        /// </summary>
        internal Color SelectionTextColor
        {
            get
            {
                if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#262626");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#262626");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#262626");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Black)
                {
                    // Black's selected-text color is the same string as the fallback background
                    // m_DefaultBackColor, which gives light text on Black's dark selection fill.
                    return ColorTranslator.FromHtml("#f0f0f0");
                }
                return m_SelectionTextColor;
            }
        }
        #endregion

        #region TextColor
        /// <summary>
        /// Normal item text. The three light styles and the fallback share one value, so Black is
        /// the only style here with its own text color.
        /// </summary>
        internal Color TextColor
        {
            get
            {
                if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Black)
                {
                    // Black pairs this light text with the dark back color returned by
                    // DefaultBackColor for the same style.
                    return ColorTranslator.FromHtml("#f0f0f0");
                }
                return m_TextColor;
            }
        }
        #endregion

        #region IconColor
        /// <summary>
        /// Glyph color for item icons. Colorful and White match the fallback field, DarkGray is
        /// darker, and Black is lighter to contrast with its background.
        /// </summary>
        internal Color IconColor
        {
            get
            {
                if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#727272");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#727272");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#424242");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#c0c0c0");
                }
                return m_IconColor;
            }
        }
        #endregion

        #region DisableIconColor
        /// <summary>
        /// Icon color for disabled items. DarkGray and Black return the same string, and Colorful
        /// and White return the fallback's value.
        /// </summary>
        internal Color DisableIconColor
        {
            get
            {
                if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#b0adb0");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#b0adb0");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#888888");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#888888");
                }
                return m_DisableIconColor;
            }
        }
        #endregion

        #region DisableTextColor
        /// <summary>
        /// Text color for disabled items. The grouping is the same as DisableIconColor, and
        /// DarkGray and Black share one value across both properties.
        /// </summary>
        internal Color DisableTextColor
        {
            get
            {
                if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#b1b1b1");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#b1b1b1");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#888888");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#888888");
                }
                return m_DisableTextColor;
            }
        }
        #endregion

        #region LineColor
        /// <summary>
        /// Separator line color. Colorful and White share the fallback's value, and Black uses a
        /// dark gray close to its background so the line stays subtle.
        /// </summary>
        internal Color LineColor
        {
            get
            {
                if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Colorful)
                {
                    return ColorTranslator.FromHtml("#e2e4e7");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016White)
                {
                    return ColorTranslator.FromHtml("#e2e4e7");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016DarkGray)
                {
                    return ColorTranslator.FromHtml("#d4d4d4");
                }
                else if (Office2016Style == ContextMenuStripEx.ContextMenuStyle.Office2016Black)
                {
                    return ColorTranslator.FromHtml("#4e4e4e");
                }
                // Reached only when the style is not one of the four checked above. It returns the
                // same value as the Colorful and White branches.
                return m_LineColor;
            }
        }
        #endregion
        #endregion


    } 
}

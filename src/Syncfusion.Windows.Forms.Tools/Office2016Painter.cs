/*
 * Maps one of four Office 2016 theme names to fixed colors for command bars, their drop-downs,
 * grippers and floating borders, and for the close and drop-down buttons in default, hover and
 * pressed states. The constructor stores the theme string once, and each getter compares it
 * against the four literal names in a fixed if/else chain. Each getter builds a fresh Color from a
 * hex string on every read. A name outside those four, including null or a different letter case,
 * skips every branch and gets a private fallback field, and every one of those fields holds
 * #f0f0f0. Nothing is cached and no getter depends on another, so callers can read the properties
 * in any order and any number of times.
 */
using System.Drawing;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Nothing changes after construction: only the constructor writes a field, and no member
    /// reassigns the color fields. One painter therefore answers for the same theme for its whole
    /// life.
    /// </summary>
    internal class Office2016Painter
    {
        /// <summary>
        /// The constructor always overwrites this initial value, so it never reaches a getter. A
        /// null argument replaces it too, which sends every getter down to its fallback field.
        /// </summary>
        private string m_Office2016Style = "Office2016Colorful";
        /// <summary>
        /// Each m_ color field is the fallback returned when the style name matches none of the
        /// four recognized themes. All of them are #f0f0f0 (R=G=B=240, opaque), parsed once when
        /// the painter is created.
        /// </summary>
        private Color m_CommandDockBarBorder = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_CommandDockBarBackColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_CommandFloatBarBackColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_CommandDockBarForeColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_CommandFloatBarForeColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_DropDownHoverColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_DropDownSelectionColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_FloatingBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_GripperColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_DropDownArrowColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_HoverCloseButtonColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_HoverDropDownButtonColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_HoverCloseButtonFillColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_HoverDropDownButtonFillColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_HoverCloseButtonBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_HoverDropDownButtonBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_PressedCloseButtonColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_PressedDropDownButtonColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_PressedCloseButtonFillColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_PressedDropDownButtonFillColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_PressedCloseButtonBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_PressedDropDownButtonBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_DefaultCloseButtonColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_DefaultDropDownButtonColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_DefaultCloseButtonFillColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_DefaultDropDownButtonFillColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_DefaultCloseButtonBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_DefaultDropDownButtonBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_CommandBarBackColor = ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Stores the name exactly as given, with no trimming, case folding or null check. The
        /// getters compare it with C#'s ordinal, case-sensitive string ==, so "office2016white" or
        /// "Office2016White " matches nothing and falls through to #f0f0f0.
        /// </summary>
        internal Office2016Painter(string style)
        {
            m_Office2016Style = style;
        }

        /// <summary>
        /// Read-only with no setter, so switching themes means constructing a new painter with the
        /// other name.
        /// </summary>
        internal string Office2016Style
        {
            get { return m_Office2016Style; }
        }

        /// <summary>
        /// Returns the same per-theme values as CommandDockBarBackColor, so in every recognized
        /// theme the dock bar border equals the dock bar fill. For example, Office2016White gives
        /// #ffffff for both.
        /// </summary>
        internal Color CommandDockBarBorder
        {
            get
            {
                // The four names are distinct, so at most one branch can match. The pattern is the
                // same in every getter below: "Office2016Black" fails three comparisons and then
                // returns its own color.
                if (Office2016Style == "Office2016Colorful")
                {
                    // FromHtml turns '#' plus six hex digits into an opaque Color, here R=1,
                    // G=115, B=199. Because this runs on every read, each call builds a new Color
                    // value instead of reusing one.
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#0a0a0a");
                }
                // Reached for any unrecognized name. A null name lands here too, because == with a
                // null string returns false rather than throwing.
                return m_CommandDockBarBorder;
                
            }
        }
        /// <summary>
        /// Base fill of a docked bar. CommandBarBackColor and the default close and drop-down
        /// button fills and borders repeat these same four per-theme values, so edit them together
        /// to keep them equal.
        /// </summary>
        internal Color CommandDockBarBackColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#0a0a0a");
                }
                return m_CommandDockBarBackColor;
            }
        }

        /// <summary>
        /// Gives a floating bar the same four theme colors as a docked one, so the back color does
        /// not change when a bar is docked or floated in a recognized theme.
        /// </summary>
        internal Color CommandFloatBarBackColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#0a0a0a");
                }
                // The fallback reads m_CommandDockBarBackColor. Since every fallback field holds
                // #f0f0f0, the result is the same as any other fallback.
                return m_CommandDockBarBackColor;
            }
        }

        /// <summary>
        /// Every recognized theme returns #ffffff, so the branches only matter for telling a known
        /// name from an unknown one. With an unrecognized name, both this fore color and the dock
        /// back color come out as #f0f0f0.
        /// </summary>
        internal Color CommandDockBarForeColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_CommandDockBarForeColor;
            }
        }

        /// <summary>
        /// Matches CommandDockBarForeColor branch for branch: #ffffff for all four themes, and its
        /// own #f0f0f0 field otherwise.
        /// </summary>
        internal Color CommandFloatBarForeColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_CommandFloatBarForeColor;
            }
        }

        /// <summary>
        /// Hover shade per theme, each a step away from the bar's fill. Colorful #2a8ad4 (R=42,
        /// G=138, B=212) is lighter than #0173c7, DarkGray #575757 is lighter than #444444, Black
        /// #444444 is lighter than #0a0a0a, and White #cde6f7 is darker than #ffffff.
        /// </summary>
        internal Color DropDownHoverColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#2a8ad4");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#575757");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#cde6f7");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                return m_DropDownHoverColor;
            }
        }

        /// <summary>
        /// Selected shade per theme. Colorful #015c9f and DarkGray #303030 are darker than their
        /// bar fills #0173c7 and #444444. White #92c0e0 is darker than #ffffff, and Black #969696
        /// is much lighter than #0a0a0a.
        /// </summary>
        internal Color DropDownSelectionColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#015c9f");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#303030");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#92c0e0");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#969696");
                }
                return m_DropDownSelectionColor;
            }
        }

        /// <summary>
        /// Unlike the dock bar border, Office2016White uses the Colorful blue #0173c7 here, so a
        /// floating White bar's frame differs from its #ffffff fill. Black uses #999999, DarkGray
        /// keeps #444444, and Colorful keeps #0173c7.
        /// </summary>
        internal Color FloatingBorderColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#999999");
                }
                return m_FloatingBorderColor;
            }
        }

        /// <summary>
        /// Only two values occur: #c5c5c5 for Colorful and White, and #969696 for DarkGray and
        /// Black.
        /// </summary>
        internal Color GripperColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#c5c5c5");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#969696");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#c5c5c5");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#969696");
                }
                return m_GripperColor;
            }
        }

        /// <summary>
        /// Colorful and DarkGray draw the arrow in #ffffff, like the bar fore colors. White uses
        /// #777777, which differs from its #ffffff fill, and Black uses #d2d2d2.
        /// </summary>
        internal Color DropDownArrowColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#777777");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#d2d2d2");
                }
                return m_DropDownArrowColor;
            }
        }

        /// <summary>
        /// Every recognized theme returns #444444. The four branches differ only from the fallback
        /// path, which gives #f0f0f0.
        /// </summary>
        internal Color HoverCloseButtonColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                return m_HoverCloseButtonColor;
            }
        }

        /// <summary>
        /// Same as HoverCloseButtonColor: #444444 in all four themes, and its own #f0f0f0 field for
        /// any other name.
        /// </summary>
        internal Color HoverDropDownButtonColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                return m_HoverDropDownButtonColor;
            }
        }

        /// <summary>
        /// Only Colorful differs, returning #007acc. DarkGray, White and Black all return #ffffff.
        /// </summary>
        internal Color HoverCloseButtonFillColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#007acc");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_HoverCloseButtonFillColor;
            }
        }

        /// <summary>
        /// Matches HoverCloseButtonFillColor theme for theme: #007acc for Colorful, #ffffff for the
        /// other three, and #f0f0f0 otherwise.
        /// </summary>
        internal Color HoverDropDownButtonFillColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#007acc");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_HoverDropDownButtonFillColor;
            }
        }

        /// <summary>
        /// #444444 in every recognized theme, the same as the hover glyph color. In DarkGray, White
        /// and Black that means a #444444 outline around a #ffffff fill.
        /// </summary>
        internal Color HoverCloseButtonBorderColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                return m_HoverCloseButtonBorderColor;
            }
        }

        /// <summary>
        /// Same values as HoverCloseButtonBorderColor: #444444 for all four themes, and its own
        /// fallback field otherwise.
        /// </summary>
        internal Color HoverDropDownButtonBorderColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                return m_HoverDropDownButtonBorderColor;
            }
        }

        /// <summary>
        /// In the pressed state, all four recognized themes return #ffffff for the glyph. The
        /// pressed fill and border getters below return the same color.
        /// </summary>
        internal Color PressedCloseButtonColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_PressedCloseButtonColor;
            }
        }

        /// <summary>
        /// #ffffff for every recognized theme, the same as the pressed close glyph.
        /// </summary>
        internal Color PressedDropDownButtonColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_PressedDropDownButtonColor;
            }
        }

        /// <summary>
        /// #ffffff in all four themes. Because the pressed glyph and border are #ffffff too, all
        /// three pressed close-button colors are equal in every recognized theme.
        /// </summary>
        internal Color PressedCloseButtonFillColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_PressedCloseButtonFillColor;
            }
        }

        /// <summary>
        /// #ffffff for every recognized theme, equal to the pressed drop-down glyph and border.
        /// </summary>
        internal Color PressedDropDownButtonFillColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_PressedDropDownButtonFillColor;
            }
        }

        /// <summary>
        /// #ffffff in all four themes, so the pressed border cannot be told apart from the pressed
        /// fill.
        /// </summary>
        internal Color PressedCloseButtonBorderColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_PressedCloseButtonBorderColor;
            }
        }

        /// <summary>
        /// #ffffff for every recognized theme, and its own #f0f0f0 field for any other name.
        /// </summary>
        internal Color PressedDropDownButtonBorderColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_PressedDropDownButtonBorderColor;
            }
        }

        /// <summary>
        /// The resting glyph is #ffffff in all four themes and sits on the per-theme fill from
        /// DefaultCloseButtonFillColor. In Office2016White that fill is #ffffff as well.
        /// </summary>
        internal Color DefaultCloseButtonColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_DefaultCloseButtonColor;
            }
        }

        /// <summary>
        /// #ffffff for every recognized theme, the same as DefaultCloseButtonColor.
        /// </summary>
        internal Color DefaultDropDownButtonColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                return m_DefaultDropDownButtonColor;
            }
        }

        /// <summary>
        /// Returns the same four values as CommandDockBarBackColor (#0173c7, #444444, #ffffff,
        /// #0a0a0a), so a resting close button is filled with the bar's own fill color.
        /// </summary>
        internal Color DefaultCloseButtonFillColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#0a0a0a");
                }
                return m_DefaultCloseButtonFillColor;
            }
        }

        /// <summary>
        /// Matches DefaultCloseButtonFillColor and CommandDockBarBackColor for each theme.
        /// </summary>
        internal Color DefaultDropDownButtonFillColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#0a0a0a");
                }
                return m_DefaultDropDownButtonFillColor;
            }
        }

        /// <summary>
        /// Equal to the default fill in every recognized theme, so a resting close button's border
        /// matches its fill.
        /// </summary>
        internal Color DefaultCloseButtonBorderColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#0a0a0a");
                }
                return m_DefaultCloseButtonBorderColor;
            }
        }

        /// <summary>
        /// Same per-theme values as the default drop-down fill, so a resting drop-down button's
        /// border matches its fill.
        /// </summary>
        internal Color DefaultDropDownButtonBorderColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#0a0a0a");
                }
                return m_DefaultDropDownButtonBorderColor;
            }
        }
        /// <summary>
        /// Repeats CommandDockBarBackColor's four theme values exactly, and falls back to its own
        /// #f0f0f0 field for unrecognized names.
        /// </summary>
        internal Color CommandBarBackColor
        {
            get
            {
                if (Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#0a0a0a");
                }
                return m_CommandBarBackColor;
            }
        }
    }
}

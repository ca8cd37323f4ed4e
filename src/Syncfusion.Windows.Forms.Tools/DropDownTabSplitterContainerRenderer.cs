/*
 * Supplies the colors used to paint a tab splitter container: its bar, page tabs, buttons, grip
 * lines, tooltip and icons, each split by state such as normal, selected, checked, pressed, hover
 * and disabled. The base class returns fixed Gray, White or system tooltip colors from virtual
 * properties. Each theme subclass overrides them with hex strings parsed through
 * ColorTranslator.FromHtml. The static GetColorTable maps a TabSplitterContainerStyle to a new
 * instance of the matching subclass, and callers then read whichever properties they need. Nothing
 * is cached, so every read parses its string again, and a style without a case yields null instead
 * of a table.
 */
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Base color table whose virtual properties hold fallback values that a theme subclass
    /// replaces by overriding. It is a concrete class, yet GetColorTable never hands out a plain
    /// base instance; it returns either a subclass or null.
    /// </summary>
    internal class TabSplitterContainerRenderer
    {
        /// <summary>
        /// The base defaults pair Gray fills with White borders and text throughout; here the Gray
        /// back sits against the White TabSplitterBorderColor below.
        /// </summary>
        internal virtual Color TabSplitterBackColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color TabSplitterBorderColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// All four page tab back defaults (primary and secondary, normal and selected) are White.
        /// A table that relies on these draws no difference between selected and unselected tabs;
        /// only subclass overrides separate them.
        /// </summary>
        internal virtual Color TabSplitterContainerPrimaryPageNormalTabBackColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerSecondaryPageNormalTabBackColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerPrimaryPageSelectedTabBackColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerSecondaryPageSelectedTabBackColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// The four tab fore defaults are White as well, the same value as the tab back defaults
        /// above, so any contrast between tab text and tab fill comes only from overrides.
        /// </summary>
        internal virtual Color TabSplitterContainerPrimaryPageNormalTabForeColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerPrimaryPageSelectedTabForeColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerSecondaryPageNormalTabForeColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerSecondaryPageSelectedTabForeColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// The default tab border is White, matching the default tab backs.
        /// </summary>
        internal virtual Color TabSplitterContainerPageTabBorderColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// The checked, pressed and hover button backs all default to Gray, with White borders
        /// below, so a base table paints the three button states identically.
        /// </summary>
        internal virtual Color TabSplitterContainerCheckedButtonBackColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color TabSplitterContainerPressedButtonBackColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color TabSplitterContainerButtonHoverBackColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color TabSplitterContainerPressedButtonBorderColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerCheckedButtonBorderColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerButtonHoverBorderColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// The disabled bar defaults repeat the enabled pair, a Gray back and a White border, so
        /// state shows no change under the base values.
        /// </summary>
        internal virtual Color TabSplitterDisabledBackColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color TabSplitterDisabledBorderColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerDisabledNormalPageTabBackColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerDisabledSelectedPageTabBackColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterContainerDisabledPageTabBorderColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// Disabled tab text defaults to Gray, the one Gray among the page tab defaults, so it is
        /// the only tab value that differs from the White tab backs.
        /// </summary>
        internal virtual Color TabSplitterContainerDisabledPageTabForeColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color TabSplitterContainerDisabledCheckedButtonBackColor
        {
            get
            {
                return Color.Gray;
            }
        }

        internal virtual Color TabSplitterContainerDisabledCheckedButtonBorderColor
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// Eight grip line colors follow: top and bottom, light and dark, each in enabled and
        /// disabled form. All are White in the base class.
        /// </summary>
        internal virtual Color TabSplitterTopGripLineColorLight
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterTopGripLineColorDark
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterBottomGripLineColorLight
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterBottomGripLineColorDark
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterDisabledGripTopLineColorLight
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterDisabledGripTopLineColorDark
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterDisabledGripBottomLineColorLight
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color TabSplitterDisabledGripBottomLineColorDark
        {
            get
            {
                return Color.White;
            }
        }

        /// <summary>
        /// The tooltip defaults read SystemColors.InfoText and SystemColors.Info. Unlike the other
        /// fixed defaults, these follow the Windows color scheme, but only until a subclass
        /// overrides them.
        /// </summary>
        internal virtual Color TabSplitterToolTipForeColor
        {
            get
            {
                return SystemColors.InfoText;
            }
        }

        internal virtual Color TabSplitterToolTipBackColor
        {
            get
            {
                return SystemColors.Info;
            }
        }

        /// <summary>
        /// The normal, hover and disabled icon colors all default to White, so the base values show
        /// no change between those icon states.
        /// </summary>
        internal virtual Color IconForeColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color IconHoverForeColor
        {
            get
            {
                return Color.White;
            }
        }

        internal virtual Color DisabledIconForeColor
        {
            get
            {
                return Color.White;
            }
        }

       

        /// <summary>
        /// Maps a style to a newly created color table. Each call builds a new object, so two calls
        /// with the same style give distinct instances with equal colors. Any value outside the
        /// four cases, including an integer cast to the enum, reaches the default branch and
        /// returns null, so a caller must check the result before reading a property.
        /// </summary>
        internal static TabSplitterContainerRenderer GetColorTable(TabSplitterContainerStyle Style)
        {
            // Every branch below assigns this variable, the default branch included, so the
            // initial null is always overwritten before the return.
            TabSplitterContainerRenderer ColorTable = null;

            switch (Style)
            {
                // For example, Office2016Colorful yields the Colorful table, whose
                // TabSplitterBackColor then parses "#efefef" to RGB 239, 239, 239 each time it is
                // read.
                case TabSplitterContainerStyle.Office2016Colorful:
                    ColorTable = new Office2016ColorfulTabSplitterContainerRenderer();
                    break;
                case TabSplitterContainerStyle.Office2016Black:
                    ColorTable = new Office2016BlackTabSplitterContainerRenderer();
                    break;
                 case TabSplitterContainerStyle.Office2016White:
                    ColorTable = new Office2016WhiteTabSplitterContainerRenderer();
                    break;
                case TabSplitterContainerStyle.Office2016DarkGray:
                    ColorTable = new Office2016DarkGrayTabSplitterContainerRenderer();
                    break;
                // Styles without a case produce null rather than the base table, so the base
                // defaults are never reached through this factory.
                default:
                    ColorTable = null;
                    break;
            }
            return ColorTable;
        }
    }

    /// <summary>
    /// Colorful theme. Each override parses a "#rrggbb" string with ColorTranslator.FromHtml into
    /// an opaque Color on every read. Primary and secondary page values are identical throughout
    /// this theme.
    /// </summary>
    internal class Office2016ColorfulTabSplitterContainerRenderer : TabSplitterContainerRenderer
    {
        internal override Color TabSplitterBackColor
        {
            get
            {
                // The back and border share "#efefef", so the outline is drawn in the bar's own
                // fill color and does not show as a separate edge.
                return ColorTranslator.FromHtml("#efefef");
            }
        }

        internal override Color TabSplitterBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#efefef");
            }
        }

        /// <summary>
        /// Selected tabs of both pages use "#FFFFFF" (255, 255, 255), while normal tabs use
        /// "#efefef", the bar color. Unselected tabs therefore sit flush with the bar and the
        /// selected one stands out lighter.
        /// </summary>
        internal override Color TabSplitterContainerPrimaryPageSelectedTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageSelectedTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        /// <summary>
        /// Normal tab text is "#444444" (68, 68, 68) and selected text is "#0173c7" (1, 115, 199).
        /// The tab border reuses the selected text color.
        /// </summary>
        internal override Color TabSplitterContainerPrimaryPageNormalTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color TabSplitterContainerPrimaryPageSelectedTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageNormalTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageSelectedTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        /// <summary>
        /// This border value matches the selected tab text value, so the border and the selected
        /// caption share one color.
        /// </summary>
        internal override Color TabSplitterContainerPageTabBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        /// <summary>
        /// Normal tab backs equal TabSplitterBackColor; if one of these values changes without the
        /// other, unselected tabs no longer blend into the bar.
        /// </summary>
        internal override Color TabSplitterContainerPrimaryPageNormalTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#efefef");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageNormalTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#efefef");
            }
        }

        /// <summary>
        /// For every button state, the border equals the back: checked "#2a8dd4", pressed
        /// "#9bbfdd", hover "#d1e5f5". The border never shows as a separate line, and changing one
        /// value without its partner makes it visible.
        /// </summary>
        internal override Color TabSplitterContainerCheckedButtonBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2a8dd4");
            }
        }

        internal override Color TabSplitterContainerPressedButtonBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#9bbfdd");
            }
        }

        internal override Color TabSplitterContainerButtonHoverBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#d1e5f5");
            }
        }

        internal override Color TabSplitterContainerPressedButtonBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#9bbfdd");
            }
        }

        internal override Color TabSplitterContainerCheckedButtonBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2a8dd4");
            }
        }

        internal override Color TabSplitterContainerButtonHoverBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#d1e5f5");
            }
        }

        /// <summary>
        /// The disabled bar values equal the enabled "#efefef", so disabling the control leaves the
        /// bar fill and outline unchanged.
        /// </summary>
        internal override Color TabSplitterDisabledBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#efefef");
            }
        }

        internal override Color TabSplitterDisabledBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#efefef");
            }
        }

        /// <summary>
        /// The disabled checked button keeps the enabled "#2a8dd4" for both back and border. In
        /// this theme, the disabled state shows instead through the "#ababab" tab text and grip
        /// lines.
        /// </summary>
        internal override Color TabSplitterContainerDisabledCheckedButtonBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2a8dd4");
            }
        }

        /// <summary>
        /// The disabled tab backs and border repeat the enabled values: normal "#efefef", selected
        /// "#FFFFFF", border "#0173c7".
        /// </summary>
        internal override Color TabSplitterContainerDisabledNormalPageTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#efefef");
            }
        }

        internal override Color TabSplitterContainerDisabledSelectedPageTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color TabSplitterContainerDisabledPageTabBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        internal override Color TabSplitterContainerDisabledPageTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color TabSplitterContainerDisabledCheckedButtonBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2a8dd4");
            }
        }

        /// <summary>
        /// The Light and Dark grip values are identical ("#cccccc", 204 per channel), so a grip
        /// drawn as a light and dark pair shows a single tone.
        /// </summary>
        internal override Color TabSplitterTopGripLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#cccccc");
            }
        }

        internal override Color TabSplitterTopGripLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#cccccc");
            }
        }

        internal override Color TabSplitterBottomGripLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#cccccc");
            }
        }

        internal override Color TabSplitterBottomGripLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#cccccc");
            }
        }

        /// <summary>
        /// Disabled grip lines use "#ababab" (171 per channel), darker than the enabled "#cccccc"
        /// and equal to the disabled tab text.
        /// </summary>
        internal override Color TabSplitterDisabledGripTopLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color TabSplitterDisabledGripTopLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color TabSplitterDisabledGripBottomLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color TabSplitterDisabledGripBottomLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        /// <summary>
        /// These fixed tooltip values replace the SystemColors defaults, so in this theme the
        /// tooltip no longer follows the Windows color scheme.
        /// </summary>
        internal override Color TabSplitterToolTipForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#727272");
            }
        }

        internal override Color TabSplitterToolTipBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        /// <summary>
        /// The hover icon color equals the normal one ("#444444"), so hovering does not recolor
        /// icons in this theme; only the disabled value "#bbbbbb" differs.
        /// </summary>
        internal override Color IconForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color IconHoverForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color DisabledIconForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#bbbbbb");
            }
        }
    }

     /// <summary>
     /// Black theme. It has the same set of overrides as the Colorful table, with dark fills and
     /// light text. Primary and secondary page values are again identical.
     /// </summary>
     internal class Office2016BlackTabSplitterContainerRenderer : TabSplitterContainerRenderer
    {
        internal override Color TabSplitterBackColor
        {
            get
            {
                // The back and border share "#363636" (54 per channel), so the bar shows no
                // distinct outline.
                return ColorTranslator.FromHtml("#363636");
            }
        }

        internal override Color TabSplitterBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#363636");
            }
        }

        /// <summary>
        /// Selected tabs use "#262626" (38 per channel), darker than the normal "#363636". This is
        /// the reverse of the Colorful theme, where the selected tab is the lighter one.
        /// </summary>
        internal override Color TabSplitterContainerPrimaryPageSelectedTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageSelectedTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }

        /// <summary>
        /// Normal tab text is "#c0c0c0" and selected text is "#58b8fe". The selected text value is
        /// also used for the tab border and the disabled tab border.
        /// </summary>
        internal override Color TabSplitterContainerPrimaryPageNormalTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#c0c0c0");
            }
        }

        internal override Color TabSplitterContainerPrimaryPageSelectedTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#58b8fe");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageNormalTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#c0c0c0");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageSelectedTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#58b8fe");
            }
        }

        internal override Color TabSplitterContainerPageTabBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#58b8fe");
            }
        }

        /// <summary>
        /// Normal tab backs equal the bar color "#363636", keeping unselected tabs flush with the
        /// bar as in the other themes.
        /// </summary>
        internal override Color TabSplitterContainerPrimaryPageNormalTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#363636");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageNormalTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#363636");
            }
        }

        /// <summary>
        /// The button border again equals the back in every state: checked "#0173c7", pressed
        /// "#2767ab", hover "#2c72c0".
        /// </summary>
        internal override Color TabSplitterContainerCheckedButtonBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        internal override Color TabSplitterContainerPressedButtonBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2767ab");
            }
        }

        internal override Color TabSplitterContainerButtonHoverBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2c72c0");
            }
        }

        internal override Color TabSplitterContainerPressedButtonBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2767ab");
            }
        }

        internal override Color TabSplitterContainerCheckedButtonBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        internal override Color TabSplitterContainerButtonHoverBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2c72c0");
            }
        }

        /// <summary>
        /// The disabled bar repeats the enabled "#363636", so disabling does not change the bar.
        /// </summary>
        internal override Color TabSplitterDisabledBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#363636");
            }
        }

        internal override Color TabSplitterDisabledBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#363636");
            }
        }

        /// <summary>
        /// The disabled checked button keeps the enabled "#0173c7" for both back and border.
        /// </summary>
        internal override Color TabSplitterContainerDisabledCheckedButtonBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        internal override Color TabSplitterContainerDisabledNormalPageTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#363636");
            }
        }

        internal override Color TabSplitterContainerDisabledSelectedPageTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }

        internal override Color TabSplitterContainerDisabledPageTabBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#58b8fe");
            }
        }

        internal override Color TabSplitterContainerDisabledCheckedButtonBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        /// <summary>
        /// Disabled tab text "#5e5e5e" (94 per channel) is much darker than the normal "#c0c0c0"
        /// (192), which pulls it toward the dark fills.
        /// </summary>
        internal override Color TabSplitterContainerDisabledPageTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#5e5e5e");
            }
        }

        /// <summary>
        /// All four enabled grip values are "#888888", so the light and dark lines are
        /// indistinguishable.
        /// </summary>
        internal override Color TabSplitterTopGripLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#888888");
            }
        }

        internal override Color TabSplitterTopGripLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#888888");
            }
        }

        internal override Color TabSplitterBottomGripLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#888888");
            }
        }

        internal override Color TabSplitterBottomGripLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#888888");
            }
        }

        /// <summary>
        /// Disabled grip lines use "#c0c0c0", lighter than the enabled "#888888". This is the
        /// opposite direction from the Colorful theme, where the disabled grip is darker.
        /// </summary>
        internal override Color TabSplitterDisabledGripTopLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#c0c0c0");
            }
        }

        internal override Color TabSplitterDisabledGripTopLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#c0c0c0");
            }
        }

        internal override Color TabSplitterDisabledGripBottomLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#c0c0c0");
            }
        }

        internal override Color TabSplitterDisabledGripBottomLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#c0c0c0");
            }
        }

        /// <summary>
        /// The tooltip shows "#444444" text on a "#d3d3d3" back, both fixed rather than taken from
        /// SystemColors.
        /// </summary>
        internal override Color TabSplitterToolTipForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color TabSplitterToolTipBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#d3d3d3");
            }
        }

        /// <summary>
        /// Unlike the Colorful theme, the hover icon color "#e1e1e1" differs from the normal
        /// "#b2b2b2", so icons brighten on hover; disabled icons drop to "#909090".
        /// </summary>
        internal override Color IconForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#b2b2b2");
            }
        }

        internal override Color IconHoverForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal override Color DisabledIconForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#909090");
            }
        }
     }

      /// <summary>
      /// White theme. It shares most of the Colorful values; the differences are a "#f0f0f0" bar,
      /// white checked buttons, and a "#f4f4f4" disabled bar and disabled normal tab back.
      /// </summary>
      internal class Office2016WhiteTabSplitterContainerRenderer : TabSplitterContainerRenderer
    {
        internal override Color TabSplitterBackColor
        {
            get
            {
                // "#f0f0f0" is 240 per channel, one step above the Colorful "#efefef" (239). The
                // border uses the same value, so the bar shows no outline.
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color TabSplitterBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        /// <summary>
        /// Selected tabs use "#FFFFFF" and the text colors are "#444444" and "#0173c7", the same as
        /// in the Colorful theme.
        /// </summary>
        internal override Color TabSplitterContainerPrimaryPageSelectedTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageSelectedTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color TabSplitterContainerPrimaryPageNormalTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color TabSplitterContainerPrimaryPageSelectedTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageNormalTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageSelectedTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        internal override Color TabSplitterContainerPageTabBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        /// <summary>
        /// Normal tab backs equal the bar color "#f0f0f0", so unselected tabs blend into the bar.
        /// </summary>
        internal override Color TabSplitterContainerPrimaryPageNormalTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color TabSplitterContainerSecondaryPageNormalTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        /// <summary>
        /// The checked button back and border are both "#FFFFFF", the same as the selected tab
        /// back, whereas the Colorful theme uses "#2a8dd4" here.
        /// </summary>
        internal override Color TabSplitterContainerCheckedButtonBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        /// <summary>
        /// The pressed and hover buttons keep the Colorful values, with the border equal to the
        /// back: "#9bbfdd" and "#d1e5f5".
        /// </summary>
        internal override Color TabSplitterContainerPressedButtonBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#9bbfdd");
            }
        }

        internal override Color TabSplitterContainerButtonHoverBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#d1e5f5");
            }
        }

        internal override Color TabSplitterContainerPressedButtonBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#9bbfdd");
            }
        }

        internal override Color TabSplitterContainerCheckedButtonBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color TabSplitterContainerButtonHoverBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#d1e5f5");
            }
        }

        /// <summary>
        /// The disabled bar "#f4f4f4" (244 per channel) differs from the enabled "#f0f0f0". In the
        /// Colorful and Black themes, the disabled bar equals the enabled one.
        /// </summary>
        internal override Color TabSplitterDisabledBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f4f4f4");
            }
        }

        internal override Color TabSplitterDisabledBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f4f4f4");
            }
        }

        /// <summary>
        /// The disabled checked button stays "#FFFFFF" for both back and border, matching the
        /// enabled checked button.
        /// </summary>
        internal override Color TabSplitterContainerDisabledCheckedButtonBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        /// <summary>
        /// The disabled normal tab back follows the disabled bar "#f4f4f4", so unselected tabs stay
        /// flush with the bar when disabled as well.
        /// </summary>
        internal override Color TabSplitterContainerDisabledNormalPageTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f4f4f4");
            }
        }

        internal override Color TabSplitterContainerDisabledSelectedPageTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color TabSplitterContainerDisabledPageTabBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        internal override Color TabSplitterContainerDisabledCheckedButtonBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        /// <summary>
        /// Disabled tab text is "#ababab", the same as the disabled grip lines below.
        /// </summary>
        internal override Color TabSplitterContainerDisabledPageTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        /// <summary>
        /// The grip values repeat the Colorful "#cccccc" for both light and dark, so the pair again
        /// draws as one tone.
        /// </summary>
        internal override Color TabSplitterTopGripLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#cccccc");
            }
        }

        internal override Color TabSplitterTopGripLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#cccccc");
            }
        }

        internal override Color TabSplitterBottomGripLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#cccccc");
            }
        }

        internal override Color TabSplitterBottomGripLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#cccccc");
            }
        }

        internal override Color TabSplitterDisabledGripTopLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color TabSplitterDisabledGripTopLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color TabSplitterDisabledGripBottomLineColorLight
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        internal override Color TabSplitterDisabledGripBottomLineColorDark
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        /// <summary>
        /// The tooltip uses "#727272" text on "#FFFFFF". FromHtml reads hex digits regardless of
        /// case, so this back equals the Colorful "#ffffff".
        /// </summary>
        internal override Color TabSplitterToolTipForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#727272");
            }
        }

        internal override Color TabSplitterToolTipBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        /// <summary>
        /// Normal and hover icons share "#444444", so hovering does not recolor icons; disabled
        /// icons use "#bbbbbb", as in the Colorful theme.
        /// </summary>
        internal override Color IconForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color IconHoverForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color DisabledIconForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#bbbbbb");
            }
        }
    }


}

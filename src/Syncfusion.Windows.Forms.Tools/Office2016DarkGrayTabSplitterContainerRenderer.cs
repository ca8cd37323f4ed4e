using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represent the class, contains the color for Office2016DarkGray TabSplitterContainer.
    /// </summary>
    internal class Office2016DarkGrayTabSplitterContainerRenderer : TabSplitterContainerRenderer
    {
        /// <summary>
        /// Gets the tab splitter back color.
        /// </summary>
        /// <value>The tab splitter back color.</value>
        internal override Color TabSplitterBackColor
        {
            // ColorTranslator.FromHtml parses the hex string on every get and returns a new Color
            // value each time. "#505050" gives R=G=B=80, fully opaque. Back and border share this
            // value, so the splitter shows no visible edge against its own background.
            get { return ColorTranslator.FromHtml("#505050"); }
        }

        /// <summary>
        /// Gets the tab splitter border color.
        /// </summary>
        /// <value>The tab splitter border color.</value>
        internal override Color TabSplitterBorderColor
        {
            get { return ColorTranslator.FromHtml("#505050"); }
        }

        /// <summary>
        /// Gets the tab splitter container primary page selected tab back color.
        /// </summary>
        /// <value>The tab splitter container primary page selected tab back color.</value>
        internal override Color TabSplitterContainerPrimaryPageSelectedTabBackColor
        {
            get
            {
                // Selected tabs (R=G=B=102) sit one step lighter than normal tabs and the splitter
                // back (80). This difference is what marks the selected tab. Primary and secondary
                // pages use the same values.
                return ColorTranslator.FromHtml("#666666");
            }
        }

        /// <summary>
        /// Gets the tab splitter container secondary page selected tab back color.
        /// </summary>
        /// <value>The tab splitter container secondary page selected tab back color.</value>
        internal override Color TabSplitterContainerSecondaryPageSelectedTabBackColor
        {
            get { return ColorTranslator.FromHtml("#666666"); }
        }

        /// <summary>
        /// Gets the tab splitter container primary page normal tab fore color.
        /// </summary>
        /// <value>The tab splitter container primary page normal tab fore color.</value>
        internal override Color TabSplitterContainerPrimaryPageNormalTabForeColor
        {
            get { return ColorTranslator.FromHtml("#d4d4d4"); }
        }

        /// <summary>
        /// Gets the tab splitter container primary page selected tab fore color.
        /// </summary>
        /// <value>The tab splitter container primary page selected tab fore color.</value>
        internal override Color TabSplitterContainerPrimaryPageSelectedTabForeColor
        {
            // Selected tab text is white and normal tab text is #d4d4d4, so selection also
            // brightens the text.
            get { return ColorTranslator.FromHtml("#FFFFFF"); }
        }

        /// <summary>
        /// Gets the tab splitter container secondary page normal tab fore color.
        /// </summary>
        /// <value>The tab splitter container secondary page normal tab fore color.</value>
        internal override Color TabSplitterContainerSecondaryPageNormalTabForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#d4d4d4");
            }
        }

        /// <summary>
        /// Gets the tab splitter container secondary page selected tab fore color.
        /// </summary>
        /// <value>The tab splitter container secondary page selected tab fore color.</value>
        internal override Color TabSplitterContainerSecondaryPageSelectedTabForeColor
        {
            get { return ColorTranslator.FromHtml("#FFFFFF"); }
        }

        /// <summary>
        /// Gets the tab splitter container disabled page tab fore color.
        /// </summary>
        /// <value>The tab splitter container disabled page tab fore color.</value>
        internal override Color TabSplitterContainerDisabledPageTabForeColor
        {
            // The disabled tab text (R=G=B=178) is dimmer than the normal tab text #d4d4d4 (212).
            // It is still lighter than the #505050 and #666666 tab backgrounds.
            get { return ColorTranslator.FromHtml("#b2b2b2"); }
        }

        /// <summary>
        /// Gets the color of the tab splitter container page tab border.
        /// </summary>
        /// <value>The color of the tab splitter container page tab border.</value>
        internal override Color TabSplitterContainerPageTabBorderColor
        {
            // The tab border is pure white, the same for enabled and disabled tabs.
            get { return ColorTranslator.FromHtml("#FFFFFF"); }
        }

        /// <summary>
        /// Gets the tab splitter container primary page normal tab background color.
        /// </summary>
        /// <value>The tab splitter container primary page normal tab back color.</value>
        internal override Color TabSplitterContainerPrimaryPageNormalTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        /// <summary>
        /// Gets the tab splitter container secondary page normal tab back color.
        /// </summary>
        /// <value>The tab splitter container secondary page normal tab back color.</value>
        internal override Color TabSplitterContainerSecondaryPageNormalTabBackColor
        {
            get { return ColorTranslator.FromHtml("#505050"); }
        }

        /// <summary>
        /// Gets the tab splitter container checked button back color.
        /// </summary>
        /// <value>The tab splitter container checked button back color.</value>
        internal override Color TabSplitterContainerCheckedButtonBackColor
        {
            // The checked back (R=G=B=212) is a light gray, the same value used for normal tab
            // text and the normal icon fore color.
            get { return ColorTranslator.FromHtml("#d4d4d4"); }
        }

        /// <summary>
        /// Gets the tab splitter container pressed button back color.
        /// </summary>
        /// <value>The tab splitter container pressed button back color.</value>
        internal override Color TabSplitterContainerPressedButtonBackColor
        {
            get { return ColorTranslator.FromHtml("#9bbfdd"); }
        }

        /// <summary>
        /// Gets the tab splitter container button hover back color.
        /// </summary>
        /// <value>The tab splitter container button hover back color.</value>
        internal override Color TabSplitterContainerButtonHoverBackColor
        {
            get
            {
                // The hover back color is a pale blue (R=209, G=229, B=245). It is lighter than
                // the pressed color #9bbfdd (R=155, G=191, B=221), so a press shows as a darker
                // step from hover.
                return ColorTranslator.FromHtml("#d1e5f5");
            }
        }

        /// <summary>
        /// Gets the tab splitter container pressed button border color.
        /// </summary>
        /// <value>The tab splitter container pressed button border color.</value>
        internal override Color TabSplitterContainerPressedButtonBorderColor
        {
            // Pressed border matches TabSplitterContainerPressedButtonBackColor, so the pressed
            // fill and its edge form one block.
            get { return ColorTranslator.FromHtml("#9bbfdd"); }
        }

        /// <summary>
        /// Gets the tab splitter container checked button border color.
        /// </summary>
        /// <value>The tab splitter container checked button border color.</value>
        internal override Color TabSplitterContainerCheckedButtonBorderColor
        {
            // Checked border matches the checked back color #d4d4d4, as do both disabled checked
            // button colors. Checked buttons therefore look the same enabled or disabled.
            get { return ColorTranslator.FromHtml("#d4d4d4"); }
        }

        /// <summary>
        /// Gets the tab splitter container button hover border color.
        /// </summary>
        /// <value>The tab splitter container button hover border color.</value>
        internal override Color TabSplitterContainerButtonHoverBorderColor
        {
            // Hover border matches TabSplitterContainerButtonHoverBackColor, so a hovered button
            // shows no separate outline. Change both together to keep that.
            get { return ColorTranslator.FromHtml("#d1e5f5"); }
        }

        /// <summary>
        /// Gets the tab splitter disabled back color.
        /// </summary>
        /// <value>The tab splitter disabled back color.</value>
        internal override Color TabSplitterDisabledBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        /// <summary>
        /// Gets the tab splitter disabled border color.
        /// </summary>
        /// <value>The tab splitter disabled border color.</value>
        internal override Color TabSplitterDisabledBorderColor
        {
            // The disabled splitter keeps the enabled back and border colors. Only the grips, tabs
            // text and icons change when disabled.
            get { return ColorTranslator.FromHtml("#505050"); }
        }

        /// <summary>
        /// Gets the color of the tab splitter container disabled checked button back.
        /// </summary>
        /// <value>The color of the tab splitter container disabled checked button back.</value>
        internal override Color TabSplitterContainerDisabledCheckedButtonBackColor
        {
            // Same as the enabled checked back color, so disabling does not change a checked
            // button's fill.
            get { return ColorTranslator.FromHtml("#d4d4d4"); }
        }

        /// <summary>
        /// Gets the tab splitter container disabled normal page tab back color.
        /// </summary>
        /// <value>The tab splitter container disabled normal page tab back color.</value>
        internal override Color TabSplitterContainerDisabledNormalPageTabBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        /// <summary>
        /// Gets the tab splitter container disabled selected page tab back color.
        /// </summary>
        /// <value>The tab splitter container disabled selected page tab back color.</value>
        internal override Color TabSplitterContainerDisabledSelectedPageTabBackColor
        {
            // Disabled selected tabs keep the enabled selected back color #666666, and disabled
            // normal tabs keep #505050. A disabled page is told apart only by its fore color
            // #b2b2b2.
            get { return ColorTranslator.FromHtml("#666666"); }
        }

        /// <summary>
        /// Gets the color of the tab splitter container disabled page tab border.
        /// </summary>
        /// <value>The color of the tab splitter container disabled page tab border.</value>
        internal override Color TabSplitterContainerDisabledPageTabBorderColor
        {
            // Matches TabSplitterContainerPageTabBorderColor, so disabling a page does not change
            // its tab border.
            get { return ColorTranslator.FromHtml("#FFFFFF"); }
        }

        /// <summary>
        /// Gets the color of the tab splitter container disabled checked button border.
        /// </summary>
        /// <value>The color of the tab splitter container disabled checked button border.</value>
        internal override Color TabSplitterContainerDisabledCheckedButtonBorderColor
        {
            get { return ColorTranslator.FromHtml("#d4d4d4"); }
        }

        /// <summary>
        /// Gets the color of the tab splitter top grip line color light.
        /// </summary>
        /// <value>The color of the tab splitter top grip line color light.</value>
        internal override Color TabSplitterTopGripLineColorLight
        {
            get
            {
                // Light and dark grip lines share one value (R=G=B=178), so the grip draws as flat
                // lines rather than an embossed pair.
                return ColorTranslator.FromHtml("#b2b2b2");
            }
        }

        /// <summary>
        /// Gets the color of the tab splitter top grip line color dark.
        /// </summary>
        /// <value>The color of the tab splitter top grip line color dark.</value>
        internal override Color TabSplitterTopGripLineColorDark
        {
            get { return ColorTranslator.FromHtml("#b2b2b2"); }
        }

        /// <summary>
        /// Gets the color of the tab splitter bottom grip line color light.
        /// </summary>
        /// <value>The color of the tab splitter bottom grip line color light.</value>
        internal override Color TabSplitterBottomGripLineColorLight
        {
            get { return ColorTranslator.FromHtml("#b2b2b2"); }
        }

        /// <summary>
        /// Gets the color of the tab splitter bottom grip line color dark.
        /// </summary>
        /// <value>The color of the tab splitter bottom grip line color dark.</value>
        internal override Color TabSplitterBottomGripLineColorDark
        {
            get { return ColorTranslator.FromHtml("#b2b2b2"); }
        }

        /// <summary>
        /// Gets the color of the tab splitter disabled grip top line color light.
        /// </summary>
        /// <value>The color of the tab splitter disabled grip top line color light.</value>
        internal override Color TabSplitterDisabledGripTopLineColorLight
        {
            get
            {
                // The disabled grip (R=G=B=150) is darker than the enabled grip #b2b2b2, moving it
                // closer to the #505050 background.
                return ColorTranslator.FromHtml("#969696");
            }
        }

        /// <summary>
        /// Gets the color of the tab splitter disabled grip top line color dark.
        /// </summary>
        /// <value>The color of the tab splitter disabled grip top line color dark.</value>
        internal override Color TabSplitterDisabledGripTopLineColorDark
        {
            get { return ColorTranslator.FromHtml("#969696"); }
        }

        /// <summary>
        /// Gets the color of the tab splitter disabled grip bottom line color light.
        /// </summary>
        /// <value>The color of the tab splitter disabled grip bottom line color light.</value>
        internal override Color TabSplitterDisabledGripBottomLineColorLight
        {
            get { return ColorTranslator.FromHtml("#969696"); }
        }

        /// <summary>
        /// Gets the color of the tab splitter disabled grip bottom line color dark.
        /// </summary>
        /// <value>The color of the tab splitter disabled grip bottom line color dark.</value>
        internal override Color TabSplitterDisabledGripBottomLineColorDark
        {
            get { return ColorTranslator.FromHtml("#969696"); }
        }

        /// <summary>
        /// Gets the tab splitter tool tip fore color.
        /// </summary>
        /// <value>The tab splitter tool tip fore color.</value>
        internal override Color TabSplitterToolTipForeColor
        {
            // The tooltip is light with dark text (text R=G=B=68 on a back of 240), unlike the
            // dark scheme used elsewhere in this renderer.
            get { return ColorTranslator.FromHtml("#444444"); }
        }

        /// <summary>
        /// Gets the tab splitter tool tip back color.
        /// </summary>
        /// <value>The tab splitter tool tip back color.</value>
        internal override Color TabSplitterToolTipBackColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }

        /// <summary>
        /// Gets the icon fore color.
        /// </summary>
        /// <value>The icon fore color.</value>
        internal override Color IconForeColor
        {
            get { return ColorTranslator.FromHtml("#d4d4d4"); }
        }

        /// <summary>
        /// Gets the icon hover fore color.
        /// </summary>
        /// <value>The icon hover fore color.</value>
        internal override Color IconHoverForeColor
        {
            get
            {
                // The hover icon color is nearly black, unlike the light #d4d4d4 normal icon
                // color. It parses to R=0, G=14, B=15. Changing IconForeColor alone leaves the
                // hover state unchanged.
                return ColorTranslator.FromHtml("#000e0f");
            }
        }

        /// <summary>
        /// Gets the disabled icon fore color.
        /// </summary>
        /// <value>The disabled icon fore color.</value>
        internal override Color DisabledIconForeColor
        {
            // The disabled icon color (R=G=B=187) is lighter than DisabledIconForeColor's
            // neighbour #b2b2b2 used for disabled tab text. It is darker than the normal icon
            // color #d4d4d4.
            get { return ColorTranslator.FromHtml("#bbbbbb"); }
        }
    }
}

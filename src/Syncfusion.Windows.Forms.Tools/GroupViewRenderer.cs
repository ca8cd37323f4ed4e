/*
 * Supplies the fixed set of colors used to paint a group view under each Office 2016 color scheme.
 * The base renderer holds the Colorful palette as private fields parsed from hex strings and
 * exposes each one through an internal virtual read-only property. Three subclasses redeclare the
 * same fields with their own values and override every property to return them. Callers get a
 * palette from the static GetColorTable factory and read colors through the base type, so virtual
 * dispatch picks the scheme's value. No state is shared between instances, and nothing can change
 * a color after construction.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Specifies class to handle group view renders.
    /// </summary>

    #region GroupViewRenderer
    internal class GroupViewRenderer
    {
        #region Protected Fields

        //Colors for Standard(w/o Theme) Modes
        private Color groupViewBackColor = ColorTranslator.FromHtml("#ffffff");
        /// <summary>
        /// ColorTranslator.FromHtml parses each field from a "#rrggbb" string when the renderer is
        /// constructed, so every new instance repeats these twenty-two parses. Hex digits may be
        /// upper or lower case, as the mixed spellings below show. A malformed string would make
        /// construction throw, and that exception would come out of GetColorTable.
        /// </summary>
        private Color groupViewForeColor = ColorTranslator.FromHtml("#262626");
        private Color groupViewBorderColor = ColorTranslator.FromHtml("#c5c5c5");
        /// <summary>
        /// The selected, highlighted and pressed item border strings match the corresponding back
        /// color strings below. Keep each pair in step if the paired values should stay equal.
        /// </summary>
        private Color groupViewItemSelectedBorderColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color groupViewItemHighlightedBorderColor = ColorTranslator.FromHtml("#e6f2fa");
        private Color groupViewItemPressedBorderColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// Highlighted, selected-and-highlighted and scroll-button-pressed backgrounds share one
        /// string, and selected and pressed item backgrounds share another. Apart from the normal
        /// background, the palette therefore has only two distinct item background values.
        /// </summary>
        private Color groupViewHighlightedItemBackColor = ColorTranslator.FromHtml("#e6f2fa");
        private Color groupViewSelectedItemBackColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color groupViewSelectedHighlightedItemBackColor = ColorTranslator.FromHtml("#e6f2fa");
        private Color groupViewPressedItemBackColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// All four state text colors carry the same value here, while the GroupViewForeColor field
        /// differs. A caller that switches text color by state sees a change only between the
        /// normal state and any of these four.
        /// </summary>
        private Color groupViewHighlightedTextColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewSelectedTextColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewSelectedHighlightedTextColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewPressedTextColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// Disabled back and border share one value, and the disabled foreground has its own. These
        /// three are identical in the Colorful, White and DarkGray palettes; only the Black palette
        /// changes the border and foreground.
        /// </summary>
        private Color groupViewDisabledBackColor = ColorTranslator.FromHtml("#696969");
        private Color groupViewDisabledBorderColor = ColorTranslator.FromHtml("#696969");
        private Color groupViewDisabledForeColor = ColorTranslator.FromHtml("#000000");
        /// <summary>
        /// The four scroll button colors form their own group, read through the
        /// GroupViewScrollButton properties. The foreground here is one of only two values that the
        /// White palette changes.
        /// </summary>
        private Color groupViewScrollButtonBackColor = ColorTranslator.FromHtml("#FDFDFD");
        private Color groupViewScrollButtonPressedBackColor = ColorTranslator.FromHtml("#e6f2fa");
        private Color groupViewScrollButtonForeColor = ColorTranslator.FromHtml("#686868");
        private Color groupViewScrollButtonBorderColor = ColorTranslator.FromHtml("#ABABAB");
        /// <summary>
        /// Drag-drop line color, exposed by GroupViewDragDropLineColor. It stands alone in this
        /// palette, but it matches the highlighted back color in DarkGray and the
        /// selected-and-highlighted back color in Black.
        /// </summary>
        private Color groupViewDragDropLineColor = ColorTranslator.FromHtml("#a0a0a0");

        #endregion

        #region Public Properties
        /// <summary>
        /// Every property in this block is internal, virtual and getter-only, and returns its own
        /// private field. A subclass field of the same name is private to that subclass, so the
        /// subclass must override the property for its value to be seen. Without an override, this
        /// getter returns the Colorful value.
        /// </summary>
        internal virtual Color GroupViewBackColor
        {
            get { return groupViewBackColor; }
        }

        internal virtual Color GroupViewForeColor
        {
            get { return groupViewForeColor; }
        }

        internal virtual Color GroupViewItemSelectedBorderColor
        {
            get { return groupViewItemSelectedBorderColor; }
        }

        internal virtual Color GroupViewItemHighlightedBorderColor
        {
            get { return groupViewItemHighlightedBorderColor; }
        }

        internal virtual Color GroupViewItemPressedBorderColor
        {
            get { return groupViewItemPressedBorderColor; }
        }

        /// <summary>
        /// The control border is one of the two values where the Colorful and White palettes
        /// differ; the other is GroupViewScrollButtonForeColor. All remaining twenty properties
        /// return equal colors for the two schemes.
        /// </summary>
        internal virtual Color GroupViewBorderColor
        {
            get { return groupViewBorderColor; }
        }

        internal virtual Color GroupViewHighlightedItemBackColor
        {
            get { return groupViewHighlightedItemBackColor; }
        }

        internal virtual Color GroupViewSelectedItemBackColor
        {
            get { return groupViewSelectedItemBackColor; }
        }

        internal virtual Color GroupViewSelectedHighlightedItemBackColor
        {
            get { return groupViewSelectedHighlightedItemBackColor; }
        }

        internal virtual Color GroupViewPressedItemBackColor
        {
            get { return groupViewPressedItemBackColor; }
        }

        internal virtual Color GroupViewHighlightedTextColor
        {
            get { return groupViewHighlightedTextColor; }
        }

        internal virtual Color GroupViewSelectedTextColor
        {
            get { return groupViewSelectedTextColor; }
        }

        internal virtual Color GroupViewSelectedHighlightedTextColor
        {
            get { return groupViewSelectedHighlightedTextColor; }
        }

        internal virtual Color GroupViewPressedTextColor
        {
            get { return groupViewPressedTextColor; }
        }

        internal virtual Color GroupViewDisabledBackColor
        {
            get { return groupViewDisabledBackColor; }
        }

        internal virtual Color GroupViewDisabledForeColor
        {
            get { return groupViewDisabledForeColor; }
        }

        internal virtual Color GroupViewDisabledBorderColor
        {
            get { return groupViewDisabledBorderColor; }
        }

        internal virtual Color GroupViewScrollButtonBackColor
        {
            get { return groupViewScrollButtonBackColor; }
        }

        internal virtual Color GroupViewScrollButtonPressedBackColor
        {
            get { return groupViewScrollButtonPressedBackColor; }
        }

        internal virtual Color GroupViewScrollButtonForeColor
        {
            get { return groupViewScrollButtonForeColor; }
        }

        internal virtual Color GroupViewScrollButtonBorderColor
        {
            get { return groupViewScrollButtonBorderColor; }
        }

        /// <summary>
        /// Last property of the base palette. A new group view color must be added here as a
        /// virtual property and overridden in all three subclasses; otherwise those schemes fall
        /// back to the Colorful value without any error.
        /// </summary>
        internal virtual Color GroupViewDragDropLineColor
        {
            get { return groupViewDragDropLineColor; }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Maps a color scheme to a new renderer instance. The Colorful scheme gets the base class
        /// itself, so the base fields double as that palette. Callers receive the result typed as
        /// GroupViewRenderer and read colors through the virtual properties.
        /// </summary>
        internal static GroupViewRenderer GetColorTable(GroupViewOffice2016ColorScheme theme)
        {
            GroupViewRenderer renderer = null;
            // Each matched case constructs a fresh object. Two calls with the same scheme
            // therefore return distinct instances with equal colors, and comparing renderers by
            // reference will not find them equal.
            switch (theme)
            {
                // Colorful uses the base class directly rather than a subclass. For example,
                // GetColorTable(Colorful).GroupViewBorderColor returns the "#c5c5c5" field
                // declared in the base class.
                case GroupViewOffice2016ColorScheme.Colorful:
                    renderer = new GroupViewRenderer();
                    break;
                case GroupViewOffice2016ColorScheme.White:
                    renderer = new Office2016WhiteGroupViewRenderer();
                    break;
                // Example: GetColorTable(DarkGray).GroupViewHighlightedItemBackColor dispatches to
                // the DarkGray override and returns its "#0173c7" field, not the base "#e6f2fa".
                case GroupViewOffice2016ColorScheme.DarkGray:
                    renderer = new Office2016DarkGrayGroupViewRenderer ();
                    break;
                case GroupViewOffice2016ColorScheme.Black:
                    renderer = new Office2016BlackGroupViewRenderer();
                    break;
                // Any value outside the four named schemes, such as an integer cast to the enum,
                // yields null. Callers must check the result before reading a color from it.
                default:
                    renderer = null;
                    break;
            }
            return renderer;
        }
        #endregion
    }
    #endregion

    #region Office2016WhiteGroupViewRenderer
    /// <summary>
    /// Office 2016 White palette, returned for GroupViewOffice2016ColorScheme.White. It redeclares
    /// every field and overrides every property, but its values equal the Colorful palette except
    /// for the control border and the scroll button foreground.
    /// </summary>
    internal class Office2016WhiteGroupViewRenderer : GroupViewRenderer
    {
        #region Protected Fields
        private Color groupViewBackColor = ColorTranslator.FromHtml("#ffffff");
        private Color groupViewForeColor = ColorTranslator.FromHtml("#262626");
        /// <summary>
        /// Differs from the base "#c5c5c5". This and the scroll button foreground are the only two
        /// values changed from the Colorful palette.
        /// </summary>
        private Color groupViewBorderColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color groupViewItemSelectedBorderColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color groupViewItemHighlightedBorderColor = ColorTranslator.FromHtml("#e6f2fa");
        private Color groupViewItemPressedBorderColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color groupViewHighlightedItemBackColor = ColorTranslator.FromHtml("#e6f2fa");
        private Color groupViewSelectedItemBackColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color groupViewSelectedHighlightedItemBackColor = ColorTranslator.FromHtml("#e6f2fa");
        private Color groupViewPressedItemBackColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color groupViewHighlightedTextColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewSelectedTextColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewSelectedHighlightedTextColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewPressedTextColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewDisabledBackColor = ColorTranslator.FromHtml("#696969");
        private Color groupViewDisabledBorderColor = ColorTranslator.FromHtml("#696969");
        private Color groupViewDisabledForeColor = ColorTranslator.FromHtml("#000000");
        private Color groupViewScrollButtonBackColor = ColorTranslator.FromHtml("#FDFDFD");
        private Color groupViewScrollButtonPressedBackColor = ColorTranslator.FromHtml("#e6f2fa");
        /// <summary>
        /// Second and last White difference from the base palette, which uses "#686868" here. In
        /// this palette the scroll button text matches the state text colors above.
        /// </summary>
        private Color groupViewScrollButtonForeColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewScrollButtonBorderColor = ColorTranslator.FromHtml("#ABABAB");
        private Color groupViewDragDropLineColor = ColorTranslator.FromHtml("#a0a0a0");
        #endregion

        #region Public Properties
        /// <summary>
        /// Each override reads this class's own private field, not the base field of the same name,
        /// which is invisible here. Deleting an override would make that color revert to the
        /// Colorful value.
        /// </summary>
        internal override Color GroupViewBackColor
        {
            get { return groupViewBackColor; }
        }

        internal override Color GroupViewForeColor
        {
            get { return groupViewForeColor; }
        }

        internal override Color GroupViewBorderColor
        {
            get { return groupViewBorderColor; }
        }

        internal override Color GroupViewItemSelectedBorderColor
        {
            get { return groupViewItemSelectedBorderColor; }
        }

        internal override Color GroupViewItemHighlightedBorderColor
        {
            get { return groupViewItemHighlightedBorderColor; }
        }

        internal override Color GroupViewItemPressedBorderColor
        {
            get { return groupViewItemPressedBorderColor; }
        }

        internal override Color GroupViewHighlightedItemBackColor
        {
            get { return groupViewHighlightedItemBackColor; }
        }

        internal override Color GroupViewSelectedItemBackColor
        {
            get { return groupViewSelectedItemBackColor; }
        }

        internal override Color GroupViewSelectedHighlightedItemBackColor
        {
            get { return groupViewSelectedHighlightedItemBackColor; }
        }

        internal override Color GroupViewPressedItemBackColor
        {
            get { return groupViewPressedItemBackColor; }
        }

        internal override Color GroupViewHighlightedTextColor
        {
            get { return groupViewHighlightedTextColor; }
        }

        internal override Color GroupViewSelectedTextColor
        {
            get { return groupViewSelectedTextColor; }
        }

        internal override Color GroupViewSelectedHighlightedTextColor
        {
            get { return groupViewSelectedHighlightedTextColor; }
        }

        internal override Color GroupViewPressedTextColor
        {
            get { return groupViewPressedTextColor; }
        }

        internal override Color GroupViewDisabledBackColor
        {
            get { return groupViewDisabledBackColor; }
        }

        internal override Color GroupViewDisabledForeColor
        {
            get { return groupViewDisabledForeColor; }
        }

        internal override Color GroupViewDisabledBorderColor
        {
            get { return groupViewDisabledBorderColor; }
        }

        internal override Color GroupViewScrollButtonBackColor
        {
            get { return groupViewScrollButtonBackColor; }
        }

        internal override Color GroupViewScrollButtonPressedBackColor
        {
            get { return groupViewScrollButtonPressedBackColor; }
        }

        internal override Color GroupViewScrollButtonForeColor
        {
            get { return groupViewScrollButtonForeColor; }
        }

        internal override Color GroupViewScrollButtonBorderColor
        {
            get { return groupViewScrollButtonBorderColor; }
        }

        internal override Color GroupViewDragDropLineColor
        {
            get { return groupViewDragDropLineColor; }
        }
        #endregion
    }
    #endregion

    #region Office2016DarkGrayGroupViewRenderer
    /// <summary>
    /// DarkGray palette, returned by GetColorTable for GroupViewOffice2016ColorScheme.DarkGray. One
    /// accent string is reused for every highlighted state, the pressed scroll button and the
    /// drag-drop line.
    /// </summary>
    internal class Office2016DarkGrayGroupViewRenderer : GroupViewRenderer
    {
        #region Protected Fields
        private Color groupViewBackColor = ColorTranslator.FromHtml("#666666");
        private Color groupViewForeColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// Border, item selected border, item pressed border, selected back and pressed back all
        /// share "#444444". Selected and pressed items therefore get identical border, back and
        /// text colors in this palette.
        /// </summary>
        private Color groupViewBorderColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewItemSelectedBorderColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// Highlighted border, highlighted back, selected-and-highlighted back, scroll pressed back
        /// and drag-drop line all use "#0173c7". Changing the accent means editing all five fields.
        /// </summary>
        private Color groupViewItemHighlightedBorderColor = ColorTranslator.FromHtml("#0173c7");
        private Color groupViewItemPressedBorderColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewHighlightedItemBackColor = ColorTranslator.FromHtml("#0173c7");
        private Color groupViewSelectedItemBackColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewSelectedHighlightedItemBackColor = ColorTranslator.FromHtml("#0173c7");
        private Color groupViewPressedItemBackColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// All four state text colors equal the normal foreground here, so text color does not
        /// change with item state in this palette.
        /// </summary>
        private Color groupViewHighlightedTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color groupViewSelectedTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color groupViewSelectedHighlightedTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color groupViewPressedTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color groupViewDisabledBackColor = ColorTranslator.FromHtml("#696969");
        private Color groupViewDisabledBorderColor = ColorTranslator.FromHtml("#696969");
        private Color groupViewDisabledForeColor = ColorTranslator.FromHtml("#000000");
        /// <summary>
        /// The scroll button foreground "#262626" reuses the Colorful palette's normal foreground
        /// string rather than this palette's "#f0f0f0" text color.
        /// </summary>
        private Color groupViewScrollButtonBackColor = ColorTranslator.FromHtml("#D4D4D4");
        private Color groupViewScrollButtonPressedBackColor = ColorTranslator.FromHtml("#0173c7");
        private Color groupViewScrollButtonForeColor = ColorTranslator.FromHtml("#262626");
        private Color groupViewScrollButtonBorderColor = ColorTranslator.FromHtml("#ABABAB");
        private Color groupViewDragDropLineColor = ColorTranslator.FromHtml("#0173c7");
        #endregion

        #region Public Properties
        /// <summary>
        /// The overrides cover the base property list one for one. Their order differs from the
        /// base class, which has no effect because each override is matched by name.
        /// </summary>
        internal override Color GroupViewBackColor
        {
            get { return groupViewBackColor; }
        }

        internal override Color GroupViewForeColor
        {
            get { return groupViewForeColor; }
        }

        internal override Color GroupViewBorderColor
        {
            get { return groupViewBorderColor; }
        }

        internal override Color GroupViewItemSelectedBorderColor
        {
            get { return groupViewItemSelectedBorderColor; }
        }

        internal override Color GroupViewItemHighlightedBorderColor
        {
            get { return groupViewItemHighlightedBorderColor; }
        }

        internal override Color GroupViewItemPressedBorderColor
        {
            get { return groupViewItemPressedBorderColor; }
        }

        internal override Color GroupViewHighlightedItemBackColor
        {
            get { return groupViewHighlightedItemBackColor; }
        }

        internal override Color GroupViewSelectedItemBackColor
        {
            get { return groupViewSelectedItemBackColor; }
        }

        internal override Color GroupViewSelectedHighlightedItemBackColor
        {
            get { return groupViewSelectedHighlightedItemBackColor; }
        }

        internal override Color GroupViewPressedItemBackColor
        {
            get { return groupViewPressedItemBackColor; }
        }

        internal override Color GroupViewHighlightedTextColor
        {
            get { return groupViewHighlightedTextColor; }
        }

        internal override Color GroupViewSelectedTextColor
        {
            get { return groupViewSelectedTextColor; }
        }

        internal override Color GroupViewSelectedHighlightedTextColor
        {
            get { return groupViewSelectedHighlightedTextColor; }
        }

        internal override Color GroupViewPressedTextColor
        {
            get { return groupViewPressedTextColor; }
        }

        internal override Color GroupViewDisabledBackColor
        {
            get { return groupViewDisabledBackColor; }
        }

        internal override Color GroupViewDisabledForeColor
        {
            get { return groupViewDisabledForeColor; }
        }

        internal override Color GroupViewDisabledBorderColor
        {
            get { return groupViewDisabledBorderColor; }
        }

        internal override Color GroupViewScrollButtonBackColor
        {
            get { return groupViewScrollButtonBackColor; }
        }

        internal override Color GroupViewScrollButtonPressedBackColor
        {
            get { return groupViewScrollButtonPressedBackColor; }
        }

        internal override Color GroupViewScrollButtonForeColor
        {
            get { return groupViewScrollButtonForeColor; }
        }

        internal override Color GroupViewScrollButtonBorderColor
        {
            get { return groupViewScrollButtonBorderColor; }
        }

        internal override Color GroupViewDragDropLineColor
        {
            get { return groupViewDragDropLineColor; }
        }
       


        #endregion
    }
    #endregion

    #region Office2016BlackGroupViewRenderer
    /// <summary>
    /// Black palette, returned for GroupViewOffice2016ColorScheme.Black. Unlike the other three, it
    /// changes the disabled border and foreground. It also gives the highlighted and
    /// selected-and-highlighted back colors different values, where the other palettes make them
    /// equal.
    /// </summary>
    internal class Office2016BlackGroupViewRenderer : GroupViewRenderer
    {
        #region Protected Fields
        private Color groupViewBackColor = ColorTranslator.FromHtml("#262626");
        private Color groupViewForeColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color groupViewBorderColor = ColorTranslator.FromHtml("#505050");
        private Color groupViewItemSelectedBorderColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// The item highlighted border equals both the highlighted back "#505050" and the control
        /// border. A highlighted item's border therefore matches the control's outline.
        /// </summary>
        private Color groupViewItemHighlightedBorderColor = ColorTranslator.FromHtml("#505050");
        private Color groupViewItemPressedBorderColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewHighlightedItemBackColor = ColorTranslator.FromHtml("#505050");
        private Color groupViewSelectedItemBackColor = ColorTranslator.FromHtml("#444444");
        /// <summary>
        /// The selected-and-highlighted back "#5e5e5e" is also used for the pressed scroll button
        /// and the drag-drop line. Keep these three in step when editing any one of them.
        /// </summary>
        private Color groupViewSelectedHighlightedItemBackColor = ColorTranslator.FromHtml("#5e5e5e");
        private Color groupViewPressedItemBackColor = ColorTranslator.FromHtml("#444444");
        private Color groupViewHighlightedTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color groupViewSelectedTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color groupViewSelectedHighlightedTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color groupViewPressedTextColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color groupViewDisabledBackColor = ColorTranslator.FromHtml("#696969");
        /// <summary>
        /// Disabled border and foreground share "#f0f0f0" with the normal foreground and every
        /// state text color. Among the disabled colors, only the back "#696969" differs from the
        /// enabled values here.
        /// </summary>
        private Color groupViewDisabledBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color groupViewDisabledForeColor = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// Back, pressed back, foreground and border of the scroll button each take values distinct
        /// from the other palettes. The foreground "#ffffff" is used by no other Black field.
        /// </summary>
        private Color groupViewScrollButtonBackColor = ColorTranslator.FromHtml("#363636");
        private Color groupViewScrollButtonPressedBackColor = ColorTranslator.FromHtml("#5e5e5e");
        private Color groupViewScrollButtonForeColor = ColorTranslator.FromHtml("#ffffff");
        private Color groupViewScrollButtonBorderColor = ColorTranslator.FromHtml("#686868");
        private Color groupViewDragDropLineColor = ColorTranslator.FromHtml("#5e5e5e");
        #endregion

        #region Public Properties
        /// <summary>
        /// A caller holding the renderer from GetColorTable(Black) gets these values through
        /// virtual dispatch. For example, GroupViewBackColor yields the "#262626" field here rather
        /// than the base "#ffffff".
        /// </summary>
        internal override Color GroupViewBackColor
        {
            get { return groupViewBackColor; }
        }

        internal override Color GroupViewForeColor
        {
            get { return groupViewForeColor; }
        }

        internal override Color GroupViewBorderColor
        {
            get { return groupViewBorderColor; }
        }

        internal override Color GroupViewItemSelectedBorderColor
        {
            get { return groupViewItemSelectedBorderColor; }
        }

        internal override Color GroupViewItemHighlightedBorderColor
        {
            get { return groupViewItemHighlightedBorderColor; }
        }

        internal override Color GroupViewItemPressedBorderColor
        {
            get { return groupViewItemPressedBorderColor; }
        }

        internal override Color GroupViewHighlightedItemBackColor
        {
            get { return groupViewHighlightedItemBackColor; }
        }

        internal override Color GroupViewSelectedItemBackColor
        {
            get { return groupViewSelectedItemBackColor; }
        }

        internal override Color GroupViewSelectedHighlightedItemBackColor
        {
            get { return groupViewSelectedHighlightedItemBackColor; }
        }

        internal override Color GroupViewPressedItemBackColor
        {
            get { return groupViewPressedItemBackColor; }
        }

        internal override Color GroupViewHighlightedTextColor
        {
            get { return groupViewHighlightedTextColor; }
        }

        internal override Color GroupViewSelectedTextColor
        {
            get { return groupViewSelectedTextColor; }
        }

        internal override Color GroupViewSelectedHighlightedTextColor
        {
            get { return groupViewSelectedHighlightedTextColor; }
        }

        internal override Color GroupViewPressedTextColor
        {
            get { return groupViewPressedTextColor; }
        }

        internal override Color GroupViewDisabledBackColor
        {
            get { return groupViewDisabledBackColor; }
        }

        internal override Color GroupViewDisabledForeColor
        {
            get { return groupViewDisabledForeColor; }
        }

        internal override Color GroupViewDisabledBorderColor
        {
            get { return groupViewDisabledBorderColor; }
        }

        internal override Color GroupViewScrollButtonBackColor
        {
            get { return groupViewScrollButtonBackColor; }
        }

        internal override Color GroupViewScrollButtonPressedBackColor
        {
            get { return groupViewScrollButtonPressedBackColor; }
        }

        internal override Color GroupViewScrollButtonForeColor
        {
            get { return groupViewScrollButtonForeColor; }
        }

        internal override Color GroupViewScrollButtonBorderColor
        {
            get { return groupViewScrollButtonBorderColor; }
        }

        /// <summary>
        /// Last override of the Black palette. Together with the others, it covers all twenty-two
        /// virtual properties, so no Black color falls back to the Colorful value.
        /// </summary>
        internal override Color GroupViewDragDropLineColor
        {
            get { return groupViewDragDropLineColor; }
        }
        #endregion
    }
    #endregion
}

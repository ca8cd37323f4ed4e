/*
 * Maps four Office 2016 visual styles (Colorful, DarkGray, White and Black) to fixed colors for
 * calendar parts and buttons. The caller passes the style to the constructor, which stores it.
 * Each color property reads the style through Office2016Style and compares it with the four styles
 * in turn. The first match returns a Color parsed from a "#rrggbb" string by
 * ColorTranslator.FromHtml. For any other style, each property returns its private field instead;
 * those fields are only ever set by their initializers, so they act as fixed defaults. Nothing can
 * change the style after construction, so another palette needs a new instance.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;
    using Syncfusion.Windows.Forms;

    /// <summary>
    /// The common color values are declared here for recreating Office 2016.
    /// </summary>
    internal class Office2016ThemeColors
    {
        #region Fields

        /// <summary>
        /// Specifies the default Office2016 style.
        /// </summary>
        private VisualStyle m_Office2016Style = VisualStyle.Office2016Colorful;
        /// <summary>
        /// Specifies the color for HeaderStartColor.
        /// </summary>
        private Color m_HeaderStartColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for HeaderForeColor.
        /// </summary>
        private Color m_HeaderForeColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for GridBackColor.
        /// </summary>
        private Color m_GridBackColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for IconColor.
        /// </summary>
        private Color m_IconColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for YearStrokeColor.
        /// </summary>
        private Color m_YearStrokeColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for YearHoverStrokeColor.
        /// </summary>
        private Color m_YearHoverStrokeColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for YearSelectionColor.
        /// </summary>
        private Color m_YearSelectionColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for IconHoverColor.
        /// </summary>
        private Color m_IconHoverColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for StrokeColor.
        /// </summary>
        private Color m_StrokeColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for TodaysDateTextColor.
        /// </summary>
        private Color m_TodaysDateTextColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for DaysTextColor.
        /// </summary>
        private Color m_DaysTextColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for HoverDaysColor.
        /// </summary>
        private Color m_HoverDaysColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for SelectedDaysForeColor.
        /// </summary>
        private Color m_SelectedDaysForeColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for SelectionDaysColor.
        /// </summary>
        private Color m_SelectionDaysColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for CurrentDateColor.
        /// </summary>
        private Color m_CurrentDateColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for WeekBackColor.
        /// </summary>
        private Color m_WeekBackColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for MonthForeColor.
        /// </summary>
        private Color m_MonthForeColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for SelectedMonthBackColor.
        /// </summary>
        private Color m_SelectedMonthBackColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for HoveredDateBackColor.
        /// </summary>
        private Color m_HoveredDateBackColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for SelectedDateBackgroundColor.
        /// </summary>
        private Color m_SelectedDateBackgroundColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for ButtonBackgroundColor.
        /// </summary>
        private Color m_ButtonBackgroundColor = System.Drawing.ColorTranslator.FromHtml("#d4d4d4");

        /// <summary>
        /// Specifies the color for ButtonHoverColor.
        /// </summary>
        private Color m_ButtonHoverColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for ButtonSelectionColor.
        /// </summary>
        private Color m_ButtonSelectionColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for ButtonTextColor.
        /// </summary>
        private Color m_ButtonTextColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for WeekColumnColor.
        /// </summary>
        private Color m_WeekColumnColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for SelectedDatesRowColor.
        /// </summary>
        private Color m_SelectedDatesRowColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Specifies the color for ButtonBorderColor.
        /// </summary>
        private Color m_ButtonBorderColor = System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Office2016ThemeColors"/> class.
        /// </summary>
        /// <param name="style">The style.</param>
        internal Office2016ThemeColors(VisualStyle style)
        {
            // This is the only constructor, so the Office2016Colorful initializer on the field is
            // always overwritten by the caller's value. No check is made here: any VisualStyle is
            // accepted, and a style outside the four Office 2016 ones makes every color property
            // return its field default.
            m_Office2016Style = style;

        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the current Office2016 style.
        /// </summary>
        internal VisualStyle Office2016Style
        {
            // There is no setter, so this value stays fixed for the instance's lifetime. Every
            // color property of one instance therefore resolves against the same style, and
            // repeated reads of one property always give equal colors.
            get
            {
                // Every color getter below calls this property once per comparison, up to four
                // times per read. It only returns the stored field, so the repeated calls cost no
                // more than field reads.
                return m_Office2016Style;
            }
        }
        /// <summary>
        /// Gets the color for HeaderStartColor.
        /// </summary>
        internal Color HeaderStartColor
        {
            // Each read builds a new Color by parsing a hex string, because no result is cached.
            // Callers that read many colors while painting may want to keep the values they use.
            get
            {
                // The same pattern repeats in every color getter: the stored style is tested
                // against Colorful, DarkGray, White and Black in that order, and the first match
                // returns. FromHtml reads a six-digit "#rrggbb" string as a fully opaque color.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    // Colorful and White both return #f0f0f0, which is also the field default. For
                    // this property, only DarkGray (#585858) and Black (#444444) give a different
                    // result from the default.
                    return System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#585858");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                // Reached only when the style is none of the four checked above, for example a
                // non-Office 2016 VisualStyle passed to the constructor. m_HeaderStartColor is
                // never reassigned, so the result here is always #f0f0f0.
                return m_HeaderStartColor;
            }
        }

        /// <summary>
        /// Gets the color for HeaderForeColor.
        /// </summary>
        internal Color HeaderForeColor
        {
            get
            {
                // Colorful and White give #444444, while DarkGray and Black give #ffffff.
                // IconColor and DaysTextColor use exactly the same four values, so a change here
                // may need to be mirrored there to keep them alike.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                // Fallback for unrecognised styles. This is #f0f0f0, the same as the
                // HeaderStartColor default, so text and header background would share one color in
                // that case.
                return m_HeaderForeColor;
            }
        }

        /// <summary>
        /// Gets the color for GridBackColor.
        /// </summary>
        internal Color GridBackColor
        {
            get
            {
                // Colorful and White return #ffffff. DarkGray returns #666666 and Black returns
                // #363636, so each of the two darker styles has its own value.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#666666");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#363636");
                }
                // #f0f0f0 from the field initializer; returned only for a style outside the four
                // Office 2016 ones.
                return m_GridBackColor;
            }
        }

        /// <summary>
        /// Gets the color for IconColor.
        /// </summary>
        internal Color IconColor
        {
            get
            {
                // Same split as HeaderForeColor: Colorful and White give #444444, and DarkGray and
                // Black give #ffffff. For example, an instance built with Office2016Black fails
                // the first three checks and returns #ffffff from the fourth.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                // Only reached for unrecognised styles; m_IconColor keeps its initializer value
                // #f0f0f0.
                return m_IconColor;
            }
        }

        /// <summary>
        /// Gets the color for YearStrokeColor.
        /// </summary>
        internal Color YearStrokeColor
        {
            get
            {
                // Colorful and White share #ababab, DarkGray gives #444444 and Black gives
                // #6a6a6a. ButtonBorderColor returns the same values for three styles but #686868
                // for Black, so the two properties are not interchangeable.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ababab");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ababab");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#6a6a6a");
                }
                // Fallback, always #f0f0f0, since no code writes m_YearStrokeColor after
                // initialization.
                return m_YearStrokeColor;
            }
        }

        /// <summary>
        /// Gets the color for YearHoverStrokeColor.
        /// </summary>
        internal Color YearHoverStrokeColor
        {
            get
            {
                // Colorful, DarkGray and White all return #0173c7. Only Black differs, with
                // #363636, which is also the Black value of GridBackColor and
                // SelectedDateBackgroundColor.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#363636");
                }
                // #f0f0f0 for any style outside the four checked.
                return m_YearHoverStrokeColor;
            }
        }

        /// <summary>
        /// Gets the color for YearSelectionColor.
        /// </summary>
        internal Color YearSelectionColor
        {
            get
            {
                // All four styles return the same #0173c7, so for any Office 2016 style the result
                // does not depend on the style at all. Only a style outside those four reaches the
                // fallback below.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                // The only path that yields a different color: an unrecognised style returns the
                // initializer value #f0f0f0.
                return m_YearSelectionColor;
            }
        }

        /// <summary>
        /// Gets the color for IconHoverColor.
        /// </summary>
        internal Color IconHoverColor
        {
            get
            {
                // Colorful and White give #cce4f5, while DarkGray and Black give #6a6a6a.
                // IconStrokeColor returns exactly the same four values.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cce4f5");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#6a6a6a");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cce4f5");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#6a6a6a");
                }
                // Fallback of #f0f0f0 for unrecognised styles.
                return m_IconHoverColor;
            }
        }

        /// <summary>
        /// Gets the color for IconStrokeColor.
        /// </summary>
        internal Color IconStrokeColor
        {
            get
            {
                // Returns the same values as IconHoverColor for all four styles: #cce4f5 for
                // Colorful and White, and #6a6a6a for DarkGray and Black.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cce4f5");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#6a6a6a");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cce4f5");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#6a6a6a");
                }
                // This fallback reads m_StrokeColor; there is no field named after this property.
                // Like the other defaults, m_StrokeColor holds #f0f0f0.
                return m_StrokeColor;
            }
        }

        /// <summary>
        /// Gets the color for TodaysDateTextColor.
        /// </summary>
        internal Color TodaysDateTextColor
        {
            get
            {
                // Every Office 2016 style gives #ffffff here. As a result, the text color stays
                // the same whichever of the four styles is chosen.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                // Only an unrecognised style reaches this, giving #f0f0f0 rather than #ffffff.
                return m_TodaysDateTextColor;
            }
        }

        /// <summary>
        /// Gets the color for DaysTextColor.
        /// </summary>
        internal Color DaysTextColor
        {
            get
            {
                // Same values as HeaderForeColor and IconColor: #444444 for Colorful and White,
                // and #ffffff for DarkGray and Black.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                // Fallback, #f0f0f0 from the initializer.
                return m_DaysTextColor;
            }
        }

        /// <summary>
        /// Gets the color for HoverDaysColor.
        /// </summary>
        internal Color HoverDaysColor
        {
            get
            {
                // Colorful and White give #e6f2fa, while DarkGray and Black give #0067b0.
                // HoveredDateBackColor also returns #e6f2fa for White, but it returns different
                // values for the other three styles.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#e6f2fa");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0067b0");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#e6f2fa");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0067b0");
                }
                // #f0f0f0 for any style other than the four checked.
                return m_HoverDaysColor;
            }
        }

        /// <summary>
        /// Gets the color for SelectedDaysForeColor.
        /// </summary>
        internal Color SelectedDaysForeColor
        {
            get
            {
                // Each of the four styles returns its own value here: #444444, #262626, #444445
                // and #ffffff. ButtonTextColor returns the same value as this property for
                // Colorful, DarkGray and Black.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#262626");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444445");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                // Fallback for unrecognised styles, #f0f0f0.
                return m_SelectedDaysForeColor;
            }
        }

        /// <summary>
        /// Gets the color for SelectionDaysColor.
        /// </summary>
        internal Color SelectionDaysColor
        {
            get
            {
                // Colorful and White give #cde6f7, DarkGray gives #b2b2b2 and Black gives #424242.
                // SelectedDatesRowColor matches this except for DarkGray, where it returns
                // #cde6f7.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cde6f7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#b2b2b2");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cde6f7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#424242");
                }
                // Fallback of #f0f0f0, since m_SelectionDaysColor is never reassigned.
                return m_SelectionDaysColor;
            }
        }

        /// <summary>
        /// Gets the color for CurrentDateColor.
        /// </summary>
        internal Color CurrentDateColor
        {
            get
            {
                // As in YearSelectionColor, all four styles return #0173c7, so this result varies
                // only between Office 2016 and other styles.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#0173c7");
                }
                // Unrecognised styles get #f0f0f0 here.
                return m_CurrentDateColor;
            }
        }

        /// <summary>
        /// Gets the color for WeekBackColor.
        /// </summary>
        internal Color WeekBackColor
        {
            get
            {
                // Colorful and White give #666666, while DarkGray and Black give #f0f0f0. This is
                // the reverse pairing of GridBackColor, where #666666 belongs to DarkGray.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#666666");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#666666");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
                }
                // Fallback, #f0f0f0; it equals the DarkGray and Black values, so those two styles
                // and unrecognised ones look alike for this property.
                return m_WeekBackColor;
            }
        }

        /// <summary>
        /// Gets the color for MonthForeColor.
        /// </summary>
        internal Color MonthForeColor
        {
            get
            {
                // Colorful and White give #444444, DarkGray gives #000000 and Black gives #f0f0f0.
                // So DarkGray and Black differ here even though they match in HeaderForeColor.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#000000");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
                }
                // Fallback of #f0f0f0, which here coincides with the Black value.
                return m_MonthForeColor;
            }
        }

        /// <summary>
        /// Gets the color for SelectedMonthBackColor.
        /// </summary>
        internal Color SelectedMonthBackColor
        {
            // Each style has its own value: Colorful #c5c5c5, DarkGray #969696, White #cde6f7 and
            // Black #505050. White's value matches the SelectionDaysColor value for White.
            get
            {
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#c5c5c5");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#969696");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cde6f7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#505050");
                }
                // Reached only for unrecognised styles; the result is #f0f0f0.
                return m_SelectedMonthBackColor;
            }
        }

        /// <summary>
        /// Gets the color for HoveredDateBackColor.
        /// </summary>
        internal Color HoveredDateBackColor
        {
            get
            {
                // Each of the four styles returns its own value: #e1e1e1, #adadad, #e6f2fa and
                // #666666. Black's #666666 equals the Colorful and White value of WeekBackColor.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#e1e1e1");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#adadad");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#e6f2fa");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#666666");
                }
                // Fallback, #f0f0f0 from the initializer.
                return m_HoveredDateBackColor;
            }
        }

        /// <summary>
        /// Gets the color for SelectedDateBackgroundColor.
        /// </summary>
        internal Color SelectedDateBackgroundColor
        {
            get
            {
                // Colorful gives #ffffff, DarkGray #f0f0f0, White #bebebe and Black #363636. For
                // example, a DarkGray instance returns from the second check with a value equal to
                // the field default.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#bebebe");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#363636");
                }
                // #f0f0f0 for unrecognised styles, the same as the DarkGray value above.
                return m_SelectedDateBackgroundColor;
            }
        }

        /// <summary>
        /// Gets the color for ButtonBackgroundColor.
        /// </summary>
        internal Color ButtonBackgroundColor
        {
            get
            {
                // Colorful and White give #ffffff, DarkGray gives #d4d4d4 and Black gives #444444.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#d4d4d4");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                // Unlike every other default in this class, m_ButtonBackgroundColor is initialised
                // to #d4d4d4, not #f0f0f0. So an unrecognised style here gets the same color as
                // DarkGray.
                return m_ButtonBackgroundColor;
            }
        }

        /// <summary>
        /// Gets the color for ButtonHoverColor.
        /// </summary>
        internal Color ButtonHoverColor
        {
            get
            {
                // Colorful and White give #cde6f7, DarkGray gives #b1d6f0 and Black gives #969696.
                // So the three non-Black styles each sit in the #b1d6f0 to #cde6f7 range, while
                // Black uses a grey.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cde6f7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#b1d6f0");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cde6f7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#969696");
                }
                // Fallback of #f0f0f0 for styles outside the four.
                return m_ButtonHoverColor;
            }
        }

        /// <summary>
        /// Gets the color for ButtonSelectionColor.
        /// </summary>
        internal Color ButtonSelectionColor
        {
            get
            {
                // Colorful, DarkGray and White share #92c0e0, and only Black gives #505050.
                // Black's value equals the Black value of SelectedMonthBackColor.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#92c0e0");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#92c0e0");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#92c0e0");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#505050");
                }
                // #f0f0f0 when the style is not one of the four.
                return m_ButtonSelectionColor;
            }
        }

        /// <summary>
        /// Gets the color for ButtonTextColor.
        /// </summary>
        internal Color ButtonTextColor
        {
            get
            {
                // Colorful and White give #444444, DarkGray gives #262626 and Black gives #ffffff.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#262626");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ffffff");
                }
                // Fallback, #f0f0f0; m_ButtonTextColor is never written after initialization.
                return m_ButtonTextColor;
            }
        }

        /// <summary>
        /// Gets the color for WeekColumnBackColor.
        /// </summary>
        internal Color WeekColumnBackColor
        {
            get
            {
                // Colorful, DarkGray and White return #fde5d3, and only Black returns #ed9254. For
                // example, a White instance fails the Colorful and DarkGray checks and returns
                // #fde5d3 from the third.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#fde5d3");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#fde5d3");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#fde5d3");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ed9254");
                }
                // This fallback reads m_WeekColumnColor, not a field named after this property.
                // Its value is #f0f0f0 for unrecognised styles.
                return m_WeekColumnColor;
            }
        }

        /// <summary>
        /// Gets the color for SelectedDatesRowColor.
        /// </summary>
        internal Color SelectedDatesRowColor
        {
            get
            {
                // Colorful, DarkGray and White return #cde6f7, and Black returns #424242. The
                // Black value matches SelectionDaysColor, which differs only for DarkGray.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cde6f7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cde6f7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#cde6f7");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#424242");
                }
                // Fallback of #f0f0f0 for unrecognised styles.
                return m_SelectedDatesRowColor;
            }
        }

        /// <summary>
        /// Gets the color for ButtonBorderColor.
        /// </summary>
        internal Color ButtonBorderColor
        {
            get
            {
                // Colorful and White give #ababab, DarkGray gives #444444 and Black gives #686868.
                // These match YearStrokeColor except for Black, which returns #6a6a6a there.
                if (this.Office2016Style == VisualStyle.Office2016Colorful)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ababab");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016DarkGray)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#444444");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016White)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#ababab");
                }
                
                if (this.Office2016Style == VisualStyle.Office2016Black)
                {
                    return System.Drawing.ColorTranslator.FromHtml("#686868");
                }
                // #f0f0f0 from the initializer, returned only when the constructor received a
                // style other than the four Office 2016 ones.
                return m_ButtonBorderColor;
            }
        }

        #endregion
    }
}

/*
 * Supplies the set of colors a radial slider is drawn with, one set per visual style.
 * GetColorTable maps a RadialSliderStyle to a fresh object: the base class for Office2016Colorful,
 * or a subclass for White, DarkGray or Black. Each subclass changes colors only by overwriting the
 * inherited fields in its constructor, so every read-only property returns the subclass value with
 * no property override. Each call builds a new instance, so editing the fields of one table leaves
 * other tables alone.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Serves as both the Office2016Colorful color table and the base for the other styles; each
    /// color lives in an internal mutable field paired with a virtual getter that returns it.
    /// </summary>
    internal class RadialSliderRenderer
    {
        /// <summary>
        /// Field initializers here run before any subclass constructor body, so these values are
        /// only defaults that a subclass assignment replaces.
        /// </summary>
        internal Color radialSliderBackColor = ColorTranslator.FromHtml("#f3f3f3");

        /// <summary>
        /// No property in this class or its subclasses is overridden; a subclass that only sets the
        /// field still changes what this getter returns.
        /// </summary>
        internal virtual Color RadialSliderBackColor
        {
            get
            {
                return this.radialSliderBackColor;
            }
        }

        internal Color radialSliderForeColor = ColorTranslator.FromHtml("#444444");
        internal virtual Color RadialSliderForeColor
        {
            get
            {
                return this.radialSliderForeColor;
            }
        }

        internal Color radialSliderInnerCircleFillColor = ColorTranslator.FromHtml("#f3f3f3");

        internal virtual Color RadialSliderInnerCircleFillColor
        {
            get
            {
                return this.radialSliderInnerCircleFillColor;
            }
        }

        /// <summary>
        /// In this table and every subclass the inner circle, outer circle and needle colors are
        /// set to the same value, so changing one alone breaks that match.
        /// </summary>
        internal Color radialSliderInnerCircleColor = ColorTranslator.FromHtml("#0173c7");

        internal virtual Color RadialSliderInnerCircleColor
        {
            get
            {
                return this.radialSliderInnerCircleColor;
            }
        }

        internal Color radialSliderOuterCircleColor = ColorTranslator.FromHtml("#0173c7");

        internal virtual Color RadialSliderOuterCircleColor
        {
            get
            {
                return this.radialSliderOuterCircleColor;
            }
        }

        internal Color radialSliderBorderColor = ColorTranslator.FromHtml("#ebebeb");

        internal virtual Color RadialSliderBorderColor
        {
            get
            {
                return this.radialSliderBorderColor;
            }
        }

        internal Color radialSliderNeedleColor = ColorTranslator.FromHtml("#0173c7");

        internal virtual Color RadialSliderNeedleColor
        {
            get
            {
                return this.radialSliderNeedleColor;
            }
        }

        /// <summary>
        /// Unlike the inner and outer circle colors, the line color differs from the needle color
        /// in all four tables.
        /// </summary>
        internal Color radialSliderLineColor = ColorTranslator.FromHtml("#C5C5C5");

        internal virtual Color RadialSliderLineColor
        {
            get
            {
                return this.radialSliderLineColor;
            }
        }

        internal Color radialSliderValueForeColor = ColorTranslator.FromHtml("#444444");

        internal virtual Color RadialSliderValueForeColor
        {
            get
            {
                return this.radialSliderValueForeColor;
            }
        }

        internal Color radialSliderIndicatorForeColor = ColorTranslator.FromHtml("#444444");

        internal virtual Color RadialSliderIndicatorForeColor
        {
            get
            {
                return this.radialSliderIndicatorForeColor;
            }
        }

        internal Color radialSliderFrameForeColor = ColorTranslator.FromHtml("#444444");

        internal virtual Color RadialSliderFrameForeColor
        {
            get
            {
                return this.radialSliderFrameForeColor;
            }
        }

        /// <summary>
        /// The frame range fill and frame border colors are equal in every table shown.
        /// </summary>
        internal Color radialSliderFrameRangeFillColor = ColorTranslator.FromHtml("#0173c7");

        internal virtual Color RadialSliderFrameRangeFillColor
        {
            get
            {
                return this.radialSliderFrameRangeFillColor;
            }
        }

        internal Color radialSliderFrameBorderColor = ColorTranslator.FromHtml("#0173c7");

        internal virtual Color RadialSliderFrameBorderColor
        {
            get
            {
                return this.radialSliderFrameBorderColor;
            }
        }

        /// <summary>
        /// The four disabled colors carry identical values in the base table and in all three
        /// subclasses, so disabled sliders look the same whatever the style.
        /// </summary>
        internal Color radialSliderDisabledBackColor = ColorTranslator.FromHtml("#cccccc");

        internal virtual Color RadialSliderDisabledBackColor
        {
            get
            {
                return this.radialSliderDisabledBackColor;
            }
        }

        internal Color radialSliderDisabledForeColor = ColorTranslator.FromHtml("#a8a8b7");

        internal virtual Color RadialSliderDisabledForeColor
        {
            get
            {
                return this.radialSliderDisabledForeColor;
            }
        }

        internal Color radialSliderDisabledNeedleColor = ColorTranslator.FromHtml("#a8a8b7");

        internal virtual Color RadialSliderDisabledNeedleColor
        {
            get
            {
                return this.radialSliderDisabledNeedleColor;
            }
        }

        internal Color radialSliderDisabledFrameFillColor = ColorTranslator.FromHtml("#a8a8b7");

        internal virtual Color RadialSliderDisabledFrameFillColor
        {
            get
            {
                return this.radialSliderDisabledFrameFillColor;
            }
        }

        /// <summary>
        /// Picks the table by exact style value; for example Office2016Black yields an
        /// Office2016BlackRadialSliderRenderer whose back color field holds the value assigned in
        /// its constructor. The parameter name is capitalized but is an ordinary local.
        /// </summary>
        internal static RadialSliderRenderer GetColorTable(RadialSliderStyle Style)
        {
            // Starts as null so that a style matching no case also falls through to a null result.
            RadialSliderRenderer colorTable = null;
            switch (Style)
            {
                // The Colorful style uses the base class as is, so its colors are exactly the
                // field initializers above.
                case RadialSliderStyle.Office2016Colorful:
                    colorTable = new RadialSliderRenderer();
                    break;
                case RadialSliderStyle.Office2016White:
                    colorTable = new Office2016WhiteRadialSliderRenderer();
                    break;
                case RadialSliderStyle.Office2016DarkGray:
                    colorTable = new Office2016DarkGrayRadialSliderRenderer();
                    break;
                case RadialSliderStyle.Office2016Black:
                    colorTable = new Office2016BlackRadialSliderRenderer();
                    break;
                // Any RadialSliderStyle value outside the four cases returns null, and a caller
                // gets no color table for it.
                default:
                    colorTable = null;
                    break;


            }
            // Returns a newly built object on every call, so repeated calls with the same style
            // never share one instance.
            return colorTable;
        }
    }

    /// <summary>
    /// Color table for the Office2016White style; it works only through field assignment in its
    /// constructor.
    /// </summary>
    internal class Office2016WhiteRadialSliderRenderer : RadialSliderRenderer
    {
        /// <summary>
        /// Assigns all seventeen inherited fields, including some equal to the base defaults, so
        /// this table never depends on a base initializer.
        /// </summary>
        internal Office2016WhiteRadialSliderRenderer()
        {
            this.radialSliderForeColor = ColorTranslator.FromHtml("#444444");
            // The back color and inner circle fill color are set equal here, the same pairing kept
            // in every other table.
            this.radialSliderBackColor = ColorTranslator.FromHtml("#FFFFFF");
            this.radialSliderInnerCircleFillColor = ColorTranslator.FromHtml("#FFFFFF");
            this.radialSliderOuterCircleColor = ColorTranslator.FromHtml("#0173c7");
            this.radialSliderInnerCircleColor = ColorTranslator.FromHtml("#0173c7");
            this.radialSliderBorderColor = ColorTranslator.FromHtml("#d4d4d4");
            this.radialSliderNeedleColor = ColorTranslator.FromHtml("#0173c7");
            this.radialSliderLineColor = ColorTranslator.FromHtml("#C5C5C5");
            this.radialSliderValueForeColor = ColorTranslator.FromHtml("#444444");
            this.radialSliderIndicatorForeColor = ColorTranslator.FromHtml("#444444");
            this.radialSliderFrameForeColor = ColorTranslator.FromHtml("#444444");
            this.radialSliderFrameRangeFillColor = ColorTranslator.FromHtml("#0173c7");
            this.radialSliderFrameBorderColor = ColorTranslator.FromHtml("#0173c7");
            this.radialSliderDisabledBackColor = ColorTranslator.FromHtml("#cccccc");
            this.radialSliderDisabledForeColor = ColorTranslator.FromHtml("#a8a8b7");
            this.radialSliderDisabledNeedleColor = ColorTranslator.FromHtml("#a8a8b7");
            this.radialSliderDisabledFrameFillColor = ColorTranslator.FromHtml("#a8a8b7");

        }
    }

    /// <summary>
    /// Color table for the Office2016DarkGray style, built the same way as the White table.
    /// </summary>
    internal class Office2016DarkGrayRadialSliderRenderer : RadialSliderRenderer
    {
        /// <summary>
        /// Assigns all seventeen inherited fields, overwriting every base default.
        /// </summary>
        internal Office2016DarkGrayRadialSliderRenderer()
        {
            // The fore, value, indicator and frame text colors all share one value in this table,
            // as they do in the Black table.
            this.radialSliderForeColor = ColorTranslator.FromHtml("#f0f0f0");
            this.radialSliderBackColor = ColorTranslator.FromHtml("#666666");
            this.radialSliderInnerCircleFillColor = ColorTranslator.FromHtml("#666666");
            this.radialSliderOuterCircleColor = ColorTranslator.FromHtml("#FFFFFF");
            this.radialSliderInnerCircleColor = ColorTranslator.FromHtml("#FFFFFF");
            this.radialSliderBorderColor = ColorTranslator.FromHtml("#838383");
            this.radialSliderNeedleColor = ColorTranslator.FromHtml("#FFFFFF");
            this.radialSliderLineColor = ColorTranslator.FromHtml("#d4d4d4");
            this.radialSliderValueForeColor = ColorTranslator.FromHtml("#f0f0f0");
            this.radialSliderIndicatorForeColor = ColorTranslator.FromHtml("#f0f0f0");
            this.radialSliderFrameForeColor = ColorTranslator.FromHtml("#f0f0f0");
            this.radialSliderFrameRangeFillColor = ColorTranslator.FromHtml("#FFFFFF");
            this.radialSliderFrameBorderColor = ColorTranslator.FromHtml("#FFFFFF");
            // The disabled colors are repeated from the base defaults rather than left to the
            // initializers, so each table states its full set.
            this.radialSliderDisabledBackColor = ColorTranslator.FromHtml("#cccccc");
            this.radialSliderDisabledForeColor = ColorTranslator.FromHtml("#a8a8b7");
            this.radialSliderDisabledNeedleColor = ColorTranslator.FromHtml("#a8a8b7");
            this.radialSliderDisabledFrameFillColor = ColorTranslator.FromHtml("#a8a8b7");

        }
    }

    /// <summary>
    /// Color table for the Office2016Black style, with the same structure as the DarkGray table.
    /// </summary>
    internal class Office2016BlackRadialSliderRenderer : RadialSliderRenderer
    {
        /// <summary>
        /// Assigns all seventeen inherited fields; it matches the DarkGray table except for the
        /// back, inner circle fill, border and line colors.
        /// </summary>
        internal Office2016BlackRadialSliderRenderer()
        {
            this.radialSliderForeColor = ColorTranslator.FromHtml("#f0f0f0");
            // The back color and inner circle fill are kept equal, as in the other three tables.
            this.radialSliderBackColor = ColorTranslator.FromHtml("#262626");
            this.radialSliderInnerCircleFillColor = ColorTranslator.FromHtml("#262626");
            this.radialSliderOuterCircleColor = ColorTranslator.FromHtml("#FFFFFF");
            this.radialSliderInnerCircleColor = ColorTranslator.FromHtml("#FFFFFF");
            this.radialSliderBorderColor = ColorTranslator.FromHtml("#4c4c4c");
            this.radialSliderNeedleColor = ColorTranslator.FromHtml("#FFFFFF");
            this.radialSliderLineColor = ColorTranslator.FromHtml("#b2b2b2");
            this.radialSliderValueForeColor = ColorTranslator.FromHtml("#f0f0f0");
            this.radialSliderIndicatorForeColor = ColorTranslator.FromHtml("#f0f0f0");
            this.radialSliderFrameForeColor = ColorTranslator.FromHtml("#f0f0f0");
            this.radialSliderFrameRangeFillColor = ColorTranslator.FromHtml("#FFFFFF");
            this.radialSliderFrameBorderColor = ColorTranslator.FromHtml("#FFFFFF");
            // The disabled colors again equal the base defaults, keeping disabled rendering the
            // same across all styles.
            this.radialSliderDisabledBackColor = ColorTranslator.FromHtml("#cccccc");
            this.radialSliderDisabledForeColor = ColorTranslator.FromHtml("#a8a8b7");
            this.radialSliderDisabledNeedleColor = ColorTranslator.FromHtml("#a8a8b7");
            this.radialSliderDisabledFrameFillColor = ColorTranslator.FromHtml("#a8a8b7");
        }
    }
}

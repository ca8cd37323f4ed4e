/*
 * Supplies the colors a TrackBarEx is painted with for each Office 2016 theme. The base class
 * holds one color set in internal fields and exposes each through a virtual read-only property.
 * Each theme subclass overwrites those fields in its constructor instead of overriding the
 * properties. GetColorTable maps a theme value to a new renderer instance, or to null for themes
 * it does not list.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// TrackBarExRenderer
    /// </summary>
    internal class TrackBarExRenderer
    {
        /// <summary>
        /// The fields are internal and writable so that subclass constructors can replace them.
        /// Field initializers run before a derived constructor body, so the values set here last
        /// only in the base Colorful renderer.
        /// </summary>
        internal Color backcolor = ColorTranslator.FromHtml("#F1F1F1");
        /// <summary>
        /// The progressed and remaining parts of the line get the same color here and in every
        /// theme subclass, so the line looks the same on both sides of the slider.
        /// </summary>
        internal Color progresslinebackcolor = ColorTranslator.FromHtml("#c5c5c5");
        internal Color unprogresslinebackcolor = ColorTranslator.FromHtml("#c5c5c5");
        /// <summary>
        /// In the base set, the button and slider colors differ. Every subclass gives both the same
        /// value.
        /// </summary>
        internal Color buttonbackcolor = ColorTranslator.FromHtml("#444444");
        internal Color sliderbackcolor = ColorTranslator.FromHtml("#676767");
        /// <summary>
        /// In every renderer the button and slider hover colors are equal, so both parts highlight
        /// alike.
        /// </summary>
        internal Color buttonhoverbackcolor = ColorTranslator.FromHtml("#8C8C8C");
        internal Color sliderhoverbackcolor = ColorTranslator.FromHtml("#8C8C8C");
        internal Color dividerbackcolor = ColorTranslator.FromHtml("#737373");
        /// <summary>
        /// Gets the Background color.
        /// </summary>
        public virtual Color BackColor { get { return backcolor; } }
        /// <summary>
        /// Gets the color of the progressed part of the line.
        /// </summary>
        public virtual Color ProgressLineBackColor { get { return progresslinebackcolor; } }
        /// <summary>
        /// Gets the color of the remaining part of the line.
        /// </summary>
        public virtual Color UnProgressLineBackcolor { get { return unprogresslinebackcolor; } }
        /// <summary>
        /// Gets the button color.
        /// </summary>
        public virtual Color ButtonBackColor { get { return buttonbackcolor; } }
        /// <summary>
        /// Gets the slider color.
        /// </summary>
        public virtual Color SliderBackColor { get { return sliderbackcolor; } }
        /// <summary>
        /// Gets the button color on hover.
        /// </summary>
        public virtual Color ButtonBackHoverColor { get { return buttonhoverbackcolor; } }
        /// <summary>
        /// Gets the slider color on hover.
        /// </summary>
        public virtual Color SliderHoverBackColor { get { return sliderhoverbackcolor; } }
        /// <summary>
        /// Gets the divider color.
        /// </summary>
        public virtual Color Dividerbackcolor { get { return dividerbackcolor; } }
        /// <summary>
        /// Get TrackBar Renderer.
        /// </summary>
        /// <param name="theme">The theme.</param>
        /// <returns>TrackBarRenderer object.</returns>
        public static TrackBarExRenderer GetColorTable(TrackBarEx.Theme theme)
        {
            // Each call builds a new renderer, so callers do not share an instance.
            TrackBarExRenderer trackBarRenderer = null;
            switch (theme)
            {
                // The Colorful theme uses the base class itself, with the field initializer values
                // above.
                case TrackBarEx.Theme.Office2016Colorful:
                    trackBarRenderer = new TrackBarExRenderer();
                    break;
                case TrackBarEx.Theme.Office2016White:
                    trackBarRenderer = new Office2016WhiteTrackBarExRenderer();
                    break;
                case TrackBarEx.Theme.Office2016DarkGray:
                    trackBarRenderer = new Office2016DarkGrayTrackBarExRenderer();
                    break;
                case TrackBarEx.Theme.Office2016Black:
                    trackBarRenderer = new Office2016BlackTrackBarExRenderer();
                    break;
                // Any theme value not listed above gives null. Callers must check for null before
                // reading colors.
                default:
                    trackBarRenderer = null;
                    break;
            }
            return trackBarRenderer;
        }
    }
    /// <summary>
    /// Black theme renderer. Like the other subclasses, it sets all eight fields, so none of the
    /// base values remain.
    /// </summary>
    internal class Office2016BlackTrackBarExRenderer : TrackBarExRenderer
    {
        internal Office2016BlackTrackBarExRenderer()
        {
            backcolor = ColorTranslator.FromHtml("#2D2D2D");
            progresslinebackcolor = ColorTranslator.FromHtml("#FFFFFF");
            unprogresslinebackcolor = ColorTranslator.FromHtml("#FFFFFF");
            buttonbackcolor = ColorTranslator.FromHtml("#FFFFFF");
            sliderbackcolor = ColorTranslator.FromHtml("#FFFFFF");
            buttonhoverbackcolor = ColorTranslator.FromHtml("#2A8DD4");
            sliderhoverbackcolor = ColorTranslator.FromHtml("#2A8DD4");
            // Every subclass uses the same divider value, which differs from the base renderer's
            // divider color.
            dividerbackcolor = ColorTranslator.FromHtml("#ffffff");
        }
    }
    /// <summary>
    /// class DarkGray renderer
    /// </summary>
    internal class Office2016DarkGrayTrackBarExRenderer : TrackBarExRenderer
    {
        /// <summary>
        /// Dark gray theme renderer. It keeps the pattern of equal button and slider colors and
        /// equal hover colors.
        /// </summary>
        internal Office2016DarkGrayTrackBarExRenderer()
        {
            backcolor = ColorTranslator.FromHtml("#595959");
            progresslinebackcolor = ColorTranslator.FromHtml("#d4d4d4");
            unprogresslinebackcolor = ColorTranslator.FromHtml("#d4d4d4");
            buttonbackcolor = ColorTranslator.FromHtml("#FFFFFF");
            sliderbackcolor = ColorTranslator.FromHtml("#FFFFFF");
            buttonhoverbackcolor = ColorTranslator.FromHtml("#2A8DD4");
            sliderhoverbackcolor = ColorTranslator.FromHtml("#2A8DD4");
            dividerbackcolor = ColorTranslator.FromHtml("#ffffff");
        }
    }
    /// <summary>
    /// White theme renderer. It has its own background and hover values but sets the same eight
    /// fields in the same order as the other subclasses.
    /// </summary>
    internal class Office2016WhiteTrackBarExRenderer : TrackBarExRenderer
    {
        internal Office2016WhiteTrackBarExRenderer()
        {
            backcolor = ColorTranslator.FromHtml("#0072C6");
            progresslinebackcolor = ColorTranslator.FromHtml("#f0f0f0");
            unprogresslinebackcolor = ColorTranslator.FromHtml("#f0f0f0");
            buttonbackcolor = ColorTranslator.FromHtml("#FFFFFF");
            sliderbackcolor = ColorTranslator.FromHtml("#FFFFFF");
            buttonhoverbackcolor = ColorTranslator.FromHtml("#92B7D1");
            sliderhoverbackcolor = ColorTranslator.FromHtml("#92B7D1");
            dividerbackcolor = ColorTranslator.FromHtml("#ffffff");
        }
    }
        
}

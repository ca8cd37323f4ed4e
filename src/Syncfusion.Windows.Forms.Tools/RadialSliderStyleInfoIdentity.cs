using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the radial slider style info identity class.
    /// </summary>
    public class RadialSliderStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// The radial slider
        /// </summary>
        private RadialSlider radialSlider = null;
        /// <summary>
        /// Initializes a new instance of the <see cref="RadialSliderStyleInfoIdentity"/> class.
        /// </summary>
        /// <param name="radialslider">The radial slider</param>
        public RadialSliderStyleInfoIdentity(RadialSlider radialslider) : base(null, null)
        {
            // The identity keeps this slider so that style changes redraw it.
            this.radialSlider = radialslider;
        }

        /// <summary>
        /// Get the base styleinfo styles
        /// </summary>
        /// <param name="thisStyleInfo">The style info.</param>
        /// <returns>Always null.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles, so property lookups never fall back to a parent style.
            return null;
        }

        /// <summary>
        /// Triggers when a style property changed and refreshes the radial slider.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // The slider can be null when the identity was built without one; then only the base
            // handling runs.
            if (this.radialSlider != null)
            {
                this.radialSlider.Refresh();
            }
            // Runs after the refresh so the base handler still sees the change even when no slider
            // is attached.
            base.OnStyleChanged(style, sip);
        }
    }
}

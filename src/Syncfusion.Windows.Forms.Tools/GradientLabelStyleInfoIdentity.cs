using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    ///<summary>
    ///Represents the key of GradientLabelStyleInfoStore value which are used to hold its identity.
    ///</summary>  
    public class GradientLabelStyleInfoIdentity:StyleInfoSubObjectIdentity
    {
        GradientLabel gradientLabel;

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientLabelStyleInfoIdentity"/> class.
        /// </summary>
        /// <param name="gradientLabel">The GradientLabel.</param>
        public GradientLabelStyleInfoIdentity(GradientLabel gradientLabel)
            :base(null,null)
        {
            // The label may be null, in which case style changes raise no repaint.
            this.gradientLabel = gradientLabel;
        }

        /// <summary>
        /// Gets the base styles.
        /// </summary>
        /// <param name="thisStyleInfo">The this style info.</param>
        /// <returns></returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Returning null means the style has no base styles to inherit from, so unset values
            // fall back only to the style's default style.
            return null;
        }

        /// <summary>
        /// Called when [style changed].
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (gradientLabel != null)
            {
                // Any property change repaints the label at once, before the base class handles
                // the change.
                gradientLabel.Refresh();
            }
            base.OnStyleChanged(style, sip);
        }

    }
}

using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Summary description for StackedViewGroupBarStyleInfoIdentity.
    /// </summary>
    public class StackedViewGroupBarStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StackedViewGroupBarStyleInfoIdentity"/> class.
        /// </summary>
        public StackedViewGroupBarStyleInfoIdentity(): base(null, null)
        {
        }

        /// <summary>
        /// Gets the base styles.
        /// </summary>
        /// <param name="thisStyleInfo">The this style info.</param>
        /// <returns>Base Styles.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles are given, so values resolve only from the style itself and its
            // default style.
            return null;
        }

        /// <summary>
        /// Called when [style changed].
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Only the base handling runs, and nothing extra happens on a change.
            base.OnStyleChanged(style, sip);
        }

    }
}

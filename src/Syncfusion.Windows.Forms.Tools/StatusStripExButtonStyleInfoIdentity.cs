using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Specifies the identity class for the StatusStripExButtonStyleInfo.
    /// </summary>
    public class StatusStripExButtonStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Constructor

        /// <summary>
        /// Initialize the StatusStripExButtonStyleInfoIdentity class.
        /// </summary>
        public StatusStripExButtonStyleInfoIdentity()
            : base(null, null)
        {
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// This method is called if no BaseStyle is returned for a certain style info chain in 
        /// GetStyleInfoChain.
        /// </summary>
        /// <param name="thisStyleInfo">Informs the identity about the StyleInfo instance for which the identy is asked for 
        /// the base style. This enables the identity to evaluate properties of the current style instance.</param>
        /// <returns>The Base Styles.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Returning null means no base styles are chained, so unset values resolve straight to
            // the class default.
            return null;
        }

        /// <summary>
        /// This method is called by the style infrastructure whenever a StyleInfo instance for this identity has been 
        /// changed. Override this method to verify specific properties and take additional action. 
        /// </summary>
        /// <param name="style">The StyleInfo instance which has been changed.</param>
        /// <param name="sip">The StyleInfoProperty instance of the property which has been changed.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Adds no behaviour of its own. Style change handling is left entirely to the base
            // identity.
            base.OnStyleChanged(style, sip);
        }
        #endregion
    }
}

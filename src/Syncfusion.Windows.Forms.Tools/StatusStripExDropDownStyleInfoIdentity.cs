using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Specifies the identity class for the StatusStripExDropDownStyleInfo.
    /// </summary>
    public class StatusStripExDropDownStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Constructor

        /// <summary>
        /// Initialize the StatusStripExDropDownStyleInfoIdentity class.
        /// </summary>
        public StatusStripExDropDownStyleInfoIdentity()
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
            // No base style chain is used, so the class default is the only fallback.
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
            // Passes change notices on to the base identity without extra checks.
            base.OnStyleChanged(style, sip);
        }
        #endregion
    }
}

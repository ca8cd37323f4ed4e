using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
    ///<exclude/>
    ///this is an helper class
    public class MessageBoxAdvStyleInfoIdentity  : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvStyleInfoIdentity class.
        /// </summary>
        public MessageBoxAdvStyleInfoIdentity()
            : base(null, null)
        { }

        /// <summary>
        /// Gets the base styles for this style information.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles, so unset values fall back to the default style only.
            return null;
        }

        /// <summary>
        /// Overrides OnStyleChanged.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Forwards change notification unchanged to the base class.
            base.OnStyleChanged(style, sip);
        }
    }
}

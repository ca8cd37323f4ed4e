using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
    /// <exclude/>
    public class MessageBoxAdvDetailsViewStyleInfoIdentity  : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvDetailsViewStyleInfoIdentity class.
        /// </summary>
        public MessageBoxAdvDetailsViewStyleInfoIdentity()
            : base(null, null)
        { }

        /// <summary>
        /// Gets the base styles for this style information.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Returning null gives this identity no base styles, so unset values fall straight
            // back to the default style.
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

using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
    /// <exclude/> 
public class MessageBoxAdvTitleBarStyleInfoIdentity  : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvTitleBarStyleInfoIdentity class.
        /// </summary>
        public MessageBoxAdvTitleBarStyleInfoIdentity()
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

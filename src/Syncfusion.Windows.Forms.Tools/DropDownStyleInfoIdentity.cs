using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Drop Down Style Info Identity.
    /// </summary>
    public class DropDownStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownStyleInfoIdentity"/> class.
        /// </summary>
        public DropDownStyleInfoIdentity():base(null, null)
        {
          
        }

        /// <summary>
        /// Parent StyleInfo instance.
        /// </summary>
        /// <param name="thisStyleInfo">The this style info.</param>
        /// <returns></returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles, so lookups fall straight through to the default style.
            return null;
        }

        /// <summary>
        /// Occurs when [style changed].
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Nothing is redrawn here, because this identity is not tied to any control.
            base.OnStyleChanged(style, sip);        
        }
    }
}

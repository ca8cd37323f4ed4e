/*
 * Defines a sub-object identity for button edit style info that adds no members beyond its cached
 * base identity.
 */
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    #region ButtonEdit SubObject Identity

    public class ButtonEditInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        #region Constructor

        /// <summary>
        /// Passes owner and property straight to the base constructor, with no extra setup.
        /// </summary>
        public ButtonEditInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip)
        {
        } 

        #endregion
    }
    #endregion
}

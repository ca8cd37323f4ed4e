using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the subobject identity of the TreeNavigator.
    /// </summary>
    public class TreeNavigatorInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sip">The SIP.</param>
        public TreeNavigatorInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {

        }
        #endregion
    }
}

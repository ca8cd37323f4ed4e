using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Style info sub object identity
    /// </summary>
    public class MultiColumnComboBoxInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnComboBoxInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sip">The sip.</param>
        public MultiColumnComboBoxInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
        #endregion
    }

}

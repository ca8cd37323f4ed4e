using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Holds the font list box information
    /// </summary>
    public class FontListBoxInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FontListBoxInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sip">The sip.</param>
        public FontListBoxInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) 
            : base(owner, sip) 
        { 
        }

        #endregion
    }
}

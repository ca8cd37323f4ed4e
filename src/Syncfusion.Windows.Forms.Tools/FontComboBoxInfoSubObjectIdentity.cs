using System;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    #region FontComboBoxInfoSubObjectIdentity

    /// <summary>
    /// Style Info Sub Object Identity for FontComboBox.
    /// </summary>
    public class FontComboBoxInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        //---------------- Constructor-------------------- 
        /// <summary>
        /// Initializes a new instance of the <see cref="FontComboBoxInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sip">The sip.</param>
        public FontComboBoxInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}
#endregion

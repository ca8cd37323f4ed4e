using System.Windows.Forms;
#if COMMONSB
using Syncfusion.Windows.Forms.Tools;
#endif

namespace Syncfusion.Windows.Forms.ComponentBannerTextProviders
{
    /// <summary>
    /// Provides the capability to add banner text on windows forms ComboBox  
    /// </summary>
    public class ComboBoxBannerTextProvider : ComponentBannerTextProviderBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboBoxBannerTextProvider"/> class.
        /// </summary>
        public ComboBoxBannerTextProvider()
        {
            m_type = typeof(ComboBox);
        }
        #endregion

        #region Methods


        /// <summary>
        /// Determines whether the specified extendee can be extended.
        /// </summary>
        /// <param name="extendee">The extendee.</param>
        /// <returns>
        /// 	<c>true</c> if the specified extendee can be extended; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanExtend(System.ComponentModel.Component extendee)
        {
            bool canExtend = false;
            ComboBox comboBox = extendee as ComboBox;
            if (comboBox != null && base.CanExtend(extendee))
                canExtend = (comboBox.DropDownStyle != ComboBoxStyle.DropDownList);
            return canExtend;
        }

        /// <summary>
        /// Returns  an object that must contain the required methods and properties to extend the banner text in the TextBox of a ComboBox control.
        /// </summary>
        /// <param name="extendee">The ComboBox control to be extended</param>
        /// <param name="provider">The banner text provider</param>
        /// <returns>An extendable text box object.</returns>
        public override IExtendableTexBox GetExtendableTexBox(System.ComponentModel.Component extendee, BannerTextProvider provider)
        {
            IExtendableTexBox texBox = null;
            ComboBox comboBox = extendee as ComboBox;
            if (comboBox != null)
                texBox = new ExtendableComboBoxTextBox(comboBox);
            return texBox;
        }


        #endregion
    }
}

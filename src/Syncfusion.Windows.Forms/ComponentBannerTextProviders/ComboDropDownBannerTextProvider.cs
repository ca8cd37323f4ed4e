using System.Windows.Forms;
#if COMMONSB
using Syncfusion.Windows.Forms.Tools;
#endif

namespace Syncfusion.Windows.Forms.ComponentBannerTextProviders
{
    /// <summary>
    /// Provides the capability to add banner text on syncfusion combo drop down
    /// </summary>
    public class ComboDropDownBannerTextProvider : ComponentBannerTextProviderBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboDropDownBannerTextProvider"/> class.
        /// </summary>
        public ComboDropDownBannerTextProvider()
        {
            m_type = typeof(Syncfusion.Windows.Forms.Tools.ComboDropDown);
        }
        #endregion

        #region Methods


        /// <summary>
        /// Determines whether the specified extendee can be extended.
        /// </summary>
        /// <param name="extendee">The extendee.</param>
        /// <returns>
        /// 	<c>True</c> if the specified extendee can be extended; otherwise, <c>False</c>.
        /// </returns>
        public override bool CanExtend(System.ComponentModel.Component extendee)
        {
            bool canExtend = false;
            Syncfusion.Windows.Forms.Tools.ComboDropDown comboBox = extendee as Syncfusion.Windows.Forms.Tools.ComboDropDown;
            if (comboBox != null && base.CanExtend(extendee))
                canExtend = (comboBox.DropDownStyle != ComboBoxStyle.DropDownList);
            return canExtend;
        }

        /// <summary>
        /// Returns  an object that must contain the required methods and properties to extend the banner text in the TextBox of a ComboDropDown control.
        /// </summary>
        /// <param name="extendee">The ComboDropDown control to be extended</param>
        /// <param name="provider">The banner text provider</param>
        /// <returns>An extendable text box object</returns>
        public override IExtendableTexBox GetExtendableTexBox(System.ComponentModel.Component extendee, BannerTextProvider provider)
        {
            IExtendableTexBox texBox = null;
            Syncfusion.Windows.Forms.Tools.ComboDropDown comboBox = extendee as Syncfusion.Windows.Forms.Tools.ComboDropDown;
            if (comboBox != null)
                texBox = new ExtendableTextBox(comboBox.TextBox);
            return texBox;
        }


        #endregion
    }
}

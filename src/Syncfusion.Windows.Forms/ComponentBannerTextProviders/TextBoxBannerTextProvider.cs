using System.Windows.Forms;
#if COMMONSB
using Syncfusion.Windows.Forms.Tools;
#endif

namespace Syncfusion.Windows.Forms.ComponentBannerTextProviders
{
    /// <summary>
    /// Provides the capability to add banner text on any windows forms TextBoxBase control  
    /// </summary>
    public class TextBoxBannerTextProvider : ComponentBannerTextProviderBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxBannerTextProvider"/> class for TextBoxBase control.
        /// </summary>
        public TextBoxBannerTextProvider()
        {
            m_type = typeof(TextBoxBase);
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
            if (extendee is TextBox && base.CanExtend(extendee))
                canExtend = true;
            return canExtend;
        }

        /// <summary>
        /// Provides the extendable text box object to which the banner needs to be extended.
        /// </summary>
        /// <param name="extendee">The extendee.</param>
        /// <param name="provider">The banner text provider</param>
        /// <returns>The extendable text box.</returns>
        public override IExtendableTexBox GetExtendableTexBox(System.ComponentModel.Component extendee, BannerTextProvider provider)
        {
            return new ExtendableTextBox((TextBox)extendee);
        }
        #endregion
    }
}

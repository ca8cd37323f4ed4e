using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// The banner text of a bar item with a text box: drawn in the text box while one edits the
    /// item (the derived classes bind it), and in the item's painted box while none does.
    /// </summary>
    public abstract class ExtendableBarItemTextBox : ExtendableTextBox
    {
        /// <summary>
        /// The item whose text the banner stands for.
        /// </summary>
        protected BarItem m_barItem;

        /// <summary>
        /// The provider that gave the item its banner text.
        /// </summary>
        protected BannerTextProvider m_provider;

        protected ExtendableBarItemTextBox(BarItem barItem, BannerTextProvider provider)
        {
            m_barItem = barItem;
            m_provider = provider;
        }

        /// <summary>
        /// Gets the text the item holds now.
        /// </summary>
        private string ItemText
        {
            get
            {
                TextBoxBarItem textBoxItem = m_barItem as TextBoxBarItem;
                if (textBoxItem != null)
                {
                    return textBoxItem.TextBoxValue;
                }
                ComboBoxBarItem comboBoxItem = m_barItem as ComboBoxBarItem;
                return comboBoxItem != null ? comboBoxItem.TextBoxValue : m_barItem.Text;
            }
        }

        /// <summary>
        /// Writes the banner in the item's box after the item painted, when no text box edits it
        /// and it holds no text.
        /// </summary>
        protected void TextBoxBarItemAfterPopupItemPaint(object sender, PopupItemPaintEventArgs args)
        {
            BannerTextInfo info = BannerTextInfo;
            if (TextBox == null && info.Visible && !string.IsNullOrEmpty(info.Text) && string.IsNullOrEmpty(ItemText))
            {
                DrawBanner(args.Graphics, args.Bounds, args.Font);
            }
        }
    }
}

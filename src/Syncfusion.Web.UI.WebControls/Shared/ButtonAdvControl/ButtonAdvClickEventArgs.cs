using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl
{
    /// <summary>
    /// It holds informations on OfficeUIButtonAdy events.
    /// </summary>
    public class ButtonAdvClickEventArgs : EventArgs
    {
        private ButtonAdvItem m_currentItem;
        private List<ButtonAdvItem> m_items;
        private string m_currentText;

        /// <summary>
        /// Creates an instance of ButtonAdvClickEventArgs.
        /// </summary>
        /// <param name="currentItem">The currently clicked item.</param>
        /// <param name="items">The items in the collection.</param>
        public ButtonAdvClickEventArgs(ButtonAdvItem currentItem, List<ButtonAdvItem> items)
        {
            // Only this constructor sets SelectedItem; SelectedText stays null when it is used.
            m_currentItem = currentItem;
            m_items = items;
        }
        /// <summary>
        /// Creates an instance of ButtonAdvClickEventArgs.
        /// </summary>
        /// <param name="currentItem">The currently clicked item.</param>
        /// <param name="items">The items in the collection.</param>
        public ButtonAdvClickEventArgs(string currentItem, List<ButtonAdvItem> items)
        {
            // Only this constructor sets SelectedText; SelectedItem stays null when it is used.
            m_currentText = currentItem;
            m_items = items;
        }


        /// <summary>
        /// Currently selected item.
        /// </summary>
        public ButtonAdvItem SelectedItem
        {
            get
            {
                return m_currentItem;
            }
        }
        /// <summary>
        /// Currently selected item.
        /// </summary>
        public string SelectedText
        {
            get
            {
                return m_currentText;
            }
        }

        /// <summary>
        /// The list passed to the constructor, returned as is; callers see changes made to it.
        /// </summary>
        public List<ButtonAdvItem> Items
        {
            get
            {
                return m_items;
            }
        }
    }
}

/*
 * Carries data for a radial menu level that has opened: the owning menu and the opened control,
 * which handlers can read or replace through SelectedItem.
 */
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class NextLevelOpened : EventArgs
    {
        private RadialMenu Owner;
        private Control selectedItem;
        /// <summary>
        /// Stores both arguments as given, without null checks.
        /// </summary>
        public NextLevelOpened(RadialMenu owner,Control OpenedItem)
        {
            Owner = owner;
            selectedItem = OpenedItem;
        }
        public Control SelectedItem
        {
            get 
            {
                return selectedItem;
            }
            set
            {
                if (selectedItem != value)
                {
                    selectedItem = value;
                }
            }
        }

    }
}

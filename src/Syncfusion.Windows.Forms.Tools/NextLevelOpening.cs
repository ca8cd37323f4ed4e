/*
 * Carries cancelable data for a radial menu level about to open. The constructor stores the owner,
 * the initial cancel flag and the opened control; setting Cancel to a new value also copies it
 * onto the owner's CancelEvents, so the menu sees the handler's choice.
 */
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class NextLevelOpening:EventArgs
    {
        private RadialMenu Owner;
        private bool cancel;
        private Control selectedItem;
        public NextLevelOpening(RadialMenu owner,bool eventCancel,Control OpenedItem)
        {
            cancel = eventCancel;
            Owner = owner;
            selectedItem = OpenedItem;
        }
        public bool Cancel
        {
            get { return cancel; }
            set 
            {
                // Only a change is forwarded, so assigning the current value leaves the owner
                // untouched; a null owner makes a real change throw NullReferenceException.
                if (cancel != value)
                {
                  cancel = value;
                    Owner.CancelEvents = value;
                }
            }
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

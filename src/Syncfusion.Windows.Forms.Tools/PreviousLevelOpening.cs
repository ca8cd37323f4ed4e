/*
 * Carries cancelable data for a radial menu returning to its previous level, holding the owner, a
 * cancel flag and the affected control. A handler that changes Cancel also sets the owner's
 * CancelEvents to match, while SelectedItem can be swapped freely.
 */
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class PreviousLevelOpening : EventArgs
    {
       private RadialMenu Owner;
        private bool cancel;
        private Control selectedItem;
        /// <summary>
        /// The initial eventCancel is stored only locally; the owner's CancelEvents is not written
        /// until Cancel later changes.
        /// </summary>
        public PreviousLevelOpening(RadialMenu owner, bool eventCancel,Control OpenedItem)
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

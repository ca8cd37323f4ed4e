namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Represents Accesibility object for the DropDownButton which appears when <see cref="GroupBar"/> StackedModeEnabled is true.
    /// </summary>
	public class DropDownButtonAccessibleItem : AccessibleObject
    {
        /// <summary>
        /// Provides reference to the owning <see cref="GroupBar"/> control.
        /// </summary>
        protected GroupBar groupBarControl;
        /// <summary>
        /// Initializes a new instance of <see cref="DropDownButtonAccessibleItem"/>.
        /// </summary>
        public DropDownButtonAccessibleItem(GroupBar grpbarctrl)
        {
            groupBarControl = grpbarctrl;
        }
        /// <summary>
        /// Returns the accessible state for <see cref="GroupBar"/> DropDownButton.
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                // The state is constant and does not track whether the drop-down is open.
                return AccessibleStates.Default;
            }
        }
        /// <summary>
        /// Accessible role for <see cref="GroupBar"/> DropDownButton.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PushButton;
            }
        }
        /// <summary>
        /// Returns the Parent of the Accessible object.
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                return groupBarControl.AccessibilityObject;
            }
        }
        /// <summary>
        /// Returns the name of the DropDownButtonAccessibleItem.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Configure button";
            }
        }
        public override string DefaultAction
        {
            get
            {
                return "Select";
            }
        }
        /// <summary>
        /// Gets the bounds for the <see cref="GroupBar"/> DropDownButtonAccessibleItem.
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                return groupBarControl.RectangleToScreen(groupBarControl.GetDropDownButtonRectangle());
            }
        }
        public override string Description
        {
            get
            {
                return "Configure the Navigation Pane buttons and options.";
            }
        }
        /// <summary>
        /// Navigates to the another accessible object and returns accessible object. 
        /// </summary>
        public override AccessibleObject Navigate(AccessibleNavigation navdir)
        {
            // Left moves to the last item in the navigation pane list. The object is found by that
            // item's position in the full GroupBarItems collection.
            if (navdir == AccessibleNavigation.Left)
            {
                if (groupBarControl.alNavPaneItems.Count > 0)
                {
                    GroupBarItem item = groupBarControl.alNavPaneItems[groupBarControl.alNavPaneItems.Count - 1] as GroupBarItem;
                    return groupBarControl.ItemAccessibleObjects[groupBarControl.GroupBarItems.IndexOf(item)];
                }
            }
            else if (navdir == AccessibleNavigation.Previous)
            {
                // Previous goes to the last visible item in GroupBarItems, whether or not it is in
                // the navigation pane.
                for (int i = groupBarControl.GroupBarItems.Count - 1; i >= 0; i--)
                {
                    if (groupBarControl.GroupBarItems[i].Visible)
                        return groupBarControl.ItemAccessibleObjects[i];
                }
            }
            else if (navdir == AccessibleNavigation.Up)
            {
                // Up goes to the last visible item that is not in the navigation pane.
                for (int i = groupBarControl.GroupBarItems.Count - 1; i >= 0; i--)
                {
                    GroupBarItem item = groupBarControl.GroupBarItems[i];
                    if (item.Visible && !item.InNavigationPane)
                    {
                        return groupBarControl.ItemAccessibleObjects[i];
                    }
                }
            }
            // Any other direction, or no matching item, gives null.
            return null;
        }
        /// <summary>
        /// Shows the GroupBar DropDown on the <see cref="GroupBar"/> DropDownButton.
        /// </summary>
        public override void DoDefaultAction()
        {
            groupBarControl.ShowDropDownMenu();
        }               
    }
}

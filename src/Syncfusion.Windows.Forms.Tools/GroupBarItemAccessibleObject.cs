namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Represents class that provides accesibility support to the <see cref="GroupBarItem"/>.
    /// </summary>
	public class GroupBarItemAccessibleObject : AccessibleObject
    {
        GroupBar ctrlGroupBar;
        GroupBarItem itemGroupBar;
        int nIndex;
        /// <summary>
        /// Initializes a new instance of <see cref="GroupBarItemAccessibleObject"/>.
        /// </summary>
        public GroupBarItemAccessibleObject(GroupBarItem gbitem)
        {
            itemGroupBar=gbitem;
            ctrlGroupBar=gbitem.GroupBar;
            // The index is fixed at construction. If the active item list changes later, this
            // object keeps its old index until a new one is created.
            nIndex=ctrlGroupBar.activeItemsList.IndexOf(gbitem);
        }
        /// <summary>
        /// Gets the index of the <see cref="GroupBarItem"/> acessibility object.
        /// </summary>
        public int Index
        {
            get
            {
                return nIndex;
            }
        }
        /// <summary>
        /// Gets the accessibility object of the <see cref="GroupBar"/> control.
        /// </summary>
        public GroupBarControlAccessibleObject GroupBarAccessibilityObject
        {
            get
            {
                // This is null if the control's accessibility object is not a
                // GroupBarControlAccessibleObject. Select, Navigate and GetFocused depend on it.
                return ctrlGroupBar.AccessibilityObject as GroupBarControlAccessibleObject;
            }
        }
        /// <summary>
        /// Returns the accessible State of the <see cref="GroupBarItem"/>.
        /// </summary>
        public override System.Windows.Forms.AccessibleStates State
        {
            get
            {
                AccessibleStates baseState=AccessibleStates.Selectable;
                // Selection is compared by index, so an item appears selected only while its
                // captured index equals SelectedItem.
                if(ctrlGroupBar.SelectedItem==nIndex)
                {
                    baseState |=AccessibleStates.Selected;
                }
                return baseState;
            }
        }
        /// <summary>
        /// Gets the accessible role for <see cref="GroupBarItem"/> accessibilty.
        /// </summary>
        public override System.Windows.Forms.AccessibleRole Role
        {
            get
            {
                return AccessibleRole.ListItem;
            }
        }
        /// <summary>
        /// Returns the Parent of the Accessible object.
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                return ctrlGroupBar.AccessibilityObject;
            }
        }
        /// <summary>
        /// Gets the name of the <see cref="GroupBarItem"/> accessibility object.
        /// </summary>
        public override string Name
        {
            get
            {
                // The name is read through the captured index into the active list, not from the
                // item passed to the constructor.
                return (ctrlGroupBar.activeItemsList[nIndex] as GroupBarItem).Text;
            }
        }
        public override string DefaultAction
        {
            get
            {
                return "Select";
            }
        }
        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                return ctrlGroupBar.RectangleToScreen(ctrlGroupBar.GetGroupBarItemBounds(nIndex));
            }
        }
        public override string Description
        {
            get
            {
                return (ctrlGroupBar.activeItemsList[nIndex] as GroupBarItem).Text;
            }
        }
        /// <summary>
        /// Modifies selection and keyboard focus.
        /// </summary>
        public override void Select(AccessibleSelection flags)
        {
            // Focus is taken before selection, so the control already has focus when the selected
            // item changes.
            if ((flags &AccessibleSelection.TakeFocus)!=0)
            {
                if (!ctrlGroupBar.Focused)
                {
                    ctrlGroupBar.Focus();
                }
            }
            if ((flags & AccessibleSelection.TakeSelection) != 0)
            {
                // Selection goes through the parent object, which then sets SelectedItem from this
                // object's Index.
                GroupBarAccessibilityObject.SelectChild(this, flags);
            }
        }
        /// <summary>
        /// Navigates to another <see cref="GroupBarItemAccessibleObject"/>.
        /// </summary>
        public override AccessibleObject Navigate(AccessibleNavigation navdir)
        {
            return GroupBarAccessibilityObject.NavigateFromChild(this, navdir);
        }
        /// <summary>
        /// Performs the default action associated with this <see cref="GroupBarItemAccessibleObject"/>.
        /// </summary>
        public override void DoDefaultAction()
        {
            // The default action selects the item without moving keyboard focus.
            Select(AccessibleSelection.TakeSelection);
        }
        /// <summary>
        /// Returns the object that has keyboard focus.
        /// </summary>
        public override AccessibleObject GetFocused()
        {
            return GroupBarAccessibilityObject.GetFocused ();
        }        
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Represents class that provides accessibility support to Office2007 GroupBarControl.
    /// </summary>
	public class GroupBarControlAccessibleObject : Control.ControlAccessibleObject
    {
        /// <summary>
        /// Provides reference to Office2007 <see cref="GroupBar"/> control.
        /// </summary>
        protected GroupBar ctrlGroupBar;
        /// <summary>
        /// Initializes a new instance of <see cref="GroupBarControlAccessibleObject"/>.
        /// </summary>
        public GroupBarControlAccessibleObject(GroupBar gbctrl)
            : base(gbctrl)
        {
            ctrlGroupBar = gbctrl;
        }
        /// <summary>
        /// Accessible role for <see cref="GroupBar"/> accesibility.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Grouping;
            }
        }
        /// <summary>
        /// Returns the name of the object.
        /// </summary>
        public override string Name
        {
            get
            {
                return ctrlGroupBar.AccessibleName;
            }
        }
        /// <summary>
        /// Returns the bounds of the object.
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                return ctrlGroupBar.RectangleToScreen(ctrlGroupBar.ClientRectangle);
            }
        }
        public override string Description
        {
            get
            {
                return "GroupBar" + "\t\t\t," + ctrlGroupBar.VisualStyle.ToString() + "," + ctrlGroupBar.GroupBarItems.Count.ToString();
            }
        }
        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }
        public override System.Windows.Forms.AccessibleStates State
        {
            get
            {
                return AccessibleStates.None;
            }
        }
        /// <summary>
        /// Gets or sets the value of <see cref="GroupBar"/> Text.
        /// </summary>
        public override string Value
        {
            get
            {
                return ctrlGroupBar.Text;
            }
            set
            {
                ctrlGroupBar.Text = value;
            }
        }
        /// <summary>
        /// Returns the number of navigable children belonging to an accessible object.
        /// </summary>
        public override int GetChildCount()
        {
            // Child order is the active items, then the drop-down button only in stacked mode,
            // then the selected item's client. With 3 active items that is 5 children in stacked
            // mode and 4 otherwise.
            return ctrlGroupBar.StackedMode ? ctrlGroupBar.activeItemsList.Count + 2 : ctrlGroupBar.activeItemsList.Count + 1;
        }
        /// <summary>
        /// Returns the specified child of the current accessible object.
        /// </summary>
        public override AccessibleObject GetChild(int index)
        {
            if (index >= 0)
            {
                // Indexes below the active item count map straight to item accessible objects,
                // which the indexer creates on first request.
                int activeCount = ctrlGroupBar.activeItemsList.Count;
                if (index < activeCount)
                {
                    return ctrlGroupBar.ItemAccessibleObjects[index];
                }
                else
                {
                    // Outside stacked mode there is no drop-down button, so the slot right after
                    // the items belongs to the selected item's client, and only if that client
                    // exists.
                    if (!ctrlGroupBar.StackedMode)
                    {
                        if (index == activeCount && ctrlGroupBar.GroupBarItems[ctrlGroupBar.SelectedItem].Client != null)
                        {
                            return ctrlGroupBar.GroupBarItems[ctrlGroupBar.SelectedItem].Client.AccessibilityObject;
                        }

                    }
                    else
                    {
                        // In stacked mode the button takes the slot after the items and the client
                        // moves one further on. A new button object is returned on each call.
                        if (index == activeCount)
                        {
                            return new DropDownButtonAccessibleItem(ctrlGroupBar);
                        }
                        else if (index == activeCount + 1 && ctrlGroupBar.GroupBarItems[ctrlGroupBar.SelectedItem].Client != null)
                        {
                            return ctrlGroupBar.GroupBarItems[ctrlGroupBar.SelectedItem].Client.AccessibilityObject;
                        }
                    }
                }
            }
            // Negative or out-of-range indexes, and a missing client, give null.
            return null;
        }       
        /// <summary>
        /// Navigate to the new accessible object from the child, Navigated accessible object depends on navigation direction.
        /// </summary>
        public AccessibleObject NavigateFromChild(GroupBarItemAccessibleObject child, AccessibleNavigation navdir)
        {
            // Navigation starts from the index the child captured when it was created, not from a
            // fresh lookup.
            int index=child.Index;

            switch (navdir)
            {
                case AccessibleNavigation.FirstChild:
                    index = 0;
                    break;
                case AccessibleNavigation.LastChild:
                    // With no active items this is -1, and GetChild then returns null.
                    index = ctrlGroupBar.activeItemsList.Count - 1;
                    break;
                case AccessibleNavigation.Up:
                case AccessibleNavigation.Left:
                case AccessibleNavigation.Previous:
                    if (index > 0)
                    {
                        index--;
                    }
                    break;
                case AccessibleNavigation.Down:
                case AccessibleNavigation.Right:
                case  AccessibleNavigation.Next:
                    // When index equals the item count, the step goes one past the last item.
                    // GetChild then returns the drop-down button in stacked mode, or the client
                    // otherwise.
                    if (index < ctrlGroupBar.activeItemsList.Count)
                    {
                        index++;
                    }
                    else if (ctrlGroupBar.StackedMode)
                    {
                        // This branch runs only when the index is already past the item count.
                        return  new DropDownButtonAccessibleItem(ctrlGroupBar);
                    }
                    break;
            }
            // Directions not listed in the switch return the child itself.
            return GetChild(index);
        }
        /// <summary>
        /// Selects accessible object specified by child.
        /// </summary>
        public void SelectChild(GroupBarItemAccessibleObject child, AccessibleSelection selection)
        {
            // Only TakeSelection changes the selected item. Other flags are ignored here.
            if ((selection & AccessibleSelection.TakeSelection)!=0)
            {
                ctrlGroupBar.SelectedItem = child.Index;
            }
        }
        /// <summary>
        /// Returns the selected child of the current accessible object.
        /// </summary>
        public override AccessibleObject GetSelected()
        {
            // SelectedItem is passed to GetChild as a child index. The two agree only while
            // SelectedItem is an index into the active item list.
            int index = ctrlGroupBar.SelectedItem;
            if (index != -1)
            {
                return GetChild(index);
            }
            return base.GetSelected ();
        }        
        /// <summary>
        /// Returns the select child of the object referenced by x and y window coordinates.
        /// </summary>
        public override AccessibleObject HitTest(int x, int y)
        {
            // Screen coordinates come in, but the item and button rectangles are in client
            // coordinates.
            Point pt = ctrlGroupBar.PointToClient(new Point(x, y));
            // The drop-down button is tested before the items, so it wins where the two overlap.
            if (ctrlGroupBar.StackedMode)
            {
                if (ctrlGroupBar.GetDropDownButtonRectangle().Contains(pt))
                {
                    return new DropDownButtonAccessibleItem(ctrlGroupBar);
                }
            }
            int count = ctrlGroupBar.activeItemsList.Count;
            for (int i = 0; i < count; i++)
            {
                if (ctrlGroupBar.GetGroupBarItemBounds(i).Contains(pt))
                {
                    return ctrlGroupBar.ItemAccessibleObjects[i];
                }
            }
            // Points outside every item and the button are passed to the base hit test.
            return base.HitTest(x, y);
        }                
    }
}

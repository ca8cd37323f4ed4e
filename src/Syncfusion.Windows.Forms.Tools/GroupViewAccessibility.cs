using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Event arguments for a group view item double click.
	/// </summary>
	public class GroupViewItemDoubleClickEventArgs : EventArgs
	{
		private GroupViewItem m_value;

		#region Constructors and Destructor

		/// <summary>
		/// Initializes a new instance of the GroupViewItemDoubleClickEventArgs.
		/// </summary>
		/// <param name="item">The group view item.</param>
		public GroupViewItemDoubleClickEventArgs(GroupViewItem item)
		{
			SelectedItem = item;
		}

		#endregion Constructors and Destructor

		#region Properties

		/// <summary>
		/// Gets or sets the selected item.
		/// </summary>
		/// <value>The selected item.</value>
		public GroupViewItem SelectedItem
		{
			get
			{
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}

		#endregion Properties
	}

	/// <summary>
	/// Provides information to accessibility client applications.
	/// </summary>
	public class GroupViewControlAccessibleObject : Control.ControlAccessibleObject
	{
		/// <summary>
		/// The group view control described by this accessibility instance.
		/// </summary>
		protected GroupView ctrlGroupView;

		/// <summary>
		/// Intializes a class instance of GroupViewControlAccessibleObject.
		/// </summary>
		/// <param name="gvctrl">The group view control to be used.</param>
		/// Initializes a new instance of the GroupViewControlAccessibleObject.
		public GroupViewControlAccessibleObject(GroupView gvctrl) : base(gvctrl)
		{ ctrlGroupView = gvctrl; }

		/// <summary>
		/// Gets the accessible role of the Group View Control. 
		/// </summary>
		/// <value>Returns a member from <see cref="T:System.Windows.Forms.AccessibleRole"></see>.</value>
		/// <returns>The accessible role of the Group View Control.</returns>
		public override AccessibleRole Role
		{
			get 
			{
				return AccessibleRole.List;
			}
		}

		/// <summary>
		/// Gets the name of the group view control.
		/// </summary>
		/// <value>Returns the group view control's Accessible.Name property. If the AccessibleName property has not been set, this property returns null.</value>
		/// <returns> The Accessible.Name of the Group View Control.</returns>
		public override string Name
		{
			get
			{
				return ctrlGroupView.AccessibleName;
			}
		}

		/// <summary>
		/// Gets the location of the group view control relative to the upper-left corner of the screen. 
		/// </summary>
		/// <value>The location relative to the upper-left corner of the screen, in screen coordinates.</value>
		/// <returns>A <see cref="T:System.Drawing.Rectangle"></see> that represents the bounding rectangle of the group view control.</returns>
		public override Rectangle Bounds
		{
			get
			{
				// The client area is converted to screen coordinates, so the reported bounds leave
				// out the non-client border.
				return ctrlGroupView.RectangleToScreen(ctrlGroupView.ClientRectangle);
			}
		}

		/// <summary>
		/// Gets a description of the group view control's visual appearance to assistive technology.
		/// </summary>
		/// <value>A description of the Group View Control's visual appearance to assistive technology.</value>
		/// <returns>The Accessible.Description property of the group view control.</returns>
		public override string Description
		{
			get
			{
				return ctrlGroupView.AccessibleDescription;
			}
		}
		
		/// <summary>
		/// Gets a description of what the group view control does.
		/// </summary>
		/// <value>Description of what the group view control does.</value>
		/// <returns>An empty string.</returns>
		public override string Help
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the object's parent.
		/// </summary>
		/// <value>An <see cref="T:System.Windows.Forms.AccessibleObject"></see> that represents the accessible object's parent.</value>
		/// <returns>The parent as an <see cref="T:System.Windows.Forms.AccessibleObject"></see>.</returns>
		public override AccessibleObject Parent
		{
			get 
			{
				// This requires the control to be parented. If there is no parent, this throws.
				return ctrlGroupView.Parent.AccessibilityObject;
			}
		}

		/// <summary>
		/// Gets the accessible states of the Group View control.
		/// </summary>
		/// <value>A set of values from <see cref="T:System.Windows.Forms.AccessibleStates"></see>.</value>
		/// <returns>Returns <see cref="P:System.Windows.Forms.AccessibleStates.Invisible"></see> if not visible, <see cref="P:System.Windows.Forms.AccessibleStates.None"></see> otherwise.</returns>
		public override AccessibleStates State
		{
			get
			{
				if(!ctrlGroupView.Visible)
					return AccessibleStates.Invisible;
				else
					return AccessibleStates.None;
			}
		}

		/// <summary>
		/// Gets the group view control's number of child objects.
		/// </summary>
		/// <returns>The number of child objects belonging to this Group View Control instance.</returns>
		public override int GetChildCount()
		{
			return ctrlGroupView.GroupViewItems.Count;
		}

		/// <summary>
		/// Gets the group view items accssibility instance.
		/// </summary>
		/// <param name="index">The index of the group view item.</param>
		/// <returns>The group view item accessibility instance.</returns>
		public override AccessibleObject GetChild(int index)
		{
			// Only the upper bound is checked. A negative index is passed on to the indexer as it
			// is, and the indexer also only checks against its own count.
			if(index < ctrlGroupView.GroupViewItems.Count)
				return ctrlGroupView.gviAccessibleObjects[index];
			else 
				return null;
		}

		/// <summary>
		/// Gets or sets the group view controls value.
		/// </summary>
		/// <value>A string which contains the value to set.</value>
		/// <returns>The string value associated with this object.</returns>
		public override string Value
		{
			get
			{
				return ctrlGroupView.Text;
			}
			set
			{
				ctrlGroupView.Text = value;
			}
		}

		/// <summary>
		/// Gets the object in the specified direction from the provided child.
		/// </summary>
		/// <param name="child">The group view item with child status.</param>
		/// <param name="navdir">Indicates the enumeration for determines the type of navigation.</param>
		/// <returns>Accessibility object.</returns>
		public AccessibleObject NavigateFromChild(GroupViewItemAccessibleObject child, AccessibleNavigation navdir)
		{
			// The starting point is the index cached in the child when it was created. It is not
			// looked up again here, so a stale child navigates from its old position.
			int nidx = child.Index;

			switch(navdir)
			{
				case AccessibleNavigation.FirstChild:
					nidx = 0;
					break;
				case AccessibleNavigation.LastChild:
					// With an empty list this is -1. GetChild does not guard against negative
					// values, so the -1 goes on to the indexer.
					nidx = ctrlGroupView.GroupViewItems.Count - 1;
					break;
				case AccessibleNavigation.Up:
				case AccessibleNavigation.Left:
				case AccessibleNavigation.Previous:
					// Moving back from the first item leaves the index at 0, so the first item is
					// returned again rather than null.
					if(nidx > 0)
						nidx--;
					break;
				case AccessibleNavigation.Down:
				case AccessibleNavigation.Right:
				case AccessibleNavigation.Next:
					// This test allows nidx to reach Count, which is one past the last item.
					// GetChild then returns null for that index, so moving past the last item
					// gives null instead of staying on the last one.
					if(nidx < ctrlGroupView.GroupViewItems.Count)
						nidx++;
					break;
			}

			return GetChild(nidx);
		}

		/// <summary>
		/// Selects the specified group view child.
		/// </summary>
		/// <param name="child">The group view item.</param>
		/// <param name="selection">Indicates the selection.</param>
		public void SelectChild(GroupViewItemAccessibleObject child, AccessibleSelection selection)
		{
			// Only TakeSelection is acted on here. Other flags, such as TakeFocus, are handled by
			// the item's own Select.
			if((selection & AccessibleSelection.TakeSelection) != 0)
			{
				// In button view the selection is kept through SelectedItemInternal. In the other
				// mode the item is only selected for the length of the event.
				if(ctrlGroupView.ButtonView)
				{
					ctrlGroupView.SelectedItemInternal = child.Index;
				}
				else
				{
					// Highlighted and selected are both set before the event fires, so handlers
					// see the item as the current one. Both are reset to -1 afterwards, which
					// means no persistent selection is left in this mode.
					ctrlGroupView.nHighlightedItem = child.Index;
					ctrlGroupView.nSelectedItem = child.Index;

					ctrlGroupView.FireGroupViewItemSelectedEvent(child.Index);

					ctrlGroupView.nHighlightedItem = -1;
					ctrlGroupView.nSelectedItem = -1;
				}
			}
		}

		/// <summary>
		/// Gets the currently focused group view item.
		/// </summary>
		/// <returns>The focused child.</returns>
		public override AccessibleObject GetFocused()
		{
			// The selected item is reported as focused only when the control has focus and is in
			// button view. In every other case focus reporting falls back to the base control
			// behaviour.
			if(ctrlGroupView.Focused && ctrlGroupView.ButtonView)
				return GetSelected();
			else
				return base.GetFocused();
		}

		/// <summary>
		/// Gets the currently selected group view item.
		/// </summary>
		/// <returns>The selected child.</returns>
		public override AccessibleObject GetSelected()
		{
			// The value -1 marks that nothing is selected. Any other value is passed to GetChild
			// without a range check.
			int sel = ctrlGroupView.SelectedItemInternal;
			if(sel != -1)
			{
				return GetChild(sel);
			}
			return base.GetSelected ();
		}

		/// <summary>
		/// Gets the child object at the specified screen coordinates.
		/// </summary>
		/// <param name="x">The horizontal screen coordinate.</param>
		/// <param name="y">The vertical screen coordinate.</param>
		/// <returns>An AccessibleObject that represents the child object at the specified screen coordinates, which can be null.</returns>
		public override AccessibleObject HitTest(int x, int y)
		{
			// HitTest receives screen coordinates, but GetItemUnderPoint works in client
			// coordinates, so the point is converted first. A result of -1 means no item was hit,
			// and the base hit test is used.
			Point clientPoint = ctrlGroupView.PointToClient(new Point(x,y));
			int hit = ctrlGroupView.GetItemUnderPoint(clientPoint);
			if(hit != -1)
				return ctrlGroupView.gviAccessibleObjects[hit];

			return base.HitTest(x, y);
		}

		/// <summary>
		/// Gets the child object at the specified relative navigation direction.
		/// </summary>
		/// <param name="navdir">One of the <see cref="T:System.Windows.Forms.AccessibleNavigation"></see> values that specifies the direction in which to navigate.</param>
		/// <returns>The accessible object in the specified direction.</returns>
		public override AccessibleObject Navigate(AccessibleNavigation navdir)
		{
			// Navigation is relative to the selected item. When nothing is selected, or the move
			// would leave the range 0 to Count-1, the base navigation is used.
			if(ctrlGroupView.SelectedItemInternal != -1)
			{
				switch(navdir)
				{
					case AccessibleNavigation.Down:
					case AccessibleNavigation.Next:
					case AccessibleNavigation.Right:
					{
						// For example, with 5 items and item 4 selected, iNext is 5. That is not
						// below the count, so the code falls through to the base navigation.
						int iNext = ctrlGroupView.SelectedItemInternal+1;
                        if(iNext<this.GetChildCount())
                            return this.GetChild(iNext);
                        break;
					}
					case AccessibleNavigation.Up:
					case AccessibleNavigation.Previous:
					case AccessibleNavigation.Left:
					{
						int iNext = ctrlGroupView.SelectedItemInternal-1;
                        if(iNext>=0)
                            return this.GetChild(iNext);
                        break;
					}
				}
			}

			return base.Navigate(navdir);
		}
	}

	/// <summary>
	/// Provides information to accessibility client applications about a single GroupViewItem
	/// </summary>
	public class GroupViewItemAccessibleObject : AccessibleObject
	{
		GroupView ctrlGroupView;
		GroupViewItem itemGroupView;
		int nIndex;

		/// <summary>
		/// Intializes a class instance of GroupViewItemAccessibleObject.
		/// </summary>
		/// <param name="gvitem">The group view item to be used.</param>
		/// Initializes a new instance of the GroupViewItemAccessibleObject.
		public GroupViewItemAccessibleObject(GroupViewItem gvitem)
		{
			itemGroupView = gvitem;
			ctrlGroupView = gvitem.GroupView;
			// The index is captured once, when the object is created. If items are later inserted
			// or removed, Index, Name, Bounds and State still refer to that old position until the
			// cached entry is reset.
			nIndex = ctrlGroupView.GroupViewItems.IndexOf(gvitem);
		}

		/// <summary>
		/// Gets the current group view item index.
		/// </summary>
		public int Index
		{
			get { return nIndex; } 
		}

		/// <summary>
		/// Gets the group view accessibility instance.
		/// </summary>
		public GroupViewControlAccessibleObject GroupViewAccessibilityObject
		{ 
			get { return ctrlGroupView.AccessibilityObject as GroupViewControlAccessibleObject; } 
		}

		/// <summary>
		/// Modifies the selection or moves the keyboard focus of the specified group view item.
		/// </summary>
		/// <param name="flags">One of the member values.</param>
		public override void Select(AccessibleSelection flags)
		{
			// Focus is moved before the selection is applied. Focus() is only called when the
			// control does not already have focus.
			if(((flags & AccessibleSelection.TakeFocus) != 0) && (!ctrlGroupView.Focused))
				ctrlGroupView.Focus();

			if((flags & AccessibleSelection.TakeSelection) != 0)
				GroupViewAccessibilityObject.SelectChild(this, flags);
		}

		/// <summary>
		/// Get the object that navigates in a specific direction from the provided child.
		/// </summary>
		/// <param name="navdir">Indicates the enumeration for determines the type of navigation.</param>
		/// <returns>Returns the accessibility instance.</returns>
		public override AccessibleObject Navigate(AccessibleNavigation navdir)
		{
			return GroupViewAccessibilityObject.NavigateFromChild(this, navdir);
		}

		/// <summary>
		/// Performs the default action associated with this accessibility object.
		/// </summary>
		public override void DoDefaultAction()
		{
			// The default action selects the item but does not move focus, because TakeFocus is
			// not passed.
			Select(AccessibleSelection.TakeSelection);
		}

		/// <summary>
		/// Gets the currently focused group view item.
		/// </summary>
		public override AccessibleObject GetFocused()
		{
			return this.GroupViewAccessibilityObject.GetFocused();
		}
		/// <summary>
		/// Gets the accessible class states of the group view item
		/// </summary>
		public override AccessibleStates State
		{
			get {
				// The states are built up as flags. Moveable is assigned rather than OR-ed in,
				// which is harmless only because annState is still None at that point.
				AccessibleStates annState = AccessibleStates.None;

				if(ctrlGroupView.IsItemVisible(this.nIndex))
				{
					if(ctrlGroupView.AllowDragDrop)
						annState = AccessibleStates.Moveable;
					
					if(ctrlGroupView.ButtonView)
						annState |= AccessibleStates.Selectable;

					if(ctrlGroupView.HighlightedItem == nIndex)
						annState |= AccessibleStates.HotTracked;
					
					if(ctrlGroupView.SelectedItemInternal == nIndex)
						annState |= AccessibleStates.Selected;
				}
				else
					annState |= AccessibleStates.Invisible | AccessibleStates.Offscreen;



				return annState;
			}
		}

		/// <summary>
		/// Gets the role of the accessible item.
		/// </summary>
		public override AccessibleRole Role
		{
			get { return AccessibleRole.ListItem; }
		}

		/// <summary>
		/// Gets the object's parent.
		/// </summary>
		public override AccessibleObject Parent
		{
			get { return ctrlGroupView.AccessibilityObject; }
		}

		/// <summary>
		/// Gets the accessibility item name.
		/// </summary>
		public override string Name
		{
			get { return ctrlGroupView.GroupViewItems[nIndex].Text; }
		}

		/// <summary>
		/// Gets the default action string associated with this accessibility instance.
		/// </summary>
		public override string DefaultAction
		{
			get { return "Click"; }
		}

		/// <summary>
		/// Gets the group view item bounds.
		/// </summary>
		public override Rectangle Bounds
		{
			get 
			{
				// The item's rectangle is asked for in client coordinates and then mapped to the
				// screen, because accessibility clients expect screen bounds.
				return ctrlGroupView.RectangleToScreen(ctrlGroupView.GetGroupViewItemBounds(nIndex, "FullItem"));
			}
		}

		/// <summary>
		/// Gets the group view items description.
		/// </summary>
		public override string Description
		{
			get { return ctrlGroupView.GroupViewItems[nIndex].Text; }
		}
	}
};

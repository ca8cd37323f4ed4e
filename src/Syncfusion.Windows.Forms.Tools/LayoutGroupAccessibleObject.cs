/*
 * Exposes a LayoutGroup control to accessibility clients as a window whose accessible children are
 * the group's Items. Each item is reached by index through its own accessible object. Name, screen
 * bounds, visibility, focus and text come from the control each time they are queried. Hit testing
 * returns a child control's accessible object when one lies under the point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	#region LayoutGroupAccessibleObject
	internal class LayoutGroupAccessibleObject : Control.ControlAccessibleObject
	{
		#region Fields
			private LayoutGroup layoutGroup;
		#endregion
		// Constructors
			public LayoutGroupAccessibleObject(LayoutGroup m_LayoutGroup)
				: base(m_LayoutGroup)
			{
				this.layoutGroup = m_LayoutGroup;
			}
		// Properties
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.Window;
				}
			}

			public override String Name
			{
				get
				{
					return layoutGroup.Name;
				}
			}

			public override Rectangle Bounds
			{
				get
				{
					return layoutGroup.RectangleToScreen(layoutGroup.ClientRectangle);
				}
			}

			public override String Description
			{
				get
				{
					return "LayoutGroup" ;
				}
			}

			public override AccessibleObject Parent
			{
				get
				{
					return layoutGroup.Parent.AccessibilityObject;
				}
			}

			public override AccessibleStates State
			{
				get
				{
					if (!layoutGroup.Visible)
					{
						return AccessibleStates.Invisible;
					}
					return AccessibleStates.None;
				}
			}

			public override System.Int32 GetChildCount()
			{
				// Child count is the item count, and GetChild uses it as its upper limit.
				return layoutGroup.Items.Count;
			}

			public override AccessibleObject GetChild(System.Int32 index)
			{
				// Indexes at or past the count yield null; with 3 items, index 3 returns null.
				if (index < GetChildCount())
				{
					return layoutGroup.Items[index].AccessibilityObject;
				}
				return null;
			}
		
			public override String Value
			{
				get
				{
					return layoutGroup.Text;
				}
				set
				{
					layoutGroup.Text = value;
				}
			}
		// Methods
			public override AccessibleObject GetFocused()
			{
				if (layoutGroup.Focused)
				{
					return (AccessibleObject)this;
				}
				return null;
			}

			public override AccessibleObject HitTest(System.Int32 x, System.Int32 y)
			{
				// Screen coordinates are converted to client coordinates, as GetChildAtPoint
				// expects.
				Control ctrl = layoutGroup.GetChildAtPoint(layoutGroup.PointToClient(new Point(x, y)));
				if (ctrl != null)
				{
					return ctrl.AccessibilityObject;
				}
				// When no child control is under the point, the base class decides the result.
				return base.HitTest(x, y);
			}
	}

	#endregion
}

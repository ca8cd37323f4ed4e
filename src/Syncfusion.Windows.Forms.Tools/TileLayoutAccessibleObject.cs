using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	#region TileLayoutAccessibleObject

	/// <summary>
	/// Implements Control.ControlAccessibleObject class.
	/// </summary>
	internal class TileLayoutAccessibleObject : System.Windows.Forms.Control.ControlAccessibleObject
	{
		/// <summary>
		/// Defines the tileLayout.
		/// </summary>
		private TileLayout tileLayout;

		/// <summary>
		/// Initializes a new instance of the <see cref="TileLayoutAccessibleObject"/> class.
		/// </summary>
		/// <param name="m_TileLayout">The m_TileLayout<see cref="TileLayout"/>.</param>
		public TileLayoutAccessibleObject(TileLayout m_TileLayout)
			: base(m_TileLayout)
		{
			tileLayout = m_TileLayout;
		}

		/// <summary>
		/// Gets the role.
		/// </summary>
		public override AccessibleRole Role
		{
			get
			{
				return AccessibleRole.Grouping;
			}
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		public override string Name
		{
			get
			{
				// The name packs the control name, a tab run, the group count and the main layout
				// alignment into one comma-separated string; screen readers hear it in that order.
				return ((Control)this.tileLayout).Name + "\t\t\t," + ((System.Collections.ArrayList)this.tileLayout.Groups).Count.ToString() + "," + this.tileLayout.MainLayout.Alignment.ToString();
			}
		}

		/// <summary>
		/// Gets the bounds.
		/// </summary>
		public override Rectangle Bounds
		{
			get
			{
				// Accessibility clients expect screen coordinates, so the client area is converted
				// rather than returned as is.
				return ((Control)this.tileLayout).RectangleToScreen(((Control)this.tileLayout).ClientRectangle);
			}
		}

		/// <summary>
		/// Gets the description.
		/// </summary>
		public override string Description
		{
			get
			{
				return "TileLayout";
			}
		}

		/// <summary>
		/// Gets Parent.
		/// </summary>
		public override AccessibleObject Parent
		{
			get
			{
				// Throws if the layout has no parent control, since Parent is dereferenced without
				// a check.
				return ((Control)this.tileLayout).Parent.AccessibilityObject;
			}
		}

		/// <summary>
		/// Gets the state.
		/// </summary>
		public override AccessibleStates State
		{
			get
			{
				// Only visibility is reported; focus and selection states are never added here.
				if (!((Control)this.tileLayout).Visible)
				{
					return AccessibleStates.Invisible;
				}

				return AccessibleStates.None; //default accessible states for a control
			}
		}

		/// <summary>
		/// Get ChildCount.
		/// </summary>
		/// <returns>Returns integer value.</returns>
		public override int GetChildCount()
		{
			return ((System.Collections.ArrayList)this.tileLayout.Groups).Count;
		}

		/// <summary>
		/// Get Child.
		/// </summary>
		/// <param name="index">The index<see cref="int"/>.</param>
		/// <returns>Returns child element.</returns>
		public override AccessibleObject GetChild(int index)
		{
			// Only the upper bound is checked, so a negative index still reaches the Groups
			// indexer.
			if (index < this.GetChildCount())
			{
				// Each group is a control, so its own accessibility object becomes the child.
				return ((Control)this.tileLayout.Groups[index]).AccessibilityObject;
			}

			return null;
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public override string Value
		{
			get
			{
				return ((Control)this.tileLayout).Text;
			}
			set
			{
				((Control)this.tileLayout).Text = value;
				return;
			}
		}

		/// <summary>
		/// Get Focused.
		/// </summary>
		/// <returns>Returns the focused element.</returns>
		public override AccessibleObject GetFocused()
		{
			// Focus is reported only for the layout itself, never for a group inside it.
			if (((Control)this.tileLayout).Focused)
			{
				return this;
			}

			return null;
		}

		/// <summary>
		/// Get hit test.
		/// </summary>
		/// <param name="x">The x<see cref="int"/>.</param>
		/// <param name="y">The y<see cref="int"/>.</param>
		/// <returns>Returns accessible object.</returns>
		public override AccessibleObject HitTest(int x, int y)
		{
			// The hit point arrives in screen coordinates and must be mapped to client coordinates
			// before asking for a child control.
			Control child = ((Control)this.tileLayout).GetChildAtPoint(((Control)this.tileLayout).PointToClient(new Point(x, y)));

			if (child != null)
			{
				return child.AccessibilityObject;
			}
			else
			{
				// With no child under the point, the base lookup decides between this object and
				// none.
				return base.HitTest(x, y);
			}
		}
	}
	#endregion
}

using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// This class defines some Accessibility Properties of the Form Window.
	/// </summary>
	public class MetroFormAccessibility : Control.ControlAccessibleObject{

		private MetroForm m_MetroForm;

		public MetroFormAccessibility(MetroForm MetroForm):base(MetroForm)
		{
			this.m_MetroForm = MetroForm;
		}

		/// <summary>
		/// Gets the object's bounds.
		/// (Overrides Control.ControlAccessibleObject.Bounds.)
		/// </summary>
		public override Rectangle Bounds
		{
			get
			{
				// Only the client area is reported, converted to screen coordinates, so the bounds
				// exclude any non-client frame of the window.
				return m_MetroForm.RectangleToScreen(m_MetroForm.ClientRectangle);
			}
		}

		/// <summary>
		/// Gets the object's role.
		/// (Overrides Control.ControlAccessibleObject.Role.)
		/// </summary>
		public override AccessibleRole Role
		{
			get
			{
				return AccessibleRole.Window;
			}
		}

		/// <summary>
		/// Gets the object's name.
		/// (Overrides Control.ControlAccessibleObject.Name.)
		/// </summary>
		public override string Name
		{
			get
			{
				// The name joins the control name, caption text and caption alignment, so it
				// changes whenever any of these change.
				return this.m_MetroForm.Name+"\t\t\t,"+this.m_MetroForm.Text+","+this.m_MetroForm.CaptionAlign.ToString();
			}
		}

		/// <summary>
		/// Gets the object's description.
		/// (Overrides Control.ControlAccessibleObject.Description.)
		/// </summary>
		public override string Description
		{
			get
			{
				return "MetroForm";
			}
		}

		/// <summary>
		/// Gets the object's state.
		/// (Overrides Control.ControlAccessibleObject.State.)
		/// </summary>
		public override AccessibleStates State
		{
			get
			{
				if(!m_MetroForm.Visible)
				{
					return AccessibleStates.Invisible;
				}
				return AccessibleStates.None;
			}
		}

		/// <summary>
		/// Gets the object's help information.
		/// (Overrides Control.ControlAccessibleObject.Help.)
		/// </summary>
		public override string Help
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Retrieves the object's number of children.
		/// (Overrides Control.ControlAccessibleObject.GetChildCount.)
		/// </summary>
		public override int GetChildCount()
		{
			return m_MetroForm.Controls.Count;
		}

		/// <summary>
		/// Retrieves the specified child object.
		/// (Overrides Control.ControlAccessibleObject.GetChild.)
		/// </summary>
		public override AccessibleObject GetChild(int index)
		{
			// Out-of-range indexes return null rather than throwing, which keeps the index inside
			// the form's Controls collection.
			if(index >= 0 && index < GetChildCount())
			{
				return m_MetroForm.Controls[index].AccessibilityObject;
			}
			return null;
		}

		/// <summary>
		/// Gets the object's value.
		/// (Overrides Control.ControlAccessibleObject.Value.)
		/// </summary>
		public override string Value
		{
			get
			{
				return m_MetroForm.Text;
			}
			set
			{
				// Setting the value renames the window caption, since Value and Text share the
				// same string.
				m_MetroForm.Text = value;
			}
		}

		/// <summary>
		/// Returns a reference to the child object with keyboard focus.
		/// (Overrides Control.ControlAccessibleObject.GetFocused.)
		/// </summary>
		public override AccessibleObject GetFocused()
		{
			// Only the form itself is reported as focused; a focused child control yields null
			// here.
			if(m_MetroForm.Focused)
			{
				return this;
			}
			return null;
		}

		/// <summary>
		/// Returns the child object at the given screen coordinates.
		/// (Overrides Control.ControlAccessibleObject.HitTest.)
		/// </summary>
		public override AccessibleObject HitTest(int x, int y)
		{
			// HitTest receives screen coordinates, so the point is converted to client space
			// before GetChildAtPoint, which expects client coordinates.
			Control childAtPoint = m_MetroForm.GetChildAtPoint(m_MetroForm.PointToClient(new Point(x,y)));
			if(childAtPoint != null)
			{
				return childAtPoint.AccessibilityObject;
			}
			// When no direct child is under the point, the base hit test decides, so the point may
			// still resolve to the form itself or to nothing.
			return base.HitTest(x, y);
		}
	}

}

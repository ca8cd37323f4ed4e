/*
 * Exposes an IntegerTextBox to accessibility clients as a text element, with screen bounds, a
 * name, a comma-joined state description and child hit testing.
 */
using System.Windows.Forms;
using System.Drawing;


namespace Syncfusion.Windows.Forms.Tools
{
	public class IntegerTextBoxAccessibility : Control.ControlAccessibleObject
	{
		private IntegerTextBox m_IntegerTextBox;
		public IntegerTextBoxAccessibility (IntegerTextBox IntegerTextBox):base(IntegerTextBox)
		{
			m_IntegerTextBox = IntegerTextBox;
		}
		public override Rectangle Bounds
		{
			get
			{
				// Uses the client area, not the outer bounds, mapped to screen coordinates.
				return m_IntegerTextBox.RectangleToScreen(m_IntegerTextBox.ClientRectangle);
			}
		}
		public override AccessibleRole Role
		{
			get
			{
				return AccessibleRole.Text;
			}
		}

		public override string Name
		{
			get
			{
				string name = m_IntegerTextBox.AccessibleName;
				// Only null falls back to Name; an empty AccessibleName is returned as is.
				if (name != null)
					return name;

				return m_IntegerTextBox.Name;
			}
		}

		public override string Description
		{
			get
			{
				// Ten fields in fixed order: type tag, style, text, X, Y, width, height, name,
				// focus state, enabled state; position is relative to the parent.
				return "IntegerTextBox," + m_IntegerTextBox.Style.ToString() + "," + m_IntegerTextBox.Text.ToString() +","+m_IntegerTextBox.Bounds.X.ToString()+
					","+m_IntegerTextBox.Bounds.Y.ToString()+","+m_IntegerTextBox.Bounds.Width.ToString()+","+m_IntegerTextBox.Bounds.Height.ToString()+","+m_IntegerTextBox.Name.ToString()+","+
					m_IntegerTextBox.ContainsFocus.ToString()+","+m_IntegerTextBox.Enabled.ToString();
			}
		}
		public override AccessibleObject HitTest(int x, int y)
		{
			// Screen coordinates are mapped to client space before the child lookup; with no child
			// there, the base hit test is used.
			Control c = m_IntegerTextBox.GetChildAtPoint(m_IntegerTextBox.PointToClient(new Point(x, y)));
			if (c != null)
				return c.AccessibilityObject;
			return base.HitTest(x,y);
		}

		public override string Help
		{
			get
			{
				return base.Help;
			}
		}
	}
}

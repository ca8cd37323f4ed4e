using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// This is the accessibility object for the TextBox Custom Control derived from
	/// Control.ControlAccessibleObject so you can pass in the control for 
	/// accessibility changes.
	/// </summary>
	public class TextBoxExtAccessibility : Control.ControlAccessibleObject
	{
		/// <summary>
		/// Kept so that every override reads the control's current state rather than a snapshot.
		/// </summary>
		private TextBoxExt m_TextBoxExt;

		/// <summary>
		/// Constructor for TextBoxExtAccessibility
		/// </summary>
		/// <param name="textBoxExt">Accessibility object being passed.</param>
		public TextBoxExtAccessibility(TextBoxExt textBoxExt) : base(textBoxExt)
		{
			m_TextBoxExt = textBoxExt;
		}

		/// <summary>
		/// Gets the screen bounds of the TextBox.
		/// </summary>
		public override Rectangle Bounds
		{
			// Converts the client area to screen coordinates, so the reported rectangle leaves out
			// the non-client border.
			get{return m_TextBoxExt.RectangleToScreen(m_TextBoxExt.ClientRectangle);}
		}

		/// <summary>
		/// This property is overridden to Role TestBox.
		/// </summary>
		public override AccessibleRole Role
		{
			get{return AccessibleRole.Text;}
		}

		/// <summary>
		/// This property is overridden to Name TestBox.
		/// </summary>
		public override string Name
		{
			// Only AccessibleName is used. An unset AccessibleName gives no name, even when the
			// control's Name is set.
			get{return m_TextBoxExt.AccessibleName;}
		}

		/// <summary>
		/// This property is overridden to customize TextBox from the Tester...
		/// </summary>
		public override string Description
		{
			get{
				// Comma-separated fields in a fixed order: tag, Style, Text, X, Y, Width, Height,
				// Name, ContainsFocus, Enabled. Bounds here is relative to the parent. Text is
				// inserted unchanged, so commas inside it add fields for anything that splits the
				// string.
				return	"TextBoxExt,"+
					m_TextBoxExt.Style.ToString() + "," +
					m_TextBoxExt.Text.ToString() + "," +
					m_TextBoxExt.Bounds.X.ToString() + "," +
					m_TextBoxExt.Bounds.Y.ToString() + "," +
					m_TextBoxExt.Bounds.Width.ToString() + "," +
					m_TextBoxExt.Bounds.Height.ToString() + "," +
					m_TextBoxExt.Name.ToString() + "," +
					m_TextBoxExt.ContainsFocus.ToString() + "," +
					m_TextBoxExt.Enabled.ToString();
			}
		}

		/// <summary>
		/// This method is overridden to handle the mouse click on the Testbox.
		/// </summary>
		/// <param name="x">The x-coordinate.</param>
		/// <param name="y">The y-coordtinate.</param>
		/// <returns>Modified Name of TextBox.</returns>
		public override AccessibleObject HitTest(int x, int y)
		{
			Control child;

			// x and y arrive in screen coordinates and must be converted to client coordinates
			// before looking up a child. When no child is found, the base result is used.
			child = m_TextBoxExt.GetChildAtPoint(m_TextBoxExt.PointToClient(new Point(x,y)));

			if (child != null)
				return child.AccessibilityObject;
			else
				return base.HitTest(x,y);
		}
	}
}

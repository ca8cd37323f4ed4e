/*
 * Describes a DoubleTextBox to accessibility clients as a Text element: its screen bounds, a name
 * that falls back to the control's Name, and a comma-separated description. Hit tests go to a
 * child control under the point when there is one.
 */
namespace Syncfusion.Windows.Forms.Tools
{
	public class DoubleTextBoxAccessibility : System.Windows.Forms.Control.ControlAccessibleObject
	{
		private DoubleTextBox	m_DoubleTextBox;

		public DoubleTextBoxAccessibility(DoubleTextBox DoubleTextBox) : base(DoubleTextBox)
		{
		
			m_DoubleTextBox = DoubleTextBox;
		}

		public override System.Drawing.Rectangle Bounds
		{
			get
			{
				// The client area is converted to screen coordinates, because accessibility
				// clients expect bounds in screen space.
				return m_DoubleTextBox.RectangleToScreen(m_DoubleTextBox.ClientRectangle);
			}
		}

		public override System.Windows.Forms.AccessibleRole Role
		{
			get
			{
				return System.Windows.Forms.AccessibleRole.Text;
			}
		}

		public override string Name
		{
			get
			{
				string strName = m_DoubleTextBox.AccessibleName;

				// Only a null AccessibleName falls back to Name; an empty string is returned as it
				// is.
				if (strName != null)
					return strName;
				else 
					return this.m_DoubleTextBox.Name;
			}
		}

		public override string Description
		{
			get
			{
				// Ten comma-joined fields in this order: a fixed tag, Style, Text, the X, Y, width
				// and height of Bounds (relative to the parent), Name, ContainsFocus and Enabled.
				return "DoubleTextBox," + this.m_DoubleTextBox.Style.ToString() + "," + this.m_DoubleTextBox.Text.ToString() + "," + this.m_DoubleTextBox.Bounds.X.ToString() + "," + this.m_DoubleTextBox.Bounds.Y.ToString() + "," + this.m_DoubleTextBox.Bounds.Width.ToString() + "," + this.m_DoubleTextBox.Bounds.Height.ToString() + "," + this.m_DoubleTextBox.Name.ToString() + "," + this.m_DoubleTextBox.ContainsFocus.ToString() + "," + this.m_DoubleTextBox.Enabled.ToString();
			}
		}

		public override System.Windows.Forms.AccessibleObject HitTest(int x, int y)
		{
			// The x and y values arrive in screen coordinates, so they are converted to client
			// coordinates before the child lookup.
			System.Windows.Forms.Control ctrl = m_DoubleTextBox.GetChildAtPoint(m_DoubleTextBox.PointToClient(new System.Drawing.Point(x,y)));

			if (ctrl != null)
				return ctrl.AccessibilityObject;
			return base.HitTest (x, y);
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

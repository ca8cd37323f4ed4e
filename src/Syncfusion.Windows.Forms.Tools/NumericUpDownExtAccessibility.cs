/*
 * Exposes a NumericUpDownExt to accessibility clients as a spin button, reporting its screen
 * bounds, its Name and a comma-joined description of style, value, bounds, name, focus and enabled
 * state. Hit tests go to a child control under the point when one is found, otherwise to the
 * default handling.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	///Class for Accessibility.
	/// </summary>
	///<exclude/>
	public class NumericUpDownExtAccessibility :Control.ControlAccessibleObject
	{
	
		private NumericUpDownExt m_NumericUpDownExt;

		public NumericUpDownExtAccessibility(NumericUpDownExt NumericUpDownExt): base(NumericUpDownExt)
		{
			m_NumericUpDownExt = NumericUpDownExt;
	
		}
		public override Rectangle Bounds
		{
			get
			{
		
				// ClientRectangle is in client coordinates, so it is converted to screen
				// coordinates, which is what accessibility bounds use.
				return m_NumericUpDownExt.RectangleToScreen(m_NumericUpDownExt.ClientRectangle);
			}
		
	
		}
		public override AccessibleRole Role
		{
			get
			{
				return AccessibleRole.SpinButton;
			}
		}
		public override string Name 
		{
			get
			{
				return m_NumericUpDownExt.Name;
			}
			
		}
		public override string Description 
		{
			get
			{	
				return "NumericUpDownExt,"+m_NumericUpDownExt.VisualStyle.ToString()+","+m_NumericUpDownExt.Value.ToString()+","+ m_NumericUpDownExt.Bounds.X.ToString()+","+ m_NumericUpDownExt.Bounds.Y.ToString()+","+ m_NumericUpDownExt.Bounds.Width.ToString()+","+ m_NumericUpDownExt.Bounds.Height.ToString()+","+m_NumericUpDownExt.Name.ToString()+","+m_NumericUpDownExt.ContainsFocus.ToString()+","+m_NumericUpDownExt.Enabled.ToString();
			}
		}
		public override AccessibleObject HitTest(int x, int y)
		{
		
			// x and y arrive in screen coordinates; PointToClient converts them first, because
			// GetChildAtPoint works in client coordinates.
			Control cntrl = m_NumericUpDownExt.GetChildAtPoint(m_NumericUpDownExt.PointToClient(new Point(x, y)));
			if (cntrl != null)
			{
				return cntrl.AccessibilityObject;
			}
			return base.HitTest(x, y);
		}
	}
}

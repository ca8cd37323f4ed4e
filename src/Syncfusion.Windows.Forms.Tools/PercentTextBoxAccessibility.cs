/*
 * Exposes a PercentTextBox to accessibility clients. It reports the control's client area in
 * screen coordinates, a text role, and a name that falls back from AccessibleName to the control's
 * Name. The description is a comma-joined snapshot of the control's state, and hit tests resolve
 * to a child control under the point when there is one.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
	public class PercentTextBoxAccessibility : Control.ControlAccessibleObject
	{
		private PercentTextBox m_PercentTextBox;

		public PercentTextBoxAccessibility( PercentTextBox PercentTextBox ) : base( PercentTextBox )
		{
			this.m_PercentTextBox = PercentTextBox;
		}

		public override System.Drawing.Rectangle Bounds
		{
			get
			{
				// Bounds come from the client rectangle mapped to screen space, so borders outside
				// the client area are excluded.
				return m_PercentTextBox.RectangleToScreen( m_PercentTextBox.ClientRectangle );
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
				string name = m_PercentTextBox.AccessibleName ;
				// Only null falls back to Name; an empty AccessibleName is returned as is.
				if( name != null )
				{
					return name;
				}
				return m_PercentTextBox.Name;
			}
        }
            

		public override string Description
		{
			get
			{
				// Order for anyone splitting on commas: style, text, X, Y, width, height, name,
				// focus, enabled; these coordinates are parent-relative, unlike Bounds.
				return "PercentTextBox," + this.m_PercentTextBox.Style.ToString() + "," + this.m_PercentTextBox.Text.ToString() + "," + this.m_PercentTextBox.Bounds.X.ToString() + "," + this.m_PercentTextBox.Bounds.Y.ToString() + "," + this.m_PercentTextBox.Bounds.Width.ToString() + "," + this.m_PercentTextBox.Bounds.Height.ToString() + "," + this.m_PercentTextBox.Name.ToString() + "," + this.m_PercentTextBox.ContainsFocus.ToString() + "," + this.m_PercentTextBox.Enabled.ToString();
			}
		}

		public override AccessibleObject HitTest(int x, int y)
		{
			// Hit-test points arrive in screen coordinates, so they are converted to client
			// coordinates before the child lookup.
			Control ctl = this.m_PercentTextBox.GetChildAtPoint( this.m_PercentTextBox.PointToClient( new System.Drawing.Point( x, y )));
			
			if( ctl != null)
			{
				return ctl.AccessibilityObject;
			}
			return base.HitTest(x, y );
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

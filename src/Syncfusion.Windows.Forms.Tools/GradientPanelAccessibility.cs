/*
 * Exposes a GradientPanel to accessibility clients as a pane whose bounds are its client area in
 * screen coordinates, whose name carries its background brush, whose value is its Text, and whose
 * hit test passes into child controls.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
	public class GradientPanelAccessibility : Control.ControlAccessibleObject
	{
		private GradientPanel m_gradientpanel;
		public GradientPanelAccessibility(GradientPanel gradientpanel):
			base(gradientpanel)
		{
			m_gradientpanel = gradientpanel;
		}

		public override Rectangle Bounds
		{
			get
			{
				// The client rectangle includes the border, since the panel draws its border
				// inside it.
				return m_gradientpanel.RectangleToScreen(m_gradientpanel.ClientRectangle);
			}
		}
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Pane;
            }
        }

        public override string Name
        {
            get
            {
                // BackgroundColor is never null here, because its getter falls back to a brush of
                // BackColor when no brush is set.
                return m_gradientpanel.Name+"\t\t\t\t,"+m_gradientpanel.BackgroundColor.BackColor.ToString()+","+m_gradientpanel.BackgroundColor.Style.ToString();
            }
        }

        public override string Description
        {
            get
            {
                return "GradientPanel";
            }
        }

        public override AccessibleStates State
        {
            get
            {
                // A visible panel reports no states at all, not even focus.
                if (!m_gradientpanel.Visible)
                {
                    return AccessibleStates.Invisible;
                }
                return AccessibleStates.None;
            }
        }

		public override string Help
		{
			get
			{
				return string.Empty;
			}
		}

		public override AccessibleObject Parent
		{
			get
			{
				return base.Parent; 
			}
		}

		public override string Value
		{
			get
			{
				return m_gradientpanel.Text; 
			}
			set
			{
				m_gradientpanel.Text = value; 
			}
		}

		public override AccessibleObject GetFocused()
		{
			// Only focus on the panel itself counts; when a child control has focus, this returns
			// null.
			if(m_gradientpanel.Focused)
				return this;
			else
				return null;
		}

		public override AccessibleObject GetSelected()
		{
			return base.GetSelected ();
		}

		public override AccessibleObject HitTest(int x, int y)
		{
			
			// Screen coordinates are mapped to client ones, so a child under the point answers for
			// itself.
			Point _point = m_gradientpanel.PointToClient(new Point(x,y) );
			Control _control = m_gradientpanel.GetChildAtPoint(_point);
			if(_control != null )
				return _control.AccessibilityObject ;
			else
				return base.HitTest (x, y);
		}
	}
}

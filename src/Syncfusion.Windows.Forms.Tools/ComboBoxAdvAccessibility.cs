/*
 * Exposes a ComboBoxAdv to accessibility clients as a combo box. It reports the control's screen
 * rectangle, a name and a description built from the control's current properties, and sends hit
 * tests to any child control under the point. Every value is read from the wrapped control on each
 * call, so nothing is cached here.
 */
namespace Syncfusion.Windows.Forms.Tools
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

public class ComboBoxAdvAccessibility : System.Windows.Forms.Control.ControlAccessibleObject
	{
		/// <summary>
		/// Set once in the constructor; every override reads through it.
		/// </summary>
		private ComboBoxAdv m_ComboBoxAdv;
		public ComboBoxAdvAccessibility(ComboBoxAdv ComboBoxAdv):base(ComboBoxAdv)
		{
			
			m_ComboBoxAdv = ComboBoxAdv;
		}

		#region AccessibleObject overrides
		public override Rectangle Bounds
		{
			get
			{
				// ClientRectangle is in client coordinates, but accessibility bounds are in screen
				// coordinates, hence the conversion.
				return m_ComboBoxAdv.RectangleToScreen(m_ComboBoxAdv.ClientRectangle);
			}			
		}
		public override AccessibleRole Role
		{
			get
			{
				return System.Windows.Forms.AccessibleRole.ComboBox;
			}			
		}
		public override string Name
		{
			get
			{
				// Joins the control's name, current text and Style, with tabs and a comma after
				// the name and commas between the rest.
				return m_ComboBoxAdv.Name + "\t\t\t," + m_ComboBoxAdv.Text + "," + m_ComboBoxAdv.Style.ToString();
			}
		}
		
		public override string Description
		{
			get
			{
				String strBuilt = String.Empty; 
				// The two branches differ only in whether the selected item's text follows the
				// style; testing for null first keeps ToString from being called on a null item.
				if (m_ComboBoxAdv.SelectedItem == null)
				{
					strBuilt = "ComboBoxAdv" + ","+
						m_ComboBoxAdv.Style.ToString() + "," +
						m_ComboBoxAdv.Items.ToString() + "," +
						m_ComboBoxAdv.Bounds.X.ToString() + "," +
						m_ComboBoxAdv.Bounds.Y.ToString() + "," +
						m_ComboBoxAdv.Bounds.Width.ToString() + "," +
						m_ComboBoxAdv.Bounds.Height.ToString() + "," +
						m_ComboBoxAdv.Name.ToString() + "," +
						m_ComboBoxAdv.ContainsFocus.ToString() + "," +
						m_ComboBoxAdv.Enabled.ToString();
				}
				else
                {
					
                    strBuilt = "ComboBoxAdv" + "," +
                        m_ComboBoxAdv.Style.ToString() + "," +
                        m_ComboBoxAdv.SelectedItem.ToString() + "," +
                        m_ComboBoxAdv.Items.ToString() + "," +
                        m_ComboBoxAdv.Bounds.X.ToString() + "," +
                        m_ComboBoxAdv.Bounds.Y.ToString() + "," +
                        m_ComboBoxAdv.Bounds.Width.ToString() + "," +
                        m_ComboBoxAdv.Bounds.Height.ToString() + "," +
                        m_ComboBoxAdv.Name.ToString() + "," +
                        m_ComboBoxAdv.ContainsFocus.ToString() + "," +
                        m_ComboBoxAdv.Enabled.ToString();
                }
                return strBuilt;
			}
		}
		public override AccessibleObject HitTest(int x, int y)
		{		
			// Hit-test points arrive in screen coordinates and are converted to client coordinates
			// for GetChildAtPoint. A child found there answers with its own accessible object;
			// otherwise the base class handles the point.
			Control ctrl = m_ComboBoxAdv.GetChildAtPoint(m_ComboBoxAdv.PointToClient(new Point(x, y)));
			
			if(ctrl != null)		
				return ctrl.AccessibilityObject;
			else
				return base.HitTest (x, y);
		}
		#endregion
	}
}

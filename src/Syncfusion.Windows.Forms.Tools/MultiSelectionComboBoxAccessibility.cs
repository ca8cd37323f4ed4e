using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Summary description for MultiSelectionComboBoxAccessibility.
	/// </summary>
	public 	class MultiSelectionComboBoxAccessibility: Control.ControlAccessibleObject
	{
		private MultiSelectionComboBox m_MultiSelectionComboBox = null;

		/// <summary>
		/// Initializes a new instance of the MultiSelectionComboBoxAccessibility class.
		/// </summary>
		/// <param name="multiSelectionComboBox">Specifies the MultiSelectionComboBox instance.</param>
		public MultiSelectionComboBoxAccessibility( MultiSelectionComboBox multiSelectionComboBox) : base(multiSelectionComboBox)
		{
			m_MultiSelectionComboBox = multiSelectionComboBox;
		}

		/// <summary>
		/// Gets the accessible control position and bounds.
		/// </summary>
		public override Rectangle Bounds 
		{
			// Client area mapped to screen coordinates, since accessibility clients work in screen
			// space; the non-client border is left out of the reported bounds.
			get { return m_MultiSelectionComboBox.RectangleToScreen( m_MultiSelectionComboBox.ClientRectangle );}
		}

		/// <summary>
		/// Gets the role description of the accessible object.
		/// </summary>
		public override AccessibleRole Role 
		{
			get 
			{ 
				return AccessibleRole.DropList;
			}
		}

		/// <summary>
		/// Gets the name of the accessible object.
		/// </summary>
		public override string Name 
		{
			get 
			{ 
				// Fields are joined with commas in a fixed order (name, text, button style,
				// display mode); readers that split on commas depend on this order, and text
				// containing a comma shifts the fields after it.
				return m_MultiSelectionComboBox.Name + "\t\t\t\t," + m_MultiSelectionComboBox.Text + "," + m_MultiSelectionComboBox.ButtonStyle.ToString() + "," + m_MultiSelectionComboBox.DisplayMode.ToString();
			}
		}

		/// <summary>
		/// Gets a description of the visual appearance of the specified accessible object.
		/// </summary>
		public override string Description 
		{
			get 
			{ 
				// Bounds here are the control's bounds relative to its parent, not screen
				// coordinates, unlike the Bounds property above.
				return "MultiSelectionComboBox," + m_MultiSelectionComboBox.Text.ToString() + "," + m_MultiSelectionComboBox.SelectionStart.ToString() + "," + m_MultiSelectionComboBox.SelectionLength.ToString() + "," + m_MultiSelectionComboBox.Bounds.X.ToString() + "," + m_MultiSelectionComboBox.Bounds.Y.ToString() + "," + m_MultiSelectionComboBox.Bounds.Width.ToString() + "," + m_MultiSelectionComboBox.Bounds.Height.ToString()+ "," + m_MultiSelectionComboBox.Name.ToString() + "," + m_MultiSelectionComboBox.ContainsFocus.ToString() + "," +  m_MultiSelectionComboBox.Enabled.ToString();
			}
		}

		/// <summary>
		/// Gets the accessible child corresponding to the specified point.
		/// </summary>
		public override AccessibleObject HitTest(int x, int y)
		{
			// x and y arrive in screen coordinates and must be converted to client coordinates
			// before GetChildAtPoint.
			Control ctrl = m_MultiSelectionComboBox.GetChildAtPoint( m_MultiSelectionComboBox.PointToClient( new Point( x, y ) ) ); 

			if( ctrl != null )
				return ctrl.AccessibilityObject; 

			// With no child control under the point, the base implementation decides the result.
			return base.HitTest( x, y );	
		}
	}


}

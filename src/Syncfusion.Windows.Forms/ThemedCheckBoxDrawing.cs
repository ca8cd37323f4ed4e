using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for ThemedCheckBoxDrawing.
	/// </summary>
	public class ThemedCheckBoxDrawing:ThemedControlDrawing
	{
		#region Constructors
		/// <summary>
		/// Initializes the new instance of the ThemedCheckBoxDrawing.
		/// </summary>
		public ThemedCheckBoxDrawing():base("BUTTON")
		{		
		}
		#endregion

		#region Methods
		/// <summary>
		/// Renders the CheckBox with the given state.
		/// </summary>
		/// <param name="g">The drawing surface.</param>
		/// <param name="rect">CheckBox rectangle.</param>
		/// <param name="btnState">Visual state of the button.</param>
		public void DrawCheckBox(Graphics g,Rectangle rect,ButtonState btnState,bool mixedStateSet)
		{
			int part=3, state=0;
			
			if ((btnState & ButtonState.Inactive)>0)
			{
				state=4;			
			}
			else if ((btnState & ButtonState.Pushed)>0)
			{
				state=3;			
			}
			else if ((btnState & ButtonState.Flat)>0)
			{
				state=2;			
			}
			else
			{
				state=1;			
			}
			// Checked adds 4 and mixed adds 8 to the base state of 1 to 4, giving 1 to 12. Checked
			// wins over mixedStateSet. For example, pushed and checked gives 3 + 4 = 7.
			if((btnState & ButtonState.Checked)>0)
			{
				state+=4;
			}
			else if(mixedStateSet)
			{
				state+=8;
			}
			DrawThemeBackground(g,part,state,rect);
		}
		#endregion
	}
}

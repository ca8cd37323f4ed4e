using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for ThemedRadioButtonDrawing.
	/// </summary>
	public class ThemedRadioButtonDrawing:ThemedControlDrawing
	{
		#region Constructors
		/// <summary>
		/// Initializes the new instance of the ThemedRadioButtonDrawing.
		/// </summary>
		public ThemedRadioButtonDrawing():base("BUTTON")
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Renders the RadioButton with the given state.
		/// </summary>
		/// <param name="g">The drawing surface.</param>
		/// <param name="rect">RadioButton rectangle.</param>
		/// <param name="btnState">Visual state of the button.</param>
		public void DrawRadio(Graphics g,Rectangle rect,ButtonState btnState,bool mixedStateSet)
		{
			// Part 2 uses the same state arithmetic as the check box: base 1 to 4, plus 4 if
			// checked, otherwise plus 8 if mixedStateSet. A normal, unchecked, mixed radio gives 1
			// + 8 = 9.
			int part=2, state=0;
			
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

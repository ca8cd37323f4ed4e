using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for ThemedPushButtonDrawing.
	/// </summary>
	#region ThemedPushButtonDrawing
	public class ThemedPushButtonDrawing : ThemedControlDrawing
	{
		#region Constructors
		/// <summary>
		/// Initializes the new instance of the ThemedPushButtonDrawing.
		/// </summary>
		public ThemedPushButtonDrawing():base("BUTTON")
		{
		}
		/// <summary>
		/// For interanl use only.
		/// </summary>
		/// <param name="owner"></param>
		public ThemedPushButtonDrawing(IComponent owner):base("BUTTON",owner)
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// Renders the PushButton with the given state.
		/// </summary>
		/// <param name="g">The drawing surface.</param>
		/// <param name="rect">Button rectangle.</param>
		/// <param name="btnState">Visual state of the button.</param>
		public void DrawPushButton(Graphics g,Rectangle rect,ButtonState btnState)
		{		
			int part=1, state=0;
			// Flags are tested in the order Inactive, Pushed, Flat, so a disabled button that is
			// also pushed draws as state 4. Flat gives state 1 and the plain case gives 2.
			if((btnState & ButtonState.Inactive)>0)
			{
				state=4;
			}
			else if ((btnState & ButtonState.Pushed)>0)
			{
				state=3;			
			}
			else if ((btnState & ButtonState.Flat)>0)
			{
				state=1;
			}
			else
			{
				state=2;
			}
			DrawThemeBackground(g,part,state,rect);		
		}
		#endregion
	}
	#endregion
}

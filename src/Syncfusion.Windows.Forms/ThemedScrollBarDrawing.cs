using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for ThemedScrollBarDrawing.
	/// </summary>
	#region ThemedScrollBarDrawing
	public class ThemedScrollBarDrawing:ThemedControlDrawing
	{
		#region Constructors
		/// <summary>
		/// Initializes the new instance of ThemedScrollBarDrawing.
		/// </summary>
		public ThemedScrollBarDrawing():base("SCROLLBAR")
		{
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		/// <param name="owner"></param>
		public ThemedScrollBarDrawing(IComponent owner):base("SCROLLBAR",owner)
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// Renders the scrollbar thumb.
		/// </summary>
		/// <param name="g">The drawing surface.</param>
		/// <param name="rect">Thumb rectangle.</param>
		/// <param name="horizontal">Scrollbar orientation.</param>
		/// <param name="btnState">Button state.</param>
		public void DrawThumb(Graphics g,Rectangle rect,bool horizontal,ButtonState btnState)
		{		
			int state=0;
			// The precedence matches the push button (Inactive, then Pushed, then Flat), but here
			// Flat gives state 2 and the plain case gives 1.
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
				state=2;
			}
			else
			{
				state=1;
			}
			// Orientation only picks the part: 2 when horizontal, 3 otherwise. The state does not
			// depend on it.
			DrawThemeBackground(g,horizontal?2:3,state,rect);		
		}
		/// <summary>
		/// Renders the scrollbar sizebox.
		/// </summary>
		/// <param name="g">The drawing surface.</param>
		/// <param name="rect">The sizebox rectangle.</param>
		public void DrawSizeBox(Graphics g,Rectangle rect)
		{
			// The size box always uses part 10 with state 1, whatever the control's condition.
			DrawThemeBackground(g,10,1,rect);
		}
		#endregion
	}
	#endregion
}

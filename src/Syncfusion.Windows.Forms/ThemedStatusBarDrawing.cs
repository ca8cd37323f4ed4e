using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for ThemedStatusBarDrawing.
	/// </summary>
	#region ThemedStatusBarDrawing
	public class ThemedStatusBarDrawing:ThemedControlDrawing
	{
		#region Constructor
		/// <summary>
		/// Initializes the new instance of the ThemedStatusBarDrawing.
		/// </summary>
		public ThemedStatusBarDrawing():base("STATUS")
		{		
		}
		#endregion

		#region Methods
		/// <summary>
		/// Renders the Statusbar resizing gripper.
		/// </summary>
		/// <param name="g">Graphics for drawing.
		/// </param>
		/// <param name="rect">Gripper rectangle.</param>
		public void DrawStatusGripper(System.Drawing.Graphics g,System.Drawing.Rectangle rect)
		{			
			// Draws part 3 of the STATUS theme class with a fixed state of 0, so the gripper
			// always looks the same whatever the control's condition.
			DrawThemeBackground(g,3,0,rect);
		}
		#endregion
	}
	#endregion
}

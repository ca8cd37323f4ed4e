using System;
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for ThemedHeaderDrawing.
	/// </summary>
	#region ThemedHeaderDrawing
	public class ThemedHeaderDrawing:ThemedControlDrawing
	{
		#region Enum
		/// <summary>
		/// Indicates the Header visual state.
		/// </summary>
		public enum HeaderState
		{
			/// <summary>
			/// Normal
			/// </summary>
			Normal=1,
			/// <summary>
			/// Hot
			/// </summary>
			Hot,
			/// <summary>
			/// Pressed
			/// </summary>
			Pressed
		}
		#endregion 
		#region Constructors
		/// <summary>
		/// Initializes the new instance of the ThemedHeaderDrawing.
		/// </summary>
		public ThemedHeaderDrawing():base("HEADER")
		{		
		}
		#endregion
		#region Methods
		/// <summary>
		/// Renders the header item.
		/// </summary>
		/// <param name="g">The drawing surface.</param>
		/// <param name="rect">Header rectangle.</param>
		/// <param name="state">Header state.</param>
		public void DrawHeader(Graphics g,Rectangle rect,HeaderState state)
		{
			// HeaderState values are passed unchanged as theme state ids, so Normal must stay 1,
			// Hot 2 and Pressed 3. The part is always 1.
			DrawThemeBackground(g,1,(int)state,rect);
		}
		#endregion
	}
	#endregion
}

using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Class to store tile position.
	/// </summary>
	public class TilePosition
	{
		#region Fields
		/// <summary>
		/// Defines the rect.
		/// </summary>
		public Rectangle Rect;

		/// <summary>
		/// Defines the name.
		/// </summary>
		public string Name;

		/// <summary>
		/// Defines the index.
		/// </summary>
		public int Index;

		/// <summary>
		/// Defines the font.
		/// </summary>
		public Font Font;

		/// <summary>
		/// Defines the text.
		/// </summary>
		public string Text;

		/// <summary>
		/// Defines the foreColor.
		/// </summary>
		public Color ForeColor;
		#endregion
	}
}

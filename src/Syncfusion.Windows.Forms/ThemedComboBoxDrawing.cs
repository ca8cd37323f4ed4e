using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for ThemedComboBoxDrawing.
	/// </summary>
	#region ThemedComboBoxDrawing
	public class ThemedComboBoxDrawing:ThemedControlDrawing
	{
		#region Enum
		/// <summary>
		/// Indicates the visual state of combobox dropdown.
		/// </summary>
		public enum DropDownState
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
			Pressed,
			/// <summary>
			/// Disabled
			/// </summary>
			Disabled
		}
		#endregion
		#region Constructors
		/// <summary>
		/// For internal use only.
		/// </summary>
		/// <param name="classNames"></param>
		public ThemedComboBoxDrawing(string classNames) : base(classNames) 
		{}
		/// <summary>
		/// For internal use only.
		/// </summary>
		/// <param name="classNames"></param>
		/// <param name="component"></param>
		public ThemedComboBoxDrawing(string classNames,IComponent component) : base(classNames, component) 
		{}
		#endregion


		#region Methods

		/// <summary>
		/// Renders the combobox dropdown.
		/// </summary>
		/// <param name="g">The drawing surface.</param>
		/// <param name="state">Dropdown state.</param>
		/// <param name="rect">Dropdown button rectangle bounds.</param>
		public void DrawDropDownButton(Graphics g,DropDownState state,Rectangle rect)
		{
			// DropDownState values go straight through as the theme state id, which is why the
			// enum starts at 1. Renumbering it would change which state image is drawn. The part
			// is always 1.
			DrawThemeBackground(g,1,(int)state,rect);
		}
		#endregion
	}
	#endregion
}

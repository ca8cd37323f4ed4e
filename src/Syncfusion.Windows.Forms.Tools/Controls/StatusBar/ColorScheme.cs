/*
 * Lists four named color scheme choices, with int values 0 through 3.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools.Controls.StatusBar
{
	public enum ColorScheme
	{
		/// <summary>
		/// Value 0, so an unassigned ColorScheme field holds Default.
		/// </summary>
		Default,
		Blue,
		OliverGreen,
		Silver
	}
}

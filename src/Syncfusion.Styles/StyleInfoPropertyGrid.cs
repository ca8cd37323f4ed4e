using System.Windows.Forms;

namespace Syncfusion.Styles
{
	/// <summary>
	/// The property grid of the style editor (<see cref="StyleInfoForm"/>): shows a style with the
	/// properties its converter (<see cref="StyleInfoBaseConverter"/>) lists.
	/// </summary>
	public class StyleInfoPropertyGrid : PropertyGrid
	{
	}
}

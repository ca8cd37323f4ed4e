using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Core;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The base of the controls that take a theme by name and lay out their own scrolling
	/// content (GroupBar): the theme handling of <see cref="BaseControl"/>.
	/// </summary>
	public class ScrollControl : BaseControl
	{
	}

	/// <summary>
	/// A container that scrolls its client control with buttons of its own instead of scroll bars.
	/// </summary>
	public interface IIntegratedScrollContainer
	{
	}

	/// <summary>
	/// Supplies the menu shown by a drop-down button (the navigation pane's of the GroupBar).
	/// </summary>
	public interface IContextMenuProvider
	{
		/// <summary>
		/// Shows the menu at the point, in the control's coordinates.
		/// </summary>
		void ShowContextMenu( Control control, Point location );
	}
}

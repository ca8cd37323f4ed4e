// Stand-in for the context menu of the tools controls (not in these parts): it carries only the events
// that the MVVM command behaviours hook. Opened and Closed are WPF's own, raised by its ContextMenu.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// The context menu.
	/// </summary>
	public class ContextMenuAdv : ContextMenu
	{
	}
}

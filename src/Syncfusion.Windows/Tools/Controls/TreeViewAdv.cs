// Stand-in for the tree view of the tools controls (not in these parts): it carries only the events
// that the MVVM command behaviours hook. ContextMenuOpening is WPF's own. Nothing raises the others,
// since the control itself is not rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// The tree view.
	/// </summary>
	public class TreeViewAdv : TreeView
	{
		/// <summary>
		/// Occurs when DragLineColor changes.
		/// </summary>
		public event PropertyChangedCallback DragLineColorChanged;

		/// <summary>
		/// Occurs when DragLineVisibility changes.
		/// </summary>
		public event PropertyChangedCallback DragLineVisibilityChanged;

		/// <summary>
		/// Occurs when ExpanderTemplate changes.
		/// </summary>
		public event PropertyChangedCallback ExpanderTemplateChanged;

		/// <summary>
		/// Occurs when ScrollingSpeed changes.
		/// </summary>
		public event PropertyChangedCallback ScrollingSpeedChanged;

		/// <summary>
		/// Occurs when Theme changes.
		/// </summary>
		public event PropertyChangedCallback ThemeChanged;
	}
}

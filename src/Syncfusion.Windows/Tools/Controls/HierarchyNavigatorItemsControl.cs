// Stand-in for the items control of the hierarchy navigator of the tools controls (not in these
// parts): it carries only the events that the MVVM command behaviours hook. Nothing raises them, since
// the control itself is not rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// Data of the HierarchyNavigatorSelectedItemChanged event.
	/// </summary>
	public class HierarchyNavigatorSelectedItemChangedEventArgs : EventArgs
	{
	}
	/// <summary>
	/// The items control of the hierarchy navigator.
	/// </summary>
	public class HierarchyNavigatorItemsControl : ItemsControl
	{
		/// <summary>
		/// Occurs when the refresh button is clicked.
		/// </summary>
		public event EventHandler HierarchyNavigatorRefreshButtonClick;

		/// <summary>
		/// Occurs when the selected item changes.
		/// </summary>
		public event EventHandler<HierarchyNavigatorSelectedItemChangedEventArgs> HierarchyNavigatorSelectedItemChanged;

		/// <summary>
		/// Occurs when the navigation popup has closed.
		/// </summary>
		public event EventHandler NavigationPopupClosed;

		/// <summary>
		/// Occurs when the navigation popup is closing.
		/// </summary>
		public event EventHandler NavigationPopupClosing;

		/// <summary>
		/// Occurs when the navigation popup has opened.
		/// </summary>
		public event EventHandler NavigationPopupOpened;

		/// <summary>
		/// Occurs when the navigation popup is opening.
		/// </summary>
		public event EventHandler NavigationPopupOpening;
	}
}

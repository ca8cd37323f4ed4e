// Stand-in for the hierarchy navigator of the tools controls (not in these parts): it carries only the
// events that the MVVM command behaviours hook. Nothing raises them, since the control itself is not
// rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// The hierarchy navigator.
	/// </summary>
	public class HierarchyNavigator : Control
	{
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

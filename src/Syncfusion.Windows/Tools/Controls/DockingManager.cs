// Stand-in for the docking manager of the tools controls (not in these parts): it carries only the
// events that the MVVM command behaviours hook. Nothing raises them, since the control itself is not
// rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// Data of the AutoHideTabContextMenuOpen event.
	/// </summary>
	public class AutoHideTabContextMenuOpenEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the DockAllow event.
	/// </summary>
	public class DockAllowEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the DockContextMenu event.
	/// </summary>
	public class DockContextMenuEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the DockStateChanged event.
	/// </summary>
	public class DockStateChangedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the DockStateChanging event.
	/// </summary>
	public class DockStateChangingEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the DragAllow event.
	/// </summary>
	public class DragAllowEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the InitializeControlOnLoad event.
	/// </summary>
	public class InitializeControlOnLoadEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the Maximized event.
	/// </summary>
	public class MaximizedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the Maximizing event.
	/// </summary>
	public class MaximizingEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the PreviewWindowClosed event.
	/// </summary>
	public class CloseEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the PreviewWindowPinned event.
	/// </summary>
	public class PreviewWindowPinnedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the PreviewWindowUnPinned event.
	/// </summary>
	public class PreviewWindowUnPinnedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the WindowClosed event.
	/// </summary>
	public class WindowCloseEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the WindowPinned event.
	/// </summary>
	public class WindowPinnedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the WindowUnPinned event.
	/// </summary>
	public class WindowUnPinnedEventArgs : EventArgs
	{
	}
	/// <summary>
	/// The docking manager.
	/// </summary>
	public class DockingManager : Control
	{
		/// <summary>
		/// Occurs when ActiveWindow changes.
		/// </summary>
		public event PropertyChangedCallback ActiveWindowChanged;

		/// <summary>
		/// Occurs when the context menu of an auto-hidden tab opens.
		/// </summary>
		public event EventHandler<AutoHideTabContextMenuOpenEventArgs> AutoHideTabContextMenuOpen;

		/// <summary>
		/// Occurs when the CanClose setting of a docked window changes.
		/// </summary>
		public event PropertyChangedCallback CanClosePropertyChanged;

		/// <summary>
		/// Occurs when the CanResize setting of a docked window changes.
		/// </summary>
		public event PropertyChangedCallback CanResizePropertyChanged;

		/// <summary>
		/// Occurs when a window is about to be docked.
		/// </summary>
		public event EventHandler<DockAllowEventArgs> DockAllow;

		/// <summary>
		/// Occurs when the context menu of a docked window opens.
		/// </summary>
		public event EventHandler<DockContextMenuEventArgs> DockContextMenu;

		/// <summary>
		/// Occurs when the dock state of a window has changed.
		/// </summary>
		public event EventHandler<DockStateChangedEventArgs> DockStateChanged;

		/// <summary>
		/// Occurs when the dock state of a window is changing.
		/// </summary>
		public event EventHandler<DockStateChangingEventArgs> DockStateChanging;

		/// <summary>
		/// Occurs when the docking manager has loaded.
		/// </summary>
		public event EventHandler DockingManager_loaded;

		/// <summary>
		/// Occurs when a window is about to be dragged.
		/// </summary>
		public event EventHandler<DragAllowEventArgs> DragAllow;

		/// <summary>
		/// Occurs when a docked control is initialized on load.
		/// </summary>
		public event EventHandler<InitializeControlOnLoadEventArgs> InitializeControlOnLoad;

		/// <summary>
		/// Occurs when a window has been maximized.
		/// </summary>
		public event EventHandler<MaximizedEventArgs> Maximized;

		/// <summary>
		/// Occurs when a window is being maximized.
		/// </summary>
		public event EventHandler<MaximizingEventArgs> Maximizing;

		/// <summary>
		/// Occurs before a window closes.
		/// </summary>
		public event EventHandler<CloseEventArgs> PreviewWindowClosed;

		/// <summary>
		/// Occurs before a window is pinned.
		/// </summary>
		public event EventHandler<PreviewWindowPinnedEventArgs> PreviewWindowPinned;

		/// <summary>
		/// Occurs before a window is unpinned.
		/// </summary>
		public event EventHandler<PreviewWindowUnPinnedEventArgs> PreviewWindowUnPinned;

		/// <summary>
		/// Occurs when a window has closed.
		/// </summary>
		public event EventHandler<WindowCloseEventArgs> WindowClosed;

		/// <summary>
		/// Occurs when a window has been pinned.
		/// </summary>
		public event EventHandler<WindowPinnedEventArgs> WindowPinned;

		/// <summary>
		/// Occurs when a window has been unpinned.
		/// </summary>
		public event EventHandler<WindowUnPinnedEventArgs> WindowUnPinned;
	}
}

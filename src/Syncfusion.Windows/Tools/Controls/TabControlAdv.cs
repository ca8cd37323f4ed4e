// Stand-in for the tab control of the tools controls (not in these parts): it carries only the events
// that the MVVM command behaviours hook. The change events of the properties that WPF's TabControl
// holds are raised; nothing raises the others, since the control itself is not rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// Handles the TabClosing event.
	/// </summary>
	public delegate void OnCloseTabsEventHandler(object sender, CloseTabEventArgs e);

	/// <summary>
	/// Handles the BeforeLabelEdit event.
	/// </summary>
	public delegate void BeforeLabelEditHandler(object sender, BeforeLabelEditEventArgs e);

	/// <summary>
	/// Handles the AfterLabelEdit event.
	/// </summary>
	public delegate void AfterLabelEditHandler(object sender, AfterLabelEditEventArgs e);

	/// <summary>
	/// Data of the TabClosing event.
	/// </summary>
	public class CloseTabEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the BeforeLabelEdit event.
	/// </summary>
	public class BeforeLabelEditEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Data of the AfterLabelEdit event.
	/// </summary>
	public class AfterLabelEditEventArgs : EventArgs
	{
	}
	/// <summary>
	/// The tab control.
	/// </summary>
	public class TabControlAdv : TabControl
	{
		/// <summary>
		/// Occurs when the edit of a tab header has ended.
		/// </summary>
		public event AfterLabelEditHandler AfterLabelEdit;

		/// <summary>
		/// Occurs when AllowDragDrop changes.
		/// </summary>
		public event PropertyChangedCallback AllowDragDropChanged;

		/// <summary>
		/// Occurs when the edit of a tab header begins.
		/// </summary>
		public event BeforeLabelEditHandler BeforeLabelEdit;

		/// <summary>
		/// Occurs when CloseButtonType changes.
		/// </summary>
		public event PropertyChangedCallback CloseButtonTypeChanged;

		/// <summary>
		/// Occurs when the drag of a tab ends.
		/// </summary>
		public event EventHandler DragEnd;

		/// <summary>
		/// Occurs when the drag of a tab starts.
		/// </summary>
		public event EventHandler DragStart;

		/// <summary>
		/// Occurs when the context menu of the tab list closes.
		/// </summary>
		public event EventHandler DropDownContextMenuClose;

		/// <summary>
		/// Occurs when the context menu of the tab list opens.
		/// </summary>
		public event EventHandler DropDownContextMenuOpen;

		/// <summary>
		/// Occurs when EnableLabelEdit changes.
		/// </summary>
		public event PropertyChangedCallback EnableLabelEditChanged;

		/// <summary>
		/// Occurs when HotTrackingEnabled changes.
		/// </summary>
		public event PropertyChangedCallback HotTrackingEnabledChanged;

		/// <summary>
		/// Occurs when IsAllTabsClosed changes.
		/// </summary>
		public event PropertyChangedCallback IsAllTabsClosedChanged;

		/// <summary>
		/// Occurs when KeepTabInFront changes.
		/// </summary>
		public event PropertyChangedCallback KeepTabInFrontChanged;

		/// <summary>
		/// Occurs when RotateTextWhenVertical changes.
		/// </summary>
		public event PropertyChangedCallback RotateTextWhenVerticalChanged;

		/// <summary>
		/// Occurs when ScrollingTime changes.
		/// </summary>
		public event PropertyChangedCallback ScrollingTimeChanged;

		/// <summary>
		/// Occurs when SelectedIndex changes.
		/// </summary>
		public event PropertyChangedCallback SelectedIndexChanged;

		/// <summary>
		/// Occurs when SelectedItem changes.
		/// </summary>
		public event PropertyChangedCallback SelectedItemChanged;

		/// <summary>
		/// Occurs when SelectedItemFontWeight changes.
		/// </summary>
		public event PropertyChangedCallback SelectedItemFontWeightChanged;

		/// <summary>
		/// Occurs when ShowTabListContextMenu changes.
		/// </summary>
		public event PropertyChangedCallback ShowTabListContextMenuChanged;

		/// <summary>
		/// Occurs when a tab is closing.
		/// </summary>
		public event OnCloseTabsEventHandler TabClosing;

		/// <summary>
		/// Occurs when TabItemLayout changes.
		/// </summary>
		public event PropertyChangedCallback TabItemLayoutChanged;

		/// <summary>
		/// Occurs when TabItemOpenMode changes.
		/// </summary>
		public event PropertyChangedCallback TabItemOpenModeChanged;

		/// <summary>
		/// Occurs when TabItemSizeMode changes.
		/// </summary>
		public event PropertyChangedCallback TabItemSizeModeChanged;

		/// <summary>
		/// Occurs when TabItemStyle changes.
		/// </summary>
		public event PropertyChangedCallback TabItemStyleChanged;

		/// <summary>
		/// Occurs when TabPanelStyle changes.
		/// </summary>
		public event PropertyChangedCallback TabPanelStyleChanged;

		/// <summary>
		/// Occurs when TabScrollButtonVisibility changes.
		/// </summary>
		public event PropertyChangedCallback TabScrollButtonVisibilityChanged;

		/// <summary>
		/// Occurs when TabScrollStyle changes.
		/// </summary>
		public event PropertyChangedCallback TabScrollStyleChanged;

		/// <summary>
		/// Occurs when TabStripPlacement changes.
		/// </summary>
		public event PropertyChangedCallback TabStripPlacementChanged;

		/// <summary>
		/// Raises the change event of each property listed above that the base class holds.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			PropertyChangedCallback handler = null;
			if(e.Property == SelectedIndexProperty)
				handler = SelectedIndexChanged;
			else if(e.Property == SelectedItemProperty)
				handler = SelectedItemChanged;
			else if(e.Property == TabStripPlacementProperty)
				handler = TabStripPlacementChanged;
			if(null != handler)
				handler(this, e);
		}
	}
}

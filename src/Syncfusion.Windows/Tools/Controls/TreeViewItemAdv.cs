// Stand-in for the tree view item of the tools controls (not in these parts): it carries only the
// events that the MVVM command behaviours hook. The change events of the properties that WPF's
// TreeViewItem holds are raised; nothing raises the others, since the control itself is not rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// Data of the Expanding and Collapsing event.
	/// </summary>
	public class ExpandCollapseEventArgs : EventArgs
	{
	}
	/// <summary>
	/// The tree view item.
	/// </summary>
	public class TreeViewItemAdv : TreeViewItem
	{
		/// <summary>
		/// Occurs when the item is collapsing.
		/// </summary>
		public event EventHandler<ExpandCollapseEventArgs> Collapsing;

		/// <summary>
		/// Occurs when the item is expanding.
		/// </summary>
		public event EventHandler<ExpandCollapseEventArgs> Expanding;

		/// <summary>
		/// Occurs when HasItems changes.
		/// </summary>
		public event PropertyChangedCallback HasItemsChanged;

		/// <summary>
		/// Occurs when Header changes.
		/// </summary>
		public event PropertyChangedCallback HeaderChanged;

		/// <summary>
		/// Occurs when ImageHorizontalAlignment changes.
		/// </summary>
		public event PropertyChangedCallback ImageHorizontalAlignmentChanged;

		/// <summary>
		/// Occurs when ImageMargin changes.
		/// </summary>
		public event PropertyChangedCallback ImageMarginChanged;

		/// <summary>
		/// Occurs when ImageVerticalAlignment changes.
		/// </summary>
		public event PropertyChangedCallback ImageVerticalAlignmentChanged;

		/// <summary>
		/// Occurs when IsExpanded changes.
		/// </summary>
		public event PropertyChangedCallback IsExpandedChanged;

		/// <summary>
		/// Occurs when IsMouseOver changes.
		/// </summary>
		public event PropertyChangedCallback IsMouseOverChanged;

		/// <summary>
		/// Occurs when IsSelected changes.
		/// </summary>
		public event PropertyChangedCallback IsSelectedChanged;

		/// <summary>
		/// Occurs when LeftImageHeight changes.
		/// </summary>
		public event PropertyChangedCallback LeftImageHeightChanged;

		/// <summary>
		/// Occurs when LeftImageSource changes.
		/// </summary>
		public event PropertyChangedCallback LeftImageSourceChanged;

		/// <summary>
		/// Occurs when LeftImageWidth changes.
		/// </summary>
		public event PropertyChangedCallback LeftImageWidthChanged;

		/// <summary>
		/// Occurs when RightImageHeight changes.
		/// </summary>
		public event PropertyChangedCallback RightImageHeightChanged;

		/// <summary>
		/// Occurs when RightImageSource changes.
		/// </summary>
		public event PropertyChangedCallback RightImageSourceChanged;

		/// <summary>
		/// Occurs when RightImageWidth changes.
		/// </summary>
		public event PropertyChangedCallback RightImageWidthChanged;

		/// <summary>
		/// Occurs when SelectOnExpandChange changes.
		/// </summary>
		public event PropertyChangedCallback SelectOnExpandChangeChanged;

		/// <summary>
		/// Occurs when TextHorizontalAlignment changes.
		/// </summary>
		public event PropertyChangedCallback TextHorizontalAlignmentChanged;

		/// <summary>
		/// Occurs when TextMargin changes.
		/// </summary>
		public event PropertyChangedCallback TextMarginChanged;

		/// <summary>
		/// Occurs when TextVerticalAlignment changes.
		/// </summary>
		public event PropertyChangedCallback TextVerticalAlignmentChanged;

		/// <summary>
		/// Raises the change event of each property listed above that the base class holds.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			PropertyChangedCallback handler = null;
			if(e.Property == HasItemsProperty)
				handler = HasItemsChanged;
			else if(e.Property == HeaderProperty)
				handler = HeaderChanged;
			else if(e.Property == IsExpandedProperty)
				handler = IsExpandedChanged;
			else if(e.Property == IsMouseOverProperty)
				handler = IsMouseOverChanged;
			else if(e.Property == IsSelectedProperty)
				handler = IsSelectedChanged;
			if(null != handler)
				handler(this, e);
		}
	}
}

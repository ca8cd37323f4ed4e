// Stand-in for the tab item of the tools controls (not in these parts): it carries only the events
// that the MVVM command behaviours hook. The change events of the properties that WPF's TabItem holds
// are raised; nothing raises the others, since the control itself is not rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// The tab item.
	/// </summary>
	public class TabItemAdv : TabItem
	{
		/// <summary>
		/// Occurs when HasHeader changes.
		/// </summary>
		public event PropertyChangedCallback HasHeaderChanged;

		/// <summary>
		/// Occurs when HeaderAlignment changes.
		/// </summary>
		public event PropertyChangedCallback HeaderAlignmentChanged;

		/// <summary>
		/// Occurs when Header changes.
		/// </summary>
		public event PropertyChangedCallback HeaderChanged;

		/// <summary>
		/// Occurs when HoverBackground changes.
		/// </summary>
		public event PropertyChangedCallback HoverBackgroundChanged;

		/// <summary>
		/// Occurs when ImageAlignment changes.
		/// </summary>
		public event PropertyChangedCallback ImageAlignmentChanged;

		/// <summary>
		/// Occurs when Image changes.
		/// </summary>
		public event PropertyChangedCallback ImageChanged;

		/// <summary>
		/// Occurs when IsSelected changes.
		/// </summary>
		public event PropertyChangedCallback IsSelectedChanged;

		/// <summary>
		/// Raises the change event of each property listed above that the base class holds.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			PropertyChangedCallback handler = null;
			if(e.Property == HasHeaderProperty)
				handler = HasHeaderChanged;
			else if(e.Property == HeaderProperty)
				handler = HeaderChanged;
			else if(e.Property == IsSelectedProperty)
				handler = IsSelectedChanged;
			if(null != handler)
				handler(this, e);
		}
	}
}

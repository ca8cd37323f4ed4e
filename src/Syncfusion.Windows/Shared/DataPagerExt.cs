// Stand-in for the data pager of the tools controls (not in these parts): it carries only the events
// that the MVVM command behaviours hook. Nothing raises them, since the control itself is not rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// Data of the OnDemandDataSourceLoad event.
	/// </summary>
	public class GridDataOnDemandPageLoadingEventArgs : EventArgs
	{
	}
	/// <summary>
	/// The data pager.
	/// </summary>
	public class DataPagerExt : Control
	{
		/// <summary>
		/// Occurs when the data of a page is to be loaded on demand.
		/// </summary>
		public event EventHandler<GridDataOnDemandPageLoadingEventArgs> OnDemandDataSourceLoad;

		/// <summary>
		/// Occurs when the page index has changed.
		/// </summary>
		public event EventHandler PageIndexChanged;

		/// <summary>
		/// Occurs when the page index is changing.
		/// </summary>
		public event CancelEventHandler PageIndexChanging;
	}
}

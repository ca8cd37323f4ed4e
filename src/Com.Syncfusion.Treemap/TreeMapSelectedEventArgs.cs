using System;

namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// Data of a tree map item selection: the selected data (P0 for the TreeMapSelected event, Item for
	/// ItemSelected) and whether it was selected or deselected.
	/// </summary>
	public class TreeMapSelectedEventArgs : EventArgs
	{
		public object P0 { get; set; }

		public object Item { get; set; }

		public bool IsSelected { get; set; }
	}
}

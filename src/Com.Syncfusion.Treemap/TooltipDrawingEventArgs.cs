using System;

namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// Data of a tooltip about to be shown: the item's data and the tooltip view, which a handler may replace.
	/// </summary>
	public class TooltipDrawingEventArgs : EventArgs
	{
		public object P0 { get; set; }

		public Android.Views.View View { get; set; }
	}
}

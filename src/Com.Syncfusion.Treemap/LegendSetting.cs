/*
 * Holds the legend settings that the background renderer reads when it measures and draws the
 * legend: icon size, label style, icon shape and position. The defaults are a 15 by 15 rectangle
 * icon at the top with near alignment, and ShowLegend is false, so no legend is drawn until it is
 * set.
 */
using Com.Syncfusion.Treemap.Enums;

namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// Settings of the legend drawn for a range color mapping.
	/// </summary>
	public class LegendSetting
	{
		private Style labelStyle = new Style();
		private Size iconSize = new Size(15, 15);
		private Size legendSize = new Size();

		internal ObviTro TreeMapParent;

		public bool ShowLegend { get; set; }

		public Size LegendSize
		{
			get { return legendSize; }
			set { legendSize = value; }
		}

		public Size IconSize
		{
			get { return iconSize; }
			set { iconSize = value; }
		}

		public Style LabelStyle
		{
			get { return labelStyle; }
			set { labelStyle = value; }
		}

		public LegendIcon LegendIcon { get; set; } = LegendIcon.Rectangle;

		public LegendPosition LegendPosition { get; set; } = LegendPosition.Top;

		public LegendAlignment LegendAlignment { get; set; } = LegendAlignment.Near;

		public int LegendBackground { get; set; }
	}
}

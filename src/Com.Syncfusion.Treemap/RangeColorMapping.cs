using System.Collections.Generic;

namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// Colors each item with the color of the range its color weight falls in; the ranges also make the legend.
	/// </summary>
	public class RangeColorMapping : ColorMapping
	{
		public IList<Range> Ranges { get; set; } = new List<Range>();
	}
}

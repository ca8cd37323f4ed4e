using System.Collections.Generic;

namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// Colors the items in turn from a palette, by descending color weight.
	/// </summary>
	public class PaletteColorMapping : ColorMapping
	{
		public IList<int> Colors { get; set; } = new List<int>();
	}
}

namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// A range of color weights, both ends inclusive (NaN leaves an end open), with the color and legend label
	/// of the items in it.
	/// </summary>
	public class Range
	{
		public double From { get; set; } = double.NaN;

		public double To { get; set; } = double.NaN;

		public int Color { get; set; }

		public string LegendLabel { get; set; }
	}
}

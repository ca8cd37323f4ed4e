namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// Fades one color over the items: the opacity steps from From down to To, by descending color weight.
	/// </summary>
	public class DesaturationColorMapping : ColorMapping
	{
		public int Color { get; set; }

		public double From { get; set; } = 1;

		public double To { get; set; }
	}
}

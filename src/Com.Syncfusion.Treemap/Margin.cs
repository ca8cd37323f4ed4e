/*
 * Holds four edge offsets as mutable doubles, and the two-value constructor chains to the
 * four-value one with right and bottom set to zero.
 */
namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// Space left around a label, in pixels.
	/// </summary>
	public class Margin
	{
		public Margin(double left, double top)
			: this(left, top, 0, 0)
		{
		}

		public Margin(double left, double top, double right, double bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public double Left { get; set; }

		public double Top { get; set; }

		public double Right { get; set; }

		public double Bottom { get; set; }
	}
}

using Android.Graphics;

namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// One legend entry: the icon's bounds and color, and the label drawn beside it.
	/// </summary>
	internal class Legend
	{
		internal RectF IconBounds;
		internal int Color;
		internal string Label;
		internal float LabelX;
		internal float LabelY;
	}
}

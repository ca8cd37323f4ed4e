namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// One line of a wrapped tree map label and its top position.
	/// </summary>
	internal class LabelItem
	{
		internal string Label;
		internal float TopPosition;
	}
}

namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// Settings of the leaf level: the gap between leaf items, their border and label.
	/// </summary>
	public class LeafItemSetting : TreeMapLevel
	{
		private Style labelStyle = new Style();

		internal ObviTro TreeMap;

		public double Gap { get; set; }

		public int StrokeColor { get; set; }

		public double StrokeWidth { get; set; }

		public LabelOverflowMode OverflowMode { get; set; }

		public Style LabelStyle
		{
			get { return labelStyle; }
			set { labelStyle = value; }
		}
	}
}

/*
 * Defines the two treemap level kinds and a header item. Each level setter stores its own copy and
 * forwards the value to the matching TreeMapLevel grouping member, while the getters return the
 * local copy. TreeMapHeader only carries header drawing values.
 */
using Android.Graphics;
using Java.Util;

namespace Com.Syncfusion.Treemap
{
	public class TreeMapFlatLevel : TreeMapLevel
	{
		private string groupPath;
		private double groupGap;
		private double groupStrokeWidth;
		private int groupStrokeColor;
		private int groupBackgroundColor;
 

		public string GroupPath
		{
			get
			{
				return groupPath;
			}
			set
			{
				base.GroupingPath = groupPath = value;
			}
		}


		public double GroupGap
		{
			get
			{
				return groupGap;
			}
			set
			{
				groupGap = value;
				// Only the forwarded copy is scaled: GroupGap 2 at DENSITY 3 gives GroupingGap 6
				// while the getter still reads 2.
				base.GroupingGap = groupGap*ObviTro.DENSITY;
			}
		}


		public double GroupStrokeWidth
		{
			get
			{
				return groupStrokeWidth;
			}
			set
			{
				// Stroke width goes through unscaled, unlike gap and padding.
				base.GroupingBorderThickness = groupStrokeWidth = value;
			}
		}

		
		public int GroupStrokeColor
		{
			get
			{
				return groupStrokeColor;
			}
			set
			{
				base.GroupingBorderColor = groupStrokeColor = value;
			}
		}


		
		public int GroupBackgroundColor
		{
			get
			{
				return groupBackgroundColor;
			}
			set
			{
				base.GroupingBackground = groupBackgroundColor = value;
			}
		}





		/// <summary>
		/// The default 4 lives only in this field; GroupsPadding receives the scaled value only
		/// once the setter runs.
		/// </summary>
		double groupPadding=4;

		public double GroupPadding
		{
			get
			{
				return groupPadding;
			}
			set
			{
				groupPadding = value;
				GroupsPadding = groupPadding*ObviTro.DENSITY;
			}
		}
    }

	/// <summary>
	/// Header item carrying a drill-down flag and border, background, style and height values, with
	/// no logic of its own.
	/// </summary>
	internal class TreeMapHeader : TreeMapItem
	{
		internal bool IsDrilldownHeader { get; set; }
		internal double BorderWidth;
		internal int BorderColor;
		internal int HeaderBackgroundColor;
		internal Style HeaderStyle;
		internal double Headerheight;
	}

	public class TreeMapHierarchicalLevel : TreeMapLevel
	{
		private string childPath;
		private string headerPath;
		private double childGap;
		private double childStrokeWidth;
		private int childStrokeColor;
		private int childBackgroundColor;
		
		public string ChildPath
		{
			get
			{
				return childPath;
			}
			set
			{
				childPath = value;
				base.GroupingPath = value;
			}
		}


		
		public string HeaderPath
		{
			get
			{
				return headerPath;
			}
			set
			{
				// Stored only; unlike the other setters this is not forwarded to the base.
				headerPath = value;
			}
		}
		

		
		public double ChildGap
		{
			get
			{
				return childGap;
			}
			set
			{
				// Unlike the flat level's GroupGap, the gap is forwarded unscaled.
				base.GroupingGap = childGap = value;
			}
		}

		
		public double ChildStrokeWidth
		{
			get
			{
				return childStrokeWidth;
			}
			set
			{
				base.GroupingBorderThickness = childStrokeWidth = value;
			}
		}
		
		public int ChildStrokeColor
		{
			get
			{
				return childStrokeColor;
			}
			set
			{
				base.GroupingBorderColor = childStrokeColor = value;
			}
		}


		
		public int ChildBackgroundColor
		{
			get
			{
				return childBackgroundColor;
			}
			set
			{
				base.GroupingBackground = childBackgroundColor = value;
			}
		}



		

		
		public double ChildPadding
		{
			get
			{
				return childPadding;
			}
			set
			{

				// Forwarded unscaled, and the default 4 reaches GroupsPadding only once this
				// setter runs.
				GroupsPadding = childPadding = value;
			}
		}
		double childPadding = 4;
	}
}

using Android.Graphics;
using Android.Graphics.Drawables;

namespace Com.Syncfusion.Treemap
{
    /// <summary>
    /// Represents the style of the TreeMap group headers. You can change header height, text color, text style,font size and font family.
    /// </summary>
    public class TreeMapLevel
    {
        /// <summary>
        /// Style for the TreeMap group headers ,You can change header height, text color, text style, background, font size and font family.
        /// </summary>
        private Style headerStyle = new Style();

        /// <summary>
        /// Height of the TreeMap group headers
        /// </summary>
        private double headerHeight = 25;

        /// <summary>
        /// Indicates whether header should be displayed
        /// </summary>
        private bool showHeader;

        /// <summary>
        /// Set when the level belongs to a tree map. While null, property changes do not trigger a
        /// refresh.
        /// </summary>
        internal ObviTro TreeMapParent;
        internal string GroupingPath;
        internal double GroupingGap;
        internal double GroupsPadding;
        internal double GroupingBorderThickness;
        internal int GroupingBorderColor;
        internal int GroupingBackground;
        private string labelPath;
        private bool showLabels;

        /// <summary>
        /// Obtains or sets the value that indicates whether the group headers are displayed.
        /// </summary>
        /// <value>
        /// A Boolean value that indicates whether the group headers are displayed. true if group headers are displayed; otherwise, false.
        /// </value>
        public bool ShowHeader
        {
            get { return showHeader; }
            // Changing ShowHeader regroups the levels, then redraws both the control and the tile
            // layer.
            set
            {
                showHeader = value;
                if (TreeMapParent != null)
                {
                    TreeMapParent.GroupLevels();
                    TreeMapParent.Invalidate();
                    TreeMapParent.TileLayer.Invalidate();
                }
            }
        }

        /// <summary>
        /// Obtains or sets the color, height and text style for the TreeMap group headers.
        /// </summary>
        /// <value>
        /// Style for the TreeMap group headers 
        /// </value>
        public Style HeaderStyle
        {
            get
            {
                return headerStyle;
            }
            set
            {
                headerStyle = value;
            }
        }

        /// <summary>
        /// Obtains or sets the height of the TreeMap group headers.
        /// </summary>
        /// <value>
        /// A double value that represents the height of the TreeMap group headers. 
        /// </value>
        public double HeaderHeight
        {
            get
            {
                return headerHeight;
            }
            // Setting the height alone does not redraw the control.
            set
            {
                headerHeight = value;
            }
        }
        /// <summary>
        /// Obtains or sets the value that indicates the group name to display in the group headers.
        /// </summary>
        /// <value>
        /// string value that represents the group name to display in the group headers.
        /// </value>
        public string LabelPath
        {
            get
            {
                return labelPath;
            }

            set
            {
                labelPath = value;
            }
        }

	/// <summary>
	/// Obtains or sets the value that indicates whether child labels are displayed.
	/// </summary>
	/// <value>A Boolean value that indicates whether child labels are displayed. true if the child labels are displayed; otherwise, false.</value>
	public bool ShowLabels { get
		{
			return showLabels;
		}

		set
		{
			// A refresh happens only when the value actually changes.
			if (showLabels != value)
			{
				showLabels = value;
				if (TreeMapParent != null)
				{
					TreeMapParent.Refresh();
				}
			}
		}
	}


	/// <summary>
	/// Drops only the reference to the parent, so later property changes stop reaching it.
	/// </summary>
	internal void Dispose()
    {
        if (TreeMapParent != null)
        {
            TreeMapParent = null;
        }
    }
    }

}

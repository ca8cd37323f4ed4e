/*
 * Represents one node of a tree map: callers set its weight, color weight, header, label and
 * children, and its internal fields hold layout and drawing state. A leaf's color comes from the
 * tree map's leaf color mapping, through GenerateColorMappings and, for range mappings,
 * GetRangeBrushColor. Dispose clears the children and releases any attached custom view.
 */
using Android.Graphics;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.Syncfusion.Treemap
{
    [global::Android.Runtime.Preserve(AllMembers = true)]
    public class TreeMapItem
    {
        #region FIELDS

        private double colorWeight;

        private double weight;

        /// <summary>
        /// Starts as an empty list, but the setter can replace it with null, which Dispose checks
        /// for.
        /// </summary>
        private IList<TreeMapItem> childItems = new List<TreeMapItem>();

        private string header = string.Empty;

        private string label = string.Empty;
        #endregion

        #region INTERNAL FIELDS
        internal int Color; internal int ItemBackgroundColor;
        internal Android.Graphics.RectF Frame;
        internal double HeaderHeight, HeaderTopPosition;
        internal double AreaByWeight;
        internal double ItemWidth;
        internal double ItemHeight;
        internal double  LeftPosition;
        internal double TopPosition;

        internal object ItemDataSource { get; set; }
        internal IList<object> Data { get; set; }
        /// <summary>
        /// Starts at 255.
        /// </summary>
        internal double Opacity = 255.0;
        internal object BoundedObject;
        internal int LevelIndex { get; set; }
        internal bool IsLeafItem { get; set; }
        internal TreeMapItem ParentItem { get; set; }
        internal Android.Views.View CustomView;
        #endregion

        #region PUBLIC PROPERTIES
        public double ColorWeight
        {
            get
            {
                return this.colorWeight;
            }

            set
            {
                this.colorWeight = value;
            }
        }

        public double Weight
        {
            get
            {
                return this.weight;
            }

            set
            {
                this.weight = value;
            }
        }

        public IList<TreeMapItem> ChildItems
        {
            get
            {
                return this.childItems;
            }

            set
            {
                this.childItems = value;
            }
        }

        public string Header
        {
            get
            {
                return this.header;
            }

            set
            {
                this.header = value;
            }
        }

        public string Label
        {
            get
            {
                return this.label;
            }

            set
            {
                this.label = value;
            }
        }

        /// <summary>
        /// Read-only view of Frame; it returns the same rectangle object, not a copy.
        /// </summary>
        public RectF Bounds
        {
            get
            {
                return Frame;
            }
        }
        #endregion

        #region INTERNAL METHODS
        /// <summary>
        /// Returns the color of the first range, in list order, that contains colorWeight, with
        /// both ends inclusive; a NaN To leaves the top open and a NaN From leaves the bottom open.
        /// For example, colorWeight 50 with ranges [0..40] and [40..NaN] matches the second range.
        /// It returns 0 when nothing matches, when the list is empty, or when colorWeight is NaN.
        /// </summary>
        int GetRangeBrushColor(IList<Range> ranges)
        {
            for (int j = 0; j < ranges.Count; j++)
            {
                Range range = ranges[j];
               
                if (this.colorWeight >= range.From && this.colorWeight <= range.To)
                {
                    return range.Color;
                }
                else if (this.colorWeight >= range.From && double.IsNaN(range.To))
                {
                    return range.Color;
                }
                else if (this.colorWeight <= range.To && double.IsNaN(range.From))
                {
                    return range.Color;
                }
            }
            return 0;
        }
        internal int GenerateColorMappings(ObviTro treeMap)
        {
            // Mapping types other than range and uni color fall through and give 0.
            if (treeMap.LeafItemColorMapping is RangeColorMapping)
            {
                return GetRangeBrushColor(((RangeColorMapping)treeMap.LeafItemColorMapping).Ranges);
            }
            else if (treeMap.LeafItemColorMapping is UniColorMapping)
            {
                return ((UniColorMapping)treeMap.LeafItemColorMapping).Color;
            }
            return 0;
        }

        internal void Dispose()
        {
            if(ChildItems != null)
                ChildItems.Clear();
            // The Handle check skips disposing a view that has no native handle, and setting the
            // field to null makes a repeated Dispose skip this step.
            if(CustomView != null && CustomView.Handle != IntPtr.Zero)
            {
                CustomView.Dispose();
                CustomView = null;
            }
        }

        #endregion
    }
}

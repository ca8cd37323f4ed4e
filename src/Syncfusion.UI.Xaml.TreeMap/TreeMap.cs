/*
 * Turns each item of a data source into a tile, reading its weight and colour value by reflection,
 * and lays the tiles out as a squarified treemap. Changing the source, either value path or the
 * colour mapping rebuilds every tile through Refresh, which then reapplies the colours and
 * requests a new layout. The tile list is the only source of the control's visual children, in
 * item order. Keyboard focus moves through that same list, in item order rather than layout order,
 * and is shown by a thicker border.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// Shows the items of <see cref="ItemsSource"/> as tiles whose areas follow their weights
    /// (read through <see cref="WeightValuePath"/>) and whose colours come from
    /// <see cref="LeafColorMapping"/> (through <see cref="ColorValuePath"/>). The arrow keys move
    /// the focus from tile to tile.
    /// </summary>
    public class TreeMap : FrameworkElement
    {
        /// <summary>
        /// Owns the tiles. Every entry is also a visual child of this control, so an entry must be
        /// removed from the visual tree before it leaves this list.
        /// </summary>
        private readonly List<TreeMapLeafNode> mLeafNodes = new List<TreeMapLeafNode>();
        /// <summary>
        /// Holds the tile that currently shows the thick focus border, or null. It is reset on
        /// every rebuild because the old tiles are discarded.
        /// </summary>
        private TreeMapLeafNode mFocusedNode;

        static TreeMap()
        {
            // Makes the control focusable by default so it can take keyboard focus and receive
            // OnKeyDown.
            FocusableProperty.OverrideMetadata(typeof(TreeMap), new FrameworkPropertyMetadata(true));
        }

        public TreeMap()
        {
            LicenseHelper.ValidateLicense();
        }

        #region Properties
        /// <summary>
        /// Gets or sets the data items, one tile each.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(TreeMap), new PropertyMetadata(null, OnDataChanged));

        /// <summary>
        /// Gets or sets the name of the item property that weighs a tile.
        /// </summary>
        public string WeightValuePath
        {
            get { return (string)GetValue(WeightValuePathProperty); }
            set { SetValue(WeightValuePathProperty, value); }
        }

        public static readonly DependencyProperty WeightValuePathProperty =
            DependencyProperty.Register("WeightValuePath", typeof(string), typeof(TreeMap), new PropertyMetadata(null, OnDataChanged));

        /// <summary>
        /// Gets or sets the name of the item property that chooses a tile's colour; the weight
        /// chooses it when this is not set.
        /// </summary>
        public string ColorValuePath
        {
            get { return (string)GetValue(ColorValuePathProperty); }
            set { SetValue(ColorValuePathProperty, value); }
        }

        public static readonly DependencyProperty ColorValuePathProperty =
            DependencyProperty.Register("ColorValuePath", typeof(string), typeof(TreeMap), new PropertyMetadata(null, OnDataChanged));

        /// <summary>
        /// Gets or sets the colour mapping of the tiles.
        /// </summary>
        public ColorMapping LeafColorMapping
        {
            get { return (ColorMapping)GetValue(LeafColorMappingProperty); }
            set { SetValue(LeafColorMappingProperty, value); }
        }

        public static readonly DependencyProperty LeafColorMappingProperty =
            DependencyProperty.Register("LeafColorMapping", typeof(ColorMapping), typeof(TreeMap), new PropertyMetadata(null, OnDataChanged));

        /// <summary>
        /// Gets the tiles, in the order of the items.
        /// </summary>
        internal List<TreeMapLeafNode> LeafNodes
        {
            get { return mLeafNodes; }
        }
        #endregion

        #region Nodes
        /// <summary>
        /// All four data properties share this callback, so setting each of them in turn rebuilds
        /// the tiles once per property.
        /// </summary>
        private static void OnDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TreeMap)d).Refresh();
        }

        /// <summary>
        /// Builds a tile for each item, then colours the tiles.
        /// </summary>
        private void Refresh()
        {
            // Detaches the old tiles first, because clearing the list alone would leave them
            // parented to this control.
            foreach (TreeMapLeafNode leafNode in mLeafNodes)
            {
                RemoveVisualChild(leafNode);
            }
            mLeafNodes.Clear();
            mFocusedNode = null;

            if (ItemsSource != null)
            {
                // When no ColorValuePath is set, the weight also serves as the colour value.
                string colorPath = string.IsNullOrEmpty(ColorValuePath) ? WeightValuePath : ColorValuePath;
                foreach (object item in ItemsSource)
                {
                    // Weight and colour value are read once, here. Later changes to an item's
                    // properties are not seen until the next rebuild.
                    TreeMapLeafNode leafNode = new TreeMapLeafNode(this, item, ReadValue(item, WeightValuePath), ReadValue(item, colorPath));
                    mLeafNodes.Add(leafNode);
                    AddVisualChild(leafNode);
                }
            }

            // Colouring runs after all tiles exist because each mapping receives the whole list at
            // once.
            ApplyColorMapping();
            InvalidateMeasure();
        }

        private static double ReadValue(object item, string path)
        {
            // A null item, an empty path, a missing property or a null value all yield 0. A weight
            // of 0 leaves the tile with an empty rectangle during arrange.
            if (item == null || string.IsNullOrEmpty(path))
            {
                return 0;
            }
            PropertyInfo property = item.GetType().GetProperty(path);
            object value = property != null ? property.GetValue(item, null) : null;
            return value != null ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : 0;
        }

        private void ApplyColorMapping()
        {
            ColorMapping mapping = LeafColorMapping;
            // With no mapping, or a mapping of any other type, the tiles keep the colour they were
            // created with.
            if (mapping is UniColorMapping)
            {
                ((UniColorMapping)mapping).SetUniColor(mLeafNodes);
            }
            else if (mapping is PaletteColorMapping)
            {
                ((PaletteColorMapping)mapping).SetPaletteColor(mLeafNodes);
            }
            else if (mapping is RangeBrushColorMapping)
            {
                ((RangeBrushColorMapping)mapping).SetRangeBrushColor(mLeafNodes);
            }
            else if (mapping is DesaturationColorMappings)
            {
                ((DesaturationColorMappings)mapping).SetDesaturationBrushColor(mLeafNodes);
            }
        }
        #endregion

        #region Layout
        protected override int VisualChildrenCount
        {
            get { return mLeafNodes.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return mLeafNodes[index];
        }

        protected override Size MeasureOverride(Size constraint)
        {
            foreach (TreeMapLeafNode leafNode in mLeafNodes)
            {
                leafNode.Measure(constraint);
            }
            // An infinite constraint reports 0 in that direction. Inside a container that offers
            // unlimited space, such as a StackPanel along its axis, the map therefore collapses in
            // that direction.
            return new Size(double.IsInfinity(constraint.Width) ? 0 : constraint.Width, double.IsInfinity(constraint.Height) ? 0 : constraint.Height);
        }

        /// <summary>
        /// Lays the tiles out in squarified rows: the heaviest first, each row kept while adding a
        /// tile does not make its worst aspect ratio worse.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            // Weights are added up through a summary object. The layout fills the bounds exactly
            // only if the summary's result is the sum of the weights combined into it.
            SummaryBase total = new TreeMapValueField { Name = "Weight", FieldName = WeightValuePath }.GetSummaryInstance();
            List<TreeMapLeafNode> nodes = new List<TreeMapLeafNode>();
            foreach (TreeMapLeafNode leafNode in mLeafNodes)
            {
                if (leafNode.Weight > 0)
                {
                    total.Combine(leafNode.Weight);
                    nodes.Add(leafNode);
                }
                else
                {
                    leafNode.Arrange(new Rect());
                }
            }
            // Sorting in descending order lets WorstRatio take the row's first tile as the largest
            // and the current tile as the smallest.
            nodes = nodes.OrderByDescending(x => x.Weight).ToList();

            double totalWeight = (double)total.GetResult();
            Rect rest = new Rect(arrangeBounds);
            // Scale turns weight into area. For example, bounds of 6 by 4 with a total weight of
            // 24 give a scale of 1, so a weight of 6 becomes 6 square units.
            double scale = totalWeight > 0 ? rest.Width * rest.Height / totalWeight : 0;
            int start = 0;
            while (start < nodes.Count)
            {
                // Each row lies along the shorter side of the space left. Example with weights 6,
                // 6, 4 in 6 by 4 bounds: the side is 4, and the worst ratio is 2.67 for one tile,
                // 1.5 with the second, and 4 with the third, so the row stops at the two 6s.
                double side = Math.Min(rest.Width, rest.Height);
                int end = start;
                double rowArea = 0;
                double worst = double.MaxValue;
                while (end < nodes.Count)
                {
                    double area = rowArea + nodes[end].Weight * scale;
                    double newWorst = WorstRatio(nodes[start].Weight * scale, nodes[end].Weight * scale, area, side);
                    // The first tile of a row is always taken, so every pass advances start and
                    // the loop ends. If all areas are 0, WorstRatio stays at MaxValue, which never
                    // exceeds itself, so all remaining tiles share one row.
                    if (end > start && newWorst > worst)
                    {
                        break;
                    }
                    rowArea = area;
                    worst = newWorst;
                    end++;
                }

                // When the space is at least as wide as it is tall, the row becomes a column at
                // the left edge; otherwise it becomes a band across the top.
                bool vertical = rest.Width >= rest.Height;
                // Continuing the example: a row area of 12 over a side of 4 gives a thickness of
                // 3, and each 6 gets a length of 2. That yields the rectangles (0,0,3,2) and
                // (0,2,3,2), and the space left becomes (3,0,3,4).
                double thickness = side > 0 ? rowArea / side : 0;
                double offset = 0;
                for (int index = start; index < end; index++)
                {
                    double length = thickness > 0 ? nodes[index].Weight * scale / thickness : 0;
                    nodes[index].Arrange(vertical
                        ? new Rect(rest.X, rest.Y + offset, thickness, length)
                        : new Rect(rest.X + offset, rest.Y, length, thickness));
                    offset += length;
                }
                rest = vertical
                    ? new Rect(rest.X + thickness, rest.Y, Math.Max(0, rest.Width - thickness), rest.Height)
                    : new Rect(rest.X, rest.Y + thickness, rest.Width, Math.Max(0, rest.Height - thickness));
                start = end;
            }
            return arrangeBounds;
        }

        /// <summary>
        /// Returns the row's worst aspect ratio as max(side² · largest / area², area² / (side² ·
        /// smallest)). An empty row area or a zero smallest area gives MaxValue.
        /// </summary>
        private static double WorstRatio(double largest, double smallest, double rowArea, double side)
        {
            if (rowArea <= 0 || smallest <= 0)
            {
                return double.MaxValue;
            }
            double side2 = side * side;
            double area2 = rowArea * rowArea;
            return Math.Max(side2 * largest / area2, area2 / (side2 * smallest));
        }
        #endregion

        #region Keyboard
        /// <summary>
        /// Right and Down focus the next tile, Left and Up the previous one, wrapping at the ends.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            TreeMapLeafNode next = null;
            if (e.Key == Key.Right || e.Key == Key.Down)
            {
                // With nothing focused, Right or Down starts at the first tile and Left or Up
                // starts at the last. Otherwise KeyNavigationHelper picks the neighbour in list
                // order.
                next = mFocusedNode == null && mLeafNodes.Count > 0 ? mLeafNodes[0] : KeyNavigationHelper.GetNextSequenceNode(mLeafNodes, mFocusedNode);
            }
            else if (e.Key == Key.Left || e.Key == Key.Up)
            {
                next = mFocusedNode == null && mLeafNodes.Count > 0 ? mLeafNodes[mLeafNodes.Count - 1] : KeyNavigationHelper.GetPreviousSequenceNode(mLeafNodes, mFocusedNode);
            }

            if (next != null)
            {
                // Only an arrow key that yields a target is marked handled. The previous tile
                // returns to a border width of 1 and the new one gets 3, so one tile at a time
                // looks focused.
                if (mFocusedNode != null)
                {
                    mFocusedNode.BorderThickness = new Thickness(1);
                }
                mFocusedNode = next;
                mFocusedNode.BorderThickness = new Thickness(3);
                e.Handled = true;
            }
        }
        #endregion
    }
}

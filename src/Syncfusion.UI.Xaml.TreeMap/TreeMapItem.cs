using System.Collections.Generic;
using System.Windows.Media;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// A group of a <see cref="TreeMap"/>: its leaf nodes or child groups, its colour weight, and
    /// the brushes of its header and background.
    /// </summary>
    public class TreeMapItem
    {
        /// <summary>
        /// Gets or sets the brush of the group's header.
        /// </summary>
        public Brush HeaderColor { get; set; }

        /// <summary>
        /// Gets or sets the brush of the group's background.
        /// </summary>
        public Brush Background { get; set; }

        /// <summary>
        /// Gets or sets the weight that chooses the group's colour.
        /// </summary>
        public double ColorWeight { get; set; }

        /// <summary>
        /// Gets or sets the leaf nodes of the group; null for a group of groups.
        /// </summary>
        public List<TreeMapLeafNode> LeafNodes { get; set; }

        /// <summary>
        /// Gets or sets the child groups of the group.
        /// </summary>
        public List<TreeMapItem> ChildTreeMapItems { get; set; }
    }
}

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// The tile of one data item in a <see cref="TreeMap"/>: its area follows <see cref="Weight"/>,
    /// its colour comes from the tree map's colour mapping through <see cref="ColorWeight"/>.
    /// </summary>
    public class TreeMapLeafNode : Border
    {
        private Brush mMappedColor;

        internal TreeMapLeafNode(TreeMap treeMap, object data, double weight, double colorWeight)
        {
            TreeMap = treeMap;
            Data = data;
            Weight = weight;
            ColorWeight = colorWeight;
            BorderBrush = Brushes.White;
            BorderThickness = new Thickness(1);
        }

        /// <summary>
        /// Gets the tree map that holds the node.
        /// </summary>
        public TreeMap TreeMap { get; private set; }

        /// <summary>
        /// Gets the data item of the node.
        /// </summary>
        public object Data { get; private set; }

        /// <summary>
        /// Gets the weight that sizes the node.
        /// </summary>
        public double Weight { get; private set; }

        /// <summary>
        /// Gets the weight that chooses the node's colour.
        /// </summary>
        public double ColorWeight { get; private set; }

        /// <summary>
        /// Gets or sets the brush the colour mapping gave the node; the tile is painted with it.
        /// </summary>
        public Brush MappedColor
        {
            get { return mMappedColor; }
            set
            {
                mMappedColor = value;
                Background = value;
            }
        }
    }
}

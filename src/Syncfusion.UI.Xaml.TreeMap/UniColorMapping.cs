using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// The UniColorMapping Class for Color mapping
    /// </summary>
	public class UniColorMapping : ColorMapping
    {
		/// <summary>
		/// Gets or sets the Unicolor property  
		/// </summary>
		public Color Color
		{
			get { return (Color)GetValue(ColorProperty); }
			set { SetValue(ColorProperty, value); }
		}

		/// <summary>
		/// Using a DependencyProperty as the backing store for Unicolor.
		/// </summary>
		public static readonly DependencyProperty ColorProperty =
			DependencyProperty.Register("Color", typeof(Color), typeof(UniColorMapping), new PropertyMetadata(Color.FromArgb(255, 174, 217, 96)));

        /// <summary>
        /// Set Color for the specified TreeMapLeafNode
        /// </summary>
        internal void SetUniColor(List<TreeMapLeafNode> leafNodes)
        {
            // Each node gets its own new SolidColorBrush from the current Color. A later change to
            // Color shows only after the next call.
            for (int nodesIndex = leafNodes.Count - 1; nodesIndex >= 0; nodesIndex--)
            {
                leafNodes[nodesIndex].MappedColor = new SolidColorBrush(this.Color);
            }
        }

        /// <summary>
        /// Set Color for the specified TreeMapItem
        /// </summary>
        internal void SetUniColor(List<TreeMapItem> treeMapItem, bool isHeader)
        {
            // isHeader picks HeaderColor over Background. The other property is left unchanged.
            for (int nodesIndex = treeMapItem.Count - 1; nodesIndex >= 0; nodesIndex--)
            {
                if (isHeader)
                    treeMapItem[nodesIndex].HeaderColor = new SolidColorBrush(this.Color);
                else
                    treeMapItem[nodesIndex].Background = new SolidColorBrush(this.Color);
            }
        }
	}
}

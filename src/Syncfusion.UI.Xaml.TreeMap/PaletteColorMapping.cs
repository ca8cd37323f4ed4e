using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Collections.ObjectModel;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// The PaletteColorMapping class for Color mapping.
    /// </summary>
    public class PaletteColorMapping : ColorMapping
    {
		/// <summary>
		/// Initializes a new instance of the PaletteColorMapping class. 
		/// </summary>
		public PaletteColorMapping()
		{
			// Each instance gets its own collection, because the registered default is null.
			Colors = new ObservableCollection<Brush>();
        }

		/// <summary>
		/// Gets or sets the Palette of colors.
        /// </summary>
		public ObservableCollection<Brush> Colors
        {
			get { return (ObservableCollection<Brush>)GetValue(ColorsProperty); }
			set { SetValue(ColorsProperty, value); }
		}

		/// <summary>
		/// Using a DependencyProperty as the backing store for Colors.
		/// </summary>
		public static readonly DependencyProperty ColorsProperty =
			DependencyProperty.Register("Colors", typeof(ObservableCollection<Brush>), typeof(PaletteColorMapping), new PropertyMetadata(null));

        /// <summary>
        /// Set Color for the specified TreeMapLeafNode in the palette.
        /// </summary>
        internal void SetPaletteColor(List<TreeMapLeafNode> leafNodes)
        {
            //// Sort leaf nodes in descending order
            leafNodes = new List<TreeMapLeafNode>(leafNodes.OrderByDescending(x => x.ColorWeight));

            if(leafNodes != null && leafNodes.Count>0)
            {
                TreeMap treeMap = leafNodes[0].TreeMap;
            }


            // Nodes are taken from a copy sorted by descending ColorWeight, so the heaviest node
            // gets Colors[0] and the caller's list keeps its order. Equal weights keep their input
            // order. Colours cycle: five nodes over three colours get 0, 1, 2, 0, 1.
            for (int nodeIndex = 0; nodeIndex < leafNodes.Count; nodeIndex++)
            {
                // With an empty palette no node is changed. One Brush instance is shared by every
                // node it is assigned to.
                if (this.Colors.Count > 0)
                {
                    Brush brush = this.Colors[nodeIndex % this.Colors.Count];
                    leafNodes[nodeIndex].MappedColor = brush;
                }
            }
        }

        /// <summary>
        /// Set Color for the specified TreeMapItem in the palette.
        /// </summary>
        internal void SetPaletteColor(List<TreeMapItem> treeMapItems, bool isHeader)
        {
            // Sort treemap item in descending order
            treeMapItems = new List<TreeMapItem>(treeMapItems.OrderByDescending(x => x.ColorWeight));

            // This follows the same order and cycling as the leaf-node overload. isHeader chooses
            // HeaderColor or Background.
            for (int index = 0; index < treeMapItems.Count; index++)
            {
                if(this.Colors.Count > 0)
                {
                    if (isHeader)
                        treeMapItems[index].HeaderColor = this.Colors[index % this.Colors.Count];
                    else
                        treeMapItems[index].Background = this.Colors[index % this.Colors.Count];
                }
            }
        }
	}
}

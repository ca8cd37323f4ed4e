using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Collections.ObjectModel;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// The DesaturationColorMappings for Color customization.
    /// </summary>
    public class DesaturationColorMappings : ColorMapping
    {
		/// <summary>
		/// Initializes a new instance of the DesaturationColorMappings class.
		/// </summary>
		public DesaturationColorMappings()
		{
			// Each instance gets its own collection, because the registered default is null.
			Brushes = new ObservableCollection<DesaturationColorMapping>();
		}

		/// <summary>
		/// Gets or sets the Desaturation Mapping color Property. 
		/// </summary>
		public ObservableCollection<DesaturationColorMapping> Brushes
		{
			get { return (ObservableCollection<DesaturationColorMapping>)GetValue(BrushesProperty); }
			set { SetValue(BrushesProperty, value); }
		}

		/// <summary>
		/// Using a DependencyProperty as the backing store for Brushes.
		/// </summary>
		public static readonly DependencyProperty BrushesProperty =
			DependencyProperty.Register("Brushes", typeof(ObservableCollection<DesaturationColorMapping>), typeof(DesaturationColorMappings), new PropertyMetadata(null));

        /// <summary>
        /// Set Color for the specified TreeMapLeafNode with desaturation.
        /// </summary>
        internal void SetDesaturationBrushColor(List<TreeMapLeafNode> leafNodes)
        {
            int leafNodesCount = leafNodes.Count;

            if (this.Brushes != null)
            {
                for (int leafNodesIndex = leafNodesCount - 1; leafNodesIndex >= 0; leafNodesIndex--)
                {
                    foreach (DesaturationColorMapping rangeBrush in this.Brushes)
                    {
                        // Ranges are half-open: a weight equal to RangeMaximum falls outside this
                        // range. Adjoining ranges such as 0–10 and 10–20 therefore never both take
                        // 10. A filtered list can be empty. With overlapping ranges, a node is
                        // passed to each matching mapping in collection order.
                        List<TreeMapLeafNode> filteredLeafNodes = leafNodes.Where((x) => x.ColorWeight >= rangeBrush.RangeMinimum && x.ColorWeight < rangeBrush.RangeMaximum).ToList();

                        rangeBrush.SetDesaturatedColor(filteredLeafNodes);
                    }
                }
            }
        }
	}
}

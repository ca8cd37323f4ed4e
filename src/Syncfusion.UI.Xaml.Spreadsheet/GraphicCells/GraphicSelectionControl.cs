using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Displays a line with pointers that can be dragged around to indicate a selection of some type in a <see cref="WeltaTro"/> control.
    /// </summary>
    public class GraphicSelectionControl : Control
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicSelectionControl"/> class.
        /// </summary>
        public GraphicSelectionControl()
        {
            // The default style keyed on this type supplies the visual template, since the class
            // itself draws nothing.
            this.DefaultStyleKey = typeof(GraphicSelectionControl);
        }
    }
}

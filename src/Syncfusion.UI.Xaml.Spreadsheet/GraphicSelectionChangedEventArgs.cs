using System.Collections.Generic;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using CellGrid = Syncfusion.UI.Xaml.CellGrid;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents GraphicSelectionChangingEventArgs extends GridCancelEventArgs class.
    /// </summary>
    public class GraphicSelectionChangingEventArgs : GridCancelEventArgs
    {

        /// <summary>
        /// Represents the accessing method for OldSelectedShapes property.
        /// </summary>
        public List<Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl> OldSelectedShapes { get; internal set; }

        /// <summary>
        /// Represents the accessing method for NewSelectedShapes property.
        /// </summary>
        public List<Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl> NewSelectedShapes { get; set; }

        /// <summary>
        /// Represents the accessing method for SelectionTrigger property.
        /// </summary>
        public ActivationTrigger SelectionTrigger { get; internal set; }
    }
    /// <summary>
    /// Represents GraphicSelectionChangedEventArgs extends GridEventArgs class.
    /// </summary>
    public class GraphicSelectionChangedEventArgs : GridEventArgs
    {
        /// <summary>
        /// Represents the accessing method for OldSelectedShapes property.
        /// </summary>
        public List<Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl> OldSelectedShapes { get; internal set; }


        /// <summary>
        /// Represents the accessing method for NewSelectedShapes property.
        /// </summary>
        public List<Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl> NewSelectedShapes { get; internal set; }

        /// <summary>
        /// Represents the accessing method for SelectionTrigger property.
        /// </summary>
        public ActivationTrigger SelectionTrigger { get; internal set; }
    }

}

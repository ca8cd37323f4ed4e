using System.Collections.Generic;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// A delegate type for hooking up the selection change events
    /// </summary>
    public delegate void GraphicSelectionChangingEventHandler(object sender, GraphicSelectionChangingEventArgs e);

    /// <summary>
    /// A delegate type for hooking up the selection change events
    /// </summary>
    public delegate void GraphicSelectionChangedEventHandler(object sender, GraphicSelectionChangedEventArgs e);

    /// <summary>
    /// is used when the graphic model is selected.
    /// </summary>
    public class GraphicSelectionChangingEventArgs : GridCancelEventArgs
    {
        /// <summary>
        /// Gets the collection of old selected shapes.
        /// </summary>
        public List<ShapeImpl> OldSelectedShapes
        {
            // Snapshot of the selection before the change.
            get;
            internal set;
        }

        /// <summary>
        /// Gets the collection of new selected shapes.
        /// </summary>
        public List<ShapeImpl> NewSelectedShapes
        {
            // Publicly settable, so a handler may replace the proposed selection while it is
            // changing.
            get;
            set;
        }

        /// <summary>
        /// Gets the selection trigger.
        /// </summary>
        public ActivationTrigger SelectionTrigger
        {
            get;
            internal set;
        }
    }

    /// <summary>
    /// is used when the model selection is changed.
    /// </summary>
    public class GraphicSelectionChangedEventArgs : GridEventArgs
    {
        /// <summary>
        /// Gets the collection of old selected shapes.
        /// </summary>
        public List<ShapeImpl> OldSelectedShapes
        {
            // The lists are the same instances given to the changing event.
            get;
            internal set;
        }

        /// <summary>
        /// Gets the collection of new selected shapes.
        /// </summary>
        public List<ShapeImpl> NewSelectedShapes
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the selection trigger.
        /// </summary>
        public ActivationTrigger SelectionTrigger
        {
            get;
            internal set;
        }
    }
}

using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel;
using System.Windows.Forms;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Handlers may supply a menu through GraphicContextMenu or mark the event handled.
    /// </summary>
    public delegate void GraphicCellContextMenuOpeningEventHandler(object sender, GraphicCellContextMenuOpeningEventArgs e);

    /// <summary>
    /// is used when the context menu is being opened.
    /// </summary>
    public sealed class GraphicCellContextMenuOpeningEventArgs : SyncfusionHandledEventArgs
    {
        private IShape shape;
        private ContextMenuStrip contextmenu;

        /// <summary>
        /// Initialize New Instance for GraphicCellContextMenuEventArgs
        /// </summary>
        /// <param name="Shape"></param>
        public GraphicCellContextMenuOpeningEventArgs(IShape Shape)
        {
            shape = Shape;
        }

        /// <summary>
        /// Gets and Sets the Context Menu for Graphiccell
        /// </summary>
        public ContextMenuStrip GraphicContextMenu
        {
            // Null unless a handler sets a menu.
            get { return contextmenu; }
            set { contextmenu = value; }
        }

        /// <summary>
        /// Gets the shape.
        /// </summary>
        public IShape Shape
        {
            get { return shape; }
        }
    }
}

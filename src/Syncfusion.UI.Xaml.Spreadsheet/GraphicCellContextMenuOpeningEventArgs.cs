using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid.Collections.ComponentModel;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Provides information about GraphicCellContextMenuOpening event.
    /// </summary>
    public sealed class GraphicCellContextMenuOpeningEventArgs : SyncfusionHandledEventArgs
    {
        #region Fields
        /// <summary>
        /// Represents the variable to handle the IShape.
        /// </summary>
        private IShape shape;

        /// <summary>
        /// Represents the variable to handle the ContextMenu.
        /// </summary>
        private ContextMenu contextmenu;
        #endregion        

        /// <summary>
        /// Initialize the new instance of the GraphicCellContextMenuOpeningEventArgs class.
        /// </summary>
        /// <param name="Shape">Specifies the Shape as parameter.</param>
        public GraphicCellContextMenuOpeningEventArgs(IShape Shape)
        {
            // The shape is fixed at construction; only the menu can be changed by handlers.
            this.shape = Shape;
        }

        /// <summary>
        /// Gets or sets the ContextMenu.
        /// </summary>
        public ContextMenu GraphicContextMenu
        {
            // A handler can supply a menu here to replace the one shown for the shape.
            get { return this.contextmenu; }
            set { this.contextmenu = value; }
        }

        /// <summary>
        /// Gets the Shape.
        /// </summary>
        public IShape Shape
        {
            get { return this.shape; }
        }
    }
}

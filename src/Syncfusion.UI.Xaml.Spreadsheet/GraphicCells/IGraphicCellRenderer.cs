using System;

#if UWP
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;
#else
using System.Windows;
using System.Windows.Controls;
#endif
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// A renderer has to implement this interface to provide rendering to grid. 
    /// </summary>
    public interface IGraphicCellRenderer : IDisposable
    {
        /// <summary>
        ///  Gets or sets the current renderer element.
        /// </summary>
        UIElement CurrentRendererElement { get; set; }

        /// <summary>
        ///  Gets or sets the graphic object to the cell.
        /// </summary>
        GraphicObject CurrentGraphicObject { get; set; }

        /// <summary>
        ///  Gets or sets a boolean value indicating whether to allow Editing.
        /// </summary>
        bool IsEditable { get; set; }

        /// <summary>
        ///  Gets or sets the graphic model to the renderer.
        /// </summary>
        GraphicModel GraphicModel { get; set; }

        /// <summary>
        /// This method will be called to arrange a ui element to the respective location.
        /// </summary>
        /// <param name="uiElement">The ui element to arrange</param>
        /// <param name="cellRect"></param>
        void Arrange(UIElement uiElement, Rect cellRect);
        
        /// <summary>
        /// This method will be called to measure a ui element
        /// </summary>
        /// <param name="uiElement">The ui element to measure</param>
        /// <param name="availableSize">The available size allocated for the ui element</param>
        void Measure(UIElement uiElement, Size availableSize);
        
        /// <summary>
        /// This method will be called to initialize the UIElements of a cell
        /// </summary>
        /// <param name="cellContainer">The GridCell container for the UIElements to initialize</param>
        /// <param name="graphicObject">The Graphic object for the cell</param>
        GraphicCellControl PrepareUIElements( GraphicCellControl cellContainer, GraphicObject graphicObject);

        /// <summary>
        /// This method will be called to initialize the elements of a cell
        /// </summary>
        /// <param name="cellcontainer"></param>
        /// <param name="graphicObject"></param>

        void InitializeElement(GraphicCellControl cellcontainer, GraphicObject graphicObject);

        /// <summary>
        /// Add the current UIElement to recycle bin. This should be called by the GridControl
        /// </summary>
        /// <param name="uiElement"></param>
        void UnloadUIElements(GraphicCellControl uiElement);

        /// <summary>
        /// Save the changes made in cell editor by calling the Grid
        /// </summary>
        void RaiseSaveChanges();

        /// <summary>
        /// Gets the value in the cell editor.
        /// </summary>
        /// <returns>Returns the value in the cell editor</returns>
        object GetControlValue();

        /// <summary>
        /// Returns a value indicating whether the renderer element should be given a chance to handle the key down event before the grid.
        /// </summary>
        /// <param name="control">GraphicCellControl which is Shape</param>
        /// <param name="e">The KeyRoutedEventArgs instance containing the event data.</param>
        /// <returns>True if renderer element shoudl get chance to handle event otherwise false</returns>
        bool ShouldTryToHandleKeyDown(GraphicCellControl control, KeyRoutedEventArgs e);

        /// <summary>
        /// Handles the PreviewPointerDown event
        /// </summary>
        /// <param name="control">GraphicCellControl which is Shape</param>
        /// <param name="args">GridPointerEventArgs instance containing event data </param>
        /// <returns>Determines whether the event was handled</returns>
        System.Threading.Tasks.Task<bool> HandlePointerOperations(GraphicCellControl control, GridPointerEventArgs args);
    }
}

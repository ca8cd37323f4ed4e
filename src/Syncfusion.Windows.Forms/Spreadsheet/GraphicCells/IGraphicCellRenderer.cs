/*
 * Contract for rendering and editing a graphic object: a renderer prepares and initializes a
 * GraphicCellControl for a GraphicObject, later unloads it, and receives key and pointer input
 * aimed at that control.
 */
using Syncfusion.Windows.Forms.CellGrid;
using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    public interface IGraphicCellRenderer : IDisposable
    {
        Control CurrentRendererElement { get; set; }

        GraphicObject CurrentGraphicObject { get; set; }

        bool IsEditable { get; set; }

        GraphicModel GraphicModel { get; set; }

        /// <summary>
        /// Returns the GraphicCellControl for the given graphic object, starting from the container
        /// passed in.
        /// </summary>
        GraphicCellControl PrepareUIElements(GraphicCellControl cellContainer, GraphicObject graphicObject);

        void InitializeElement(GraphicCellControl cellcontainer, GraphicObject graphicObject);

        void UnloadUIElements(GraphicCellControl uiElement);

        void RaiseSaveChanges();

        object GetControlValue();

        bool ShouldTryToHandleKeyDown(GraphicCellControl control, PreviewKeyDownEventArgs e);

        bool HandlePointerOperations(GraphicCellControl control, GridPointerEventArgs args);
    }
}

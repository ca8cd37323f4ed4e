namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Represents the method that will handle the context menu opening event of a graphic cell.
    /// </summary>
    /// <param name="sender">The object where the event handler is attached.</param>
    /// <param name="e">The event data.</param>
    public delegate void GraphicCellContextMenuOpeningEventHandler(object sender, GraphicCellContextMenuOpeningEventArgs e);
    
}

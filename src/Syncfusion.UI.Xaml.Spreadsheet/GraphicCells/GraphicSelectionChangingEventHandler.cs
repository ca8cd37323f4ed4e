using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Delegate for SelectionChanging event in Spreadsheet
    /// </summary>
    /// <param name="sender">Sender for the event</param>
    /// <param name="args">event args</param>
    public delegate void GraphicSelectionChangingEventHandler(object sender, GraphicSelectionChangingEventArgs args);
}

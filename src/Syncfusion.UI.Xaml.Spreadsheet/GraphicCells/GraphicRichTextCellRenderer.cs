using Windows.System;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Brush = Windows.UI.Xaml.Media.Brush;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Provides support to render the Rich Text box graphic cell.
    /// </summary>
    public class GraphicRichTextCellRenderer : GraphicCellRendererBase<RichEditBox>
    {
        #region Override Methods

        /// <summary>
        /// Create elements that are used to interact with graphic cell.
        /// </summary>
        /// <param name="graphicObject">specifies the GraphicObject property as parameter.</param>
        protected override RichEditBox OnCreateElement(GraphicObject graphicObject)
        {
            RichEditBox element = base.OnCreateElement(graphicObject);
            element.TextWrapping = TextWrapping.Wrap;
            // Spell check and prediction are turned off so editing does not add overlays or change
            // the text the shape holds.
            element.IsSpellCheckEnabled = false;
            element.IsTextPredictionEnabled = false;
            // Return must insert a new line in the box instead of being passed to the grid.
            element.AcceptsReturn = true;
            return element;
        }
        #endregion

        #region Initialize Elements

        /// <summary>
        /// Initializes the graphic cell element.
        /// </summary>
        /// <param name="container">Specifies the GraphicCellControl as parameter.</param>
        /// <param name="element">Specifies the element as parameter.</param>
        /// <param name="graphicObject">Represents the GraphicObject as parameter.</param>
        protected override void OnInitializeElement(GraphicCellControl container, RichEditBox element, GraphicObject graphicObject)
        {
            var shape = graphicObject.Shape;
            if (shape.HasFill)
            {
                element.Background = shape.Fill.ForeColor.ConvertColorToBrush();
            }
            if (shape.HasLineFormat)
            {
                container.BorderBrush = shape.Line.ForeColor.ConvertColorToBrush();
                // With a shape outline the border is drawn by the container, scaled by zoom, and
                // the editor's own border is removed so it is not drawn twice.
                container.BorderThickness = new Thickness(shape.Line.Weight * GraphicModel.SpreadsheetGrid.ZoomFactor);
                element.BorderThickness = new Thickness(0);
            }
            else if (!shape.Line.Visible)
            {
                // A hidden line removes both borders.
                container.BorderThickness = new Thickness(0);
                element.BorderThickness = new Thickness(0);
            }
            else
            {
                // Otherwise the editor keeps a one-pixel border scaled by zoom.
                element.BorderThickness = new Thickness(1 * GraphicModel.SpreadsheetGrid.ZoomFactor);
            }
            // Content is read as RTF, so plain text passed here is parsed as RTF.
            element.Document.SetText(Windows.UI.Text.TextSetOptions.FormatRtf, graphicObject.Content.ToString());
            base.OnInitializeElement(container, element, graphicObject);
        }

        /// <summary>
        /// Wires the graphic cell element with event handlers
        /// </summary>
        /// <param name="element">Specifies the RichEditBox as parameter.</param>
        protected override void WireUIElement(RichEditBox element)
        {
            element.GotFocus += element_GotFocus;
            element.LostFocus += element_LostFocus;
            // The base class still wires its own handlers after the focus handlers.
            base.WireUIElement(element);
        }

        /// <summary>
        /// Unwires the graphic cell element and un binds event handlers.
        /// </summary>
        /// <param name="element">Specifies the element as parameter.</param>
        protected override void UnWireUIElement(RichEditBox element)
        {
            element.GotFocus -= element_GotFocus;
            element.LostFocus -= element_LostFocus;
            base.UnWireUIElement(element);
        }
        #endregion

        #region Event Handler
        private void element_LostFocus(object sender, RoutedEventArgs e)
        {
            // The element that lost focus becomes current before saving, so the save reads that
            // box and not another one.
            this.CurrentRendererElement = sender as RichEditBox;
            RaiseSaveChanges();
            // Focus is cleared after the save, so Escape afterwards no longer treats the box as
            // being edited.
            FocusManagerHelper.SetFocusedElement(CurrentRendererElement, false);
        }

        void element_GotFocus(object sender, RoutedEventArgs e)
        {
            this.CurrentRendererElement = sender as RichEditBox;
            FocusManagerHelper.SetFocusedElement(CurrentRendererElement, true);
        }

        /// <summary>
        /// Determines whether the VirtualKey support to render the event Handler.
        /// </summary>
        /// <param name="control">Specifies the method as parameter to determine the VirtualKey support to render the event Handler.</param>
        /// <param name="e">Specifies the member as parameter to determine the VirtualKey support to render the event Handler.</param>
        public override bool ShouldTryToHandleKeyDown(GraphicCellControl control, KeyRoutedEventArgs e)
        {
            // Alt or Ctrl chords go to the base handling so grid shortcuts still work while a text
            // box is selected.
            if (SelectionHelper.CheckAltKeyPressed() || SelectionHelper.CheckControlKeyPressed())
            {
                return base.ShouldTryToHandleKeyDown(control, e);
            }
            VirtualKey key = e.Key;
            switch (key)
            {
                // Tab and the arrow keys use the base decision, which can move or change the
                // selection.
                case VirtualKey.Tab:
                case VirtualKey.Left:
                case VirtualKey.Right:
                case VirtualKey.Up:
                case VirtualKey.Down:
                        return base.ShouldTryToHandleKeyDown(control, e);
                case VirtualKey.Escape:
                    // Escape first leaves editing and hands focus to the container; a second
                    // Escape, with the box no longer focused, returns false.
                    if (FocusManagerHelper.GetFocusedElement(CurrentRendererElement))
                    {
                        FocusManagerHelper.SetFocusedElement(CurrentRendererElement, false);
                        control.Focus(FocusState.Pointer);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                        // All other keys are claimed so typing goes into the box.
                        return true;
            }
        }
        #endregion
    }
}

/*
 * Extends the grid's visual container for the spreadsheet. It adds a formula-range panel and a
 * graphics panel to the normal child panels, and it uses a SelectionPanelExt for selection. Touch
 * pinches and Ctrl with the mouse wheel change the zoom, limited to 50%–400%. Each zoom change
 * goes through the spreadsheet's OnZoomFactorChanging, which can change or refuse the value, and
 * is then written to the worksheet's Zoom and reported through OnZoomFactorChanged. Disposal
 * releases the child panels and then the grid itself.
 */
#region Using directives

using Windows.Foundation;
using Windows.UI.Input;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Provider;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Spreadsheet.GraphicCells;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

#endregion
namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Performs rendering and manages all the <see cref="VisualContainer"/> in <see cref="Syncfusion.UI.Xaml.CellGrid.GridControlBase"/> control.
    /// </summary>
    /// <remarks>
    /// The operation of measuring and arranging childpanels is performed by the VisualContainer.
    /// </remarks>
    /// <seealso cref="Syncfusion.UI.Xaml.CellGrid.VisualContainer"/>
    public class VisualContainerExt : VisualContainer
    {
        /// <summary>
        /// Store manipulation origin value.
        /// </summary>
        private Point manipulationOrigin;
        /// <summary>
        /// Created in InitializeChildPanels and added after the base panels, so it sits later in
        /// child order than they do.
        /// </summary>
        internal GraphicsPanel GraphicsPanel;
        internal FormulaRangeSelectionPanel FormulaRangeSelectionPanel;

        /// <summary>
        /// Initializes a new instance <see cref="VisualContainerExt"/> class.
        /// </summary>
        public VisualContainerExt()
            : base()
        {
        }

        /// <summary>
        /// Gets the <see cref="Syncfusion.UI.Xaml.Spreadsheet.SpreadsheetGrid"/> instance.
        /// </summary>
        public SpreadsheetGrid Grid
        {
            get
            {
                // Null when the base grid is not a SpreadsheetGrid; the zoom handlers check for
                // this before using it.
                return base.Grid as SpreadsheetGrid;
            }
        }

        ///<inheritdoc/>
        void VisualContainerExt_ManipulationStarting(object sender, ManipulationStartingRoutedEventArgs e)
        {
            // Reports manipulation positions relative to the scroll owner and marks the event
            // handled.
            e.Container = this.ScrollOwner;
            e.Handled = true;
        }

        ///<inheritdoc/>
        void VisualContainerExt_ManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
        {
            // The pinch centre used by OnContainerOnManipulationDelta for the transform's CenterX
            // and CenterY.
            this.manipulationOrigin = e.Position;
        }

        ///<inheritdoc/>
        protected override void OnContainerOnManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
        {
            float scale = e.Delta.Scale;
            // A scale of exactly 1 is a pan, not a pinch, so the base class handles it as normal
            // scrolling. The same happens when zooming is disabled or a cell is being edited.
            if (this.Grid == null || !this.Grid.Spreadsheet.AllowZooming || scale == 1 || this.Grid.CurrentCell.IsEditing)
            {
                base.OnContainerOnManipulationDelta(sender, e);
                return;
            }

            //WPF-26260 - Hide the popup control at initial zooming
            if (!this.IsInZooming)
            {
                // Popups are hidden only on the first zoom delta; IsInZooming stays true for later
                // deltas.
                this.Grid.ShowHidePopup(false);
            }

            this.IsInZooming = true;
            double factor = 1 - scale;
            ScaleTransform renderTransform = this.RenderTransform as ScaleTransform;
            if (renderTransform == null)
            {
                renderTransform = new ScaleTransform();
                renderTransform.ScaleX = 1;
                renderTransform.ScaleY = 1;
                this.RenderTransform = renderTransform;
            }
            // Example: with ScaleX 1, ZoomFactor 1 and a delta scale of 1.1, factor is -0.1. The
            // new zoomFactor is then 1 - (-0.1) = 1.1, giving a proposed zoom of 110.
            renderTransform.ScaleX *= this.Grid.ZoomFactor;
            renderTransform.ScaleY *= this.Grid.ZoomFactor;
            renderTransform.CenterX = manipulationOrigin.X + this.HorizontalOffset;
            renderTransform.CenterY = manipulationOrigin.Y + this.VerticalOffset;
            double zoomFactor = renderTransform.ScaleX - factor;
            if (zoomFactor < 0.50)
                zoomFactor = 0.50;
            else if (zoomFactor > 4)
                zoomFactor = 4;
            int newZoomValue = (int)(zoomFactor * 100);
            if (this.Grid.Spreadsheet.OnZoomFactorChanging(this.Grid, ref newZoomValue, ZoomTrigger.Touch))
            {
                // The transform holds the new zoom relative to the grid's current ZoomFactor: 110
                // at ZoomFactor 2 gives a scale of 0.55. Grid.ZoomFactor itself is not changed
                // here; only Worksheet.Zoom is.
                zoomFactor = (newZoomValue / 100.0) / this.Grid.ZoomFactor;
                renderTransform.ScaleX = zoomFactor;
                renderTransform.ScaleY = zoomFactor;
                this.Grid.Worksheet.Zoom = newZoomValue;
                this.Grid.Spreadsheet.OnZoomFactorChanged(this.Grid, newZoomValue, ZoomTrigger.Touch);
            }
            e.Handled = true;
        }

        /// <summary>
        /// True only when the element is this container's ScrollOwner.
        /// </summary>
        bool CheckManipulationContainer(UIElement element)
        {
            if (element == this.ScrollOwner)
                return true;

            return false;
        }

        ///<inheritdoc/>
        protected override void InitializeChildPanels()
        {
            base.InitializeChildPanels();
            // ActiveGrid must be set before the panel is added so it renders against this grid.
            this.FormulaRangeSelectionPanel = this.CreateFormulaRangePanel();
            this.FormulaRangeSelectionPanel.ActiveGrid = this.Grid;
            this.GraphicsPanel = new GraphicsPanel("GraphicsPanel");
            this.Children.Add(this.FormulaRangeSelectionPanel);
            this.Children.Add(this.GraphicsPanel);
        }

        ///<inheritdoc/>
        protected override void MeasureChildPanels(Size availableSize)
        {
            // The extra panels are given the same available size and bounds as the base panels, so
            // they overlay the cells exactly.
            base.MeasureChildPanels(availableSize);
            this.FormulaRangeSelectionPanel.Measure(availableSize);
            this.GraphicsPanel.Measure(availableSize);
        }

        ///<inheritdoc/>
        protected override void ArrangeChildPanels(Rect rect)
        {
            base.ArrangeChildPanels(rect);
            this.FormulaRangeSelectionPanel.Arrange(rect);
            this.GraphicsPanel.Arrange(rect);
        }

        ///<inheritdoc/>
        public override void InvalidateMeasureInfo()
        {
            base.InvalidateMeasureInfo();
            this.FormulaRangeSelectionPanel.InvalidateMeasure();
            this.GraphicsPanel.InvalidateMeasure();
        }

        ///<inheritdoc/>
        protected override SelectionPanel CreateSelectionPanel()
        {
            // Makes the base container use the spreadsheet selection panel with fill-series
            // rendering.
            return new SelectionPanelExt("SelectionPanelExt");
        }

        ///<inheritdoc/>
        public override void MouseWheelDown()
        {
            // Ctrl with the wheel zooms; otherwise, or when the change is refused, the base class
            // scrolls.
            if (this.Grid != null && this.Grid.Spreadsheet.AllowZooming && !this.Grid.CurrentCell.IsEditing && SelectionHelper.CheckControlKeyPressed())
            {
                // Each notch changes the zoom by 15 points; from 0.6 a step down gives 0.45, which
                // is clamped to 0.5 and gives a zoom of 50.
                double zoomFactor = this.Grid.ZoomFactor - 0.15;
                if (zoomFactor < 0.50)
                    zoomFactor = 0.50;
                else if (zoomFactor > 4)
                    zoomFactor = 4;
                int newZoomValue = (int)(zoomFactor * 100);
                if (this.Grid.Spreadsheet.OnZoomFactorChanging(this.Grid, ref newZoomValue, ZoomTrigger.MouseWheel))
                {
                    this.Grid.Worksheet.Zoom = newZoomValue;
                    // Unlike the touch path, the wheel sets Grid.ZoomFactor directly, and
                    // returning here skips the base scroll.
                    this.Grid.ZoomFactor = newZoomValue / 100.0;
                    this.Grid.Spreadsheet.OnZoomFactorChanged(this.Grid, newZoomValue, ZoomTrigger.MouseWheel);
                    return;
                }
            }
            base.MouseWheelDown();
        }

        ///<inheritdoc/>
        public override void MouseWheelUp()
        {
            if (this.Grid != null && this.Grid.Spreadsheet.AllowZooming && !this.Grid.CurrentCell.IsEditing && SelectionHelper.CheckControlKeyPressed())
            {
                // Same step and limits as MouseWheelDown, in the zoom-in direction.
                double zoomFactor = this.Grid.ZoomFactor + 0.15;
                if (zoomFactor < 0.50)
                    zoomFactor = 0.50;
                else if (zoomFactor > 4)
                    zoomFactor = 4;
                int newZoomValue = (int)(zoomFactor * 100);
                if (this.Grid.Spreadsheet.OnZoomFactorChanging(this.Grid, ref newZoomValue, ZoomTrigger.MouseWheel))
                {
                    this.Grid.Worksheet.Zoom = newZoomValue;
                    this.Grid.ZoomFactor = newZoomValue / 100.0;
                    this.Grid.Spreadsheet.OnZoomFactorChanged(this.Grid, newZoomValue, ZoomTrigger.MouseWheel);
                    return;
                }
            }
            base.MouseWheelUp();
        }

        ///<inheritdoc/>
        protected override void OnContainerPointerWheelChanged(object sender, PointerRoutedEventArgs e)
        {
            if (this.Grid != null && this.Grid.Spreadsheet.AllowZooming && !this.Grid.CurrentCell.IsEditing && SelectionHelper.CheckControlKeyPressed())
            {
                // A wheel delta of 120 adds 0.12 to the zoom factor; a negative delta zooms out.
                int value = e.GetCurrentPoint(this).Properties.MouseWheelDelta;
                double zoomFactor = this.Grid.ZoomFactor + (value / 1000.0);
                if (zoomFactor < 0.50)
                    zoomFactor = 0.50;
                else if (zoomFactor > 4)
                    zoomFactor = 4;
                int newZoomValue = (int)(zoomFactor * 100);
                if (this.Grid.Spreadsheet.OnZoomFactorChanging(this.Grid, ref newZoomValue, ZoomTrigger.MouseWheel))
                {
                    this.Grid.Worksheet.Zoom = newZoomValue;
                    this.Grid.ZoomFactor = newZoomValue / 100.0;
                    this.Grid.Spreadsheet.OnZoomFactorChanged(this.Grid, newZoomValue, ZoomTrigger.MouseWheel);
                    // Marking the event handled stops the wheel from also scrolling the sheet.
                    e.Handled = true;
                    return;
                }
            }
            base.OnContainerPointerWheelChanged(sender, e);
        }

        /// <summary>
        /// Overrides the <see cref="Syncfusion.UI.Xaml.CellGrid.VisualContainer.Dispose"/> method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base is disposed first, then each extra panel and the selection panel. The panel
            // fields are then cleared, and finally the SpreadsheetGrid is disposed too, so the
            // container also owns the grid's disposal.
            base.Dispose(disposing);
            if (this.GraphicsPanel != null)
            {
                this.GraphicsPanel.Dispose();
            }
            if (this.SelectionPanel != null)
            {
                this.SelectionPanel.Dispose();
            }
            if (this.FormulaRangeSelectionPanel != null)
            {
                this.FormulaRangeSelectionPanel.Dispose();
            }
            this.FormulaRangeSelectionPanel = null;
            this.SelectionPanel = null;
            this.GraphicsPanel = null;
            if (this.Grid != null)
            {
                this.Grid.Dispose();
            }
        }

        /// <summary>
        /// Derived containers can override this to supply their own formula-range panel;
        /// InitializeChildPanels uses whatever it returns.
        /// </summary>
        protected virtual FormulaRangeSelectionPanel CreateFormulaRangePanel()
        {
            return new FormulaRangeSelectionPanel("FormulaRangePanel");
        }
    }
}

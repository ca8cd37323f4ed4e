using System;
using Windows.UI.Xaml;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Represents the class which holds the info about the graphic cell.
    /// </summary>
    public class GraphicCell : IDisposable
    {
        #region Fields

        /// <summary>
        /// Stores the reference for the  graphic model
        /// </summary>
        GraphicModel graphicModel;

        /// <summary>
        /// Stores the reference for graphic cell control
        /// </summary>
        GraphicCellControl control;

        /// <summary>
        /// Stores the reference for frozen row graphic cell control
        /// </summary>
        GraphicCellControl frozenRowControl;

        /// <summary>
        /// Stores the reference for frozen column graphic cell control
        /// </summary>
        GraphicCellControl frozenColControl;

        /// <summary>
        /// Stores the reference for frozen graphic cell control
        /// </summary>
        GraphicCellControl frozenControl;

        /// <summary>
        /// Stores the reference for the  graphic cell renderer
        /// </summary>
        IGraphicCellRenderer renderer;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the graphic region.
        /// </summary>
        /// <value>The graphic region.</value>
        internal GraphicRegion Region { get; set; }

        /// <summary>
        /// Gets the graphic cell.
        /// </summary>
        internal GraphicCellControl Control
        {
            get
            {
                return this.control;
            }
        }

        /// <summary>
        /// Gets the frozen row graphic cell.
        /// </summary>
        internal GraphicCellControl FrozenRowControl
        {
            get
            {
                return this.frozenRowControl;
            }
        }

        /// <summary>
        /// Gets the frozen column graphic cell.
        /// </summary>
        internal GraphicCellControl FrozenColumnControl
        {
            get
            {
                return this.frozenColControl;
            }
        }

        /// <summary>
        /// Gets the frozen graphic cell.
        /// </summary>
        internal GraphicCellControl FrozenControl
        {
            get
            {
                return this.frozenControl;
            }
        }

        /// <summary>
        /// Gets the Renderer.
        /// </summary>
        internal IGraphicCellRenderer Renderer
        {
            get
            {
                return this.renderer;
            }
        }

        /// <summary>
        /// Gets or sets the Data context.
        /// </summary>
        internal GraphicObject GraphicObject { get; set; }

        /// <summary>
        /// Gets or sets whether the cell is ensured or not.
        /// </summary>
        internal bool IsEnsured { get; set; }

        /// <summary>
        /// Gets of sets visibility
        /// </summary>
        internal Visibility Visibility
        {
            get
            {
                // A cell counts as visible if any one of its normal or frozen-pane copies is
                // visible.
                if (this.Control != null && this.Control.Visibility == Visibility.Visible)
                    return Visibility.Visible;
                else if (this.FrozenColumnControl != null && this.FrozenColumnControl.Visibility == Visibility.Visible)
                    return Visibility.Visible;
                else if (this.FrozenRowControl != null && this.FrozenRowControl.Visibility == Visibility.Visible)
                    return Visibility.Visible;
                else if (this.FrozenControl != null && this.FrozenControl.Visibility == Visibility.Visible)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
            set
            {
                // Setting visibility applies to all copies that exist and only writes to those
                // that differ.
                if (this.Control != null && this.Control.Visibility != value)
                    this.control.Visibility = value;
                if (this.frozenControl != null && this.frozenControl.Visibility != value)
                    this.frozenControl.Visibility = value;
                if (this.frozenRowControl != null && this.frozenRowControl.Visibility != value)
                    this.frozenRowControl.Visibility = value;
                if (this.frozenColControl != null && this.frozenColControl.Visibility != value)
                    this.frozenColControl.Visibility = value;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the GraphicCell class
        /// </summary>
        /// <param name="model">The model.</param>
        public GraphicCell(GraphicModel model)
        {
            this.graphicModel = model;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Sets the focus.
        /// </summary>
        internal void SetFocus()
        {
            // Focus goes to the first copy that exists, in this order: normal, frozen, frozen
            // column, frozen row.
            if (this.Control != null)
                this.Control.Focus(FocusState.Programmatic);
            else if (FrozenControl != null)
                this.FrozenControl.Focus(FocusState.Programmatic);
            else if (FrozenColumnControl != null)
                this.FrozenColumnControl.Focus(FocusState.Programmatic);
            else if (FrozenRowControl != null)
                this.FrozenRowControl.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Renders the graphic cell element using the specified renderer.
        /// </summary>
        internal void UpdateGraphicCell()
        {
            bool isSelected = false;
            // The selection state is worked out once and applied to every copy, so all the panes
            // agree.
            if (this.graphicModel.SelectedShapes.Contains(this.GraphicObject.Shape))
                isSelected = true;
            // Region is a set of flags. Each flag that is set creates or refreshes the matching
            // copy, but copies for flags that are cleared are left as they are.
            if ((Region & GraphicRegion.Normal) != 0)
                UpdateGraphicCell(ref control, isSelected);
            if ((Region & GraphicRegion.FrozenRow) != 0)
                UpdateGraphicCell(ref frozenRowControl, isSelected);
            if ((Region & GraphicRegion.FrozenColumn) != 0)
                UpdateGraphicCell(ref frozenColControl, isSelected);
            if ((Region & GraphicRegion.Frozen) != 0)
                UpdateGraphicCell(ref frozenControl, isSelected);
        }

        /// <summary>
        /// Updates the graphic cell.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="isSelected">if set to <c>true</c> [is selected].</param>
        private void UpdateGraphicCell(ref GraphicCellControl control, bool isSelected)
        {
            // The control is passed by ref because UpdateRenderer may create it, and the new
            // instance has to end up in the field.
            UpdateRenderer(GraphicObject, ref control);
            if (this.Renderer != null)
            {
                this.Renderer.InitializeElement(control, this.GraphicObject);
            }
            else
                return;
            control.GraphicCell = this;
            if (isSelected)
                control.IsSelected = true;
            else if (control.IsSelected)
                control.IsSelected = false;
        }

        /// <summary>
        /// Updates the renderer for graphic object.
        /// </summary>
        /// <param name="graphicObject">The graphic object.</param>
        /// <param name="control">The graphic cell control.</param>
        private void UpdateRenderer(GraphicObject graphicObject, ref GraphicCellControl control)
        {
            IGraphicCellRenderer render = null;
            bool hasSameType = false;
            // Charts pick their renderer by chart type, and everything else by shape type.
            if (graphicObject.Chart != null)
                render = this.graphicModel.GetCellRenderer(ExcelShapeType.Chart, graphicObject.Chart);
            else
                render = this.graphicModel.GetCellRenderer(graphicObject.Shape.ShapeType, null);
            // When the renderer changes, the old one unloads the elements of every existing copy,
            // and each copy is prepared again by the new renderer.
            if (Renderer != null && Renderer != render)
            {
                IGraphicCellRenderer oldRenderer = Renderer;
                this.renderer = render;
                RefreshCopy(oldRenderer, ref this.control);
                RefreshCopy(oldRenderer, ref this.frozenRowControl);
                RefreshCopy(oldRenderer, ref this.frozenColControl);
                RefreshCopy(oldRenderer, ref this.frozenControl);
            }
            else if (Renderer == null)
            {
                this.renderer = render;
                hasSameType = true;
            }
            this.renderer = render;
            if (this.renderer != null)
            {
                // Elements are prepared when the renderer is set or changed, or when this copy has
                // no control yet. An existing control with the same renderer is reused.
                if (hasSameType || control == null)
                {
                    control = Renderer.PrepareUIElements(control, this.GraphicObject);
                    // The control needs the model so MoveResizeController can reach the grid
                    // through it.
                    control.GraphicModel = this.graphicModel;
                }
            }
        }

        /// <summary>
        /// Unloads an existing copy from the old renderer and prepares it with the current one.
        /// </summary>
        /// <param name="oldRenderer">The previous renderer.</param>
        /// <param name="copy">The graphic cell control copy.</param>
        private void RefreshCopy(IGraphicCellRenderer oldRenderer, ref GraphicCellControl copy)
        {
            if (copy == null)
                return;
            oldRenderer.UnloadUIElements(copy);
            if (this.renderer != null)
            {
                copy = this.renderer.PrepareUIElements(copy, this.GraphicObject);
                copy.GraphicModel = this.graphicModel;
            }
        }
        #endregion

        #region IDisposible Implementation

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            // Each copy is disposed before its reference is cleared, and the model and renderer
            // are only released, not disposed.
            if (this.control != null)
                this.control.Dispose();
            if (this.frozenColControl != null)
                this.frozenColControl.Dispose();
            if (this.frozenRowControl != null)
                this.frozenRowControl.Dispose();
            if (this.frozenControl != null)
                this.frozenControl.Dispose();
            this.control = null;
            this.frozenColControl = null;
            this.frozenRowControl = null;
            this.frozenControl = null;
            this.GraphicObject = null;
            this.graphicModel = null;
            this.renderer = null;
        }

        #endregion
    }
}

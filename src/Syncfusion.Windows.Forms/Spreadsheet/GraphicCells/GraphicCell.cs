namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    using System;
    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.XlsIO.Implementation.Shapes;
    using Syncfusion.XlsIO;

    /// <summary>
    /// Cell region render types.
    /// </summary>
    [Flags]
    internal enum GraphicRegion
    {
        /// <summary>
        /// Normal regions
        /// </summary>
        Normal = 1,

        /// <summary>
        /// Frozen Row regions
        /// </summary>
        FrozenRow = 2,

        /// <summary>
        /// Frozen Column regions
        /// </summary>
        FrozenColumn = 4,

        /// <summary>
        /// Frozen regions
        /// </summary>
        Frozen = 8
    }

    /// <summary>
    /// Represents the Graphic cell
    /// </summary>
    public class GraphicCell : IDisposable
    {
        #region Fields

        /// <summary>
        /// Graphic Model of current GraphicCell
        /// </summary>
        private GraphicModel graphicModel;

        /// <summary>
        /// Space graphics control
        /// </summary>
        private GraphicCellControl control;

        /// <summary>
        /// Vertical header control
        /// </summary>
        private GraphicCellControl frozenRowControl;

        /// <summary>
        /// Horizontal header control
        /// </summary>
        private GraphicCellControl frozenColControl;

        /// <summary>
        /// Corner header control
        /// </summary>
        private GraphicCellControl frozenControl;

        /// <summary>
        /// Interface type member
        /// </summary>
        private IGraphicCellRenderer renderer;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the GraphicCell class.
        /// </summary>
        /// <param name="model">The GraphicModel object data.</param>
        public GraphicCell(GraphicModel model)
        {
            this.graphicModel = model;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the regions of GraphicCell
        /// </summary>
        internal GraphicRegion Region { get; set; }

        /// <summary>
        /// Gets primary graphic control
        /// </summary>
        internal GraphicCellControl Control
        {
            get { return this.control; }
        }

        /// <summary>
        /// Gets vertical headers graphic control
        /// </summary>
        internal GraphicCellControl FrozenRowControl
        {
            get { return this.frozenRowControl; }
        }

        /// <summary>
        /// Gets horizontal headers graphic control
        /// </summary>
        internal GraphicCellControl FrozenColumnControl
        {
            get { return this.frozenColControl; }
        }

        /// <summary>
        /// Gets Frozen Control
        /// </summary>
        internal GraphicCellControl FrozenControl
        {
            get { return this.frozenControl; }
        }

        /// <summary>
        /// Gets the renderer of the graphic cell.
        /// </summary>
        internal IGraphicCellRenderer Renderer
        {
            get { return this.renderer; }
        }

        /// <summary>
        /// Gets or sets graphic object.
        /// </summary>
        internal GraphicObject GraphicObject { get; set; }

        /// <summary>
        /// Gets or sets value indicating whether the cell is ensured.
        /// </summary>
        internal bool IsEnsured { get; set; }

        /// <summary>
        /// Gets or sets a value determining if the Graphic cell is visible.
        /// </summary>
        internal bool Visibility
        {
            get
            {
                // The cell counts as visible when any of its region controls is visible.
                if (this.Control != null && this.Control.Visible == true)
                    return true;
                else if (this.FrozenColumnControl != null && this.FrozenColumnControl.Visible == true)
                    return true;
                else if (this.FrozenRowControl != null && this.FrozenRowControl.Visible == true)
                    return true;
                else if (this.FrozenControl != null && this.FrozenControl.Visible == true)
                    return true;
                else
                    return false;
            }

            set
            {
                if (this.Control != null && this.Control.Visible != value)
                {
                    this.control.Visible = value;
                }

                if (this.frozenControl != null && this.frozenControl.Visible != value)
                {
                    this.frozenControl.Visible = value;
                }

                if (this.frozenRowControl != null && this.frozenRowControl.Visible != value)
                {
                    this.frozenRowControl.Visible = value;
                }

                if (this.frozenColControl != null && this.frozenColControl.Visible != value)
                {
                    this.frozenColControl.Visible = value;
                }
            }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Sets the focus to the child control
        /// </summary>
        internal void SetFocus()
        {
            // Focus goes to the first control that exists, in the order normal, frozen corner,
            // frozen column, frozen row.
            if (this.Control != null)
                this.Control.Focus();
            else if (this.FrozenControl != null)
                this.FrozenControl.Focus();
            else if (this.FrozenColumnControl != null)
                this.FrozenColumnControl.Focus();
            else if (this.FrozenRowControl != null)
                this.FrozenRowControl.Focus();
        }

        /// <summary>
        /// Updates graphic cell
        /// </summary>
        internal void UpdateGraphicCell()
        {
            bool isSelected = false;
            if (graphicModel.SelectedShapes.Contains(this.GraphicObject.Shape))
            {
                isSelected = true;
            }

            if ((this.Region & GraphicRegion.Normal) != 0)
            {
                // A control is created or refreshed only for the regions flagged in Region.
                // Controls for regions that were dropped are neither hidden nor disposed here.
                this.UpdateGraphicCell(ref control, isSelected);
            }

            if ((this.Region & GraphicRegion.FrozenRow) != 0)
            {
                this.UpdateGraphicCell(ref frozenRowControl, isSelected);
            }

            if ((this.Region & GraphicRegion.FrozenColumn) != 0)
            {
                this.UpdateGraphicCell(ref frozenColControl, isSelected);
            }

            if ((this.Region & GraphicRegion.Frozen) != 0)
            {
                this.UpdateGraphicCell(ref this.frozenControl, isSelected);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Updates graphic cell
        /// </summary>
        /// <param name="graphicCellControl">GraphicCellControl objecty</param>
        /// <param name="isSelected">Flag identifying Selected Shapes</param>
        private void UpdateGraphicCell(ref GraphicCellControl graphicCellControl, bool isSelected)
        {
            // The control is passed by ref because UpdateRenderer may create it and store the
            // result back into the matching field.
            this.UpdateRenderer(this.GraphicObject, ref graphicCellControl);

            // Without a renderer for this shape type, the control is left uninitialized and its
            // selection state is not touched.
            if (this.Renderer != null)
            {
                this.Renderer.InitializeElement(graphicCellControl, this.GraphicObject);
            }
            else
            {
                return;
            }

            graphicCellControl.GraphicCell = this;
            if (isSelected)
            {
                graphicCellControl.IsSelected = true;
            }
            else if (graphicCellControl.IsSelected)
            {
                graphicCellControl.IsSelected = false;
            }
        }

        /// <summary>
        /// Updates the renderer for the graphic object
        /// </summary>
        /// <param name="registerGraphicObject">Graphic Object</param>
        /// <param name="control">Graphic Control</param>
        private void UpdateRenderer(GraphicObject registerGraphicObject, ref GraphicCellControl control)
        {
            IGraphicCellRenderer tempRenderer = null;
            bool updated = false;
            if (registerGraphicObject.Chart != null)
            {
                // Charts are looked up by the chart object so that they get a chart renderer,
                // whatever the underlying shape's type.
                tempRenderer = this.graphicModel.GetCellRenderer(ExcelShapeType.Chart, registerGraphicObject.Chart);
            }
            else
            {
                tempRenderer = this.graphicModel.GetCellRenderer(registerGraphicObject.Shape.ShapeType, null);
            }

            if (this.Renderer != null && this.Renderer != tempRenderer)
            {
                // When the renderer changes, the old renderer unloads the elements of every
                // existing copy, and each copy is prepared again by the new renderer.
                IGraphicCellRenderer oldRenderer = this.Renderer;
                this.renderer = tempRenderer;
                this.RefreshCopy(oldRenderer, ref this.control);
                this.RefreshCopy(oldRenderer, ref this.frozenRowControl);
                this.RefreshCopy(oldRenderer, ref this.frozenColControl);
                this.RefreshCopy(oldRenderer, ref this.frozenControl);
            }
            else if (this.Renderer == null)
            {
                this.renderer = tempRenderer;
                updated = true;
            }

            this.renderer = tempRenderer;
            if (this.renderer != null)
            {
                // New UI elements are prepared only when the renderer changed or the control does
                // not exist yet; otherwise the existing control is reused and only reinitialized.
                if (updated || control == null)
                {
                    control = this.Renderer.PrepareUIElements(control, this.GraphicObject);
                    // The model must be set on every freshly prepared control, because the move
                    // and resize logic reads the grid through control.GraphicModel.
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

        #region IDisposable Members
        /// <summary>
        /// Dispose method of GraphicCell
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The dispose method of GraphicCell
        /// </summary>
        /// <param name="disposing">bool isdispose</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // The cell owns all four region controls and disposes of each one that was created.
            if (this.control != null)
            {
                this.control.Dispose();
            }

            if (this.frozenColControl != null)
            {
                this.frozenColControl.Dispose();
            }

            if (this.frozenRowControl != null)
            {
                this.frozenRowControl.Dispose();
            }

            if (this.frozenControl != null)
            {
                this.frozenControl.Dispose();
            }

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

/*
 * Cuts, copies and pastes spreadsheet shapes on the active grid. Copy and Cut both go through
 * CopyShapes, which refills CopiedShapes from the current selection. A cut clones each selected
 * shape and removes the original from the sheet and graphic model. A copy holds the live graphic
 * objects of pictures, charts, text boxes and check boxes. Paste clones each held object,
 * positions it, renames it, hands it to AddGraphicObject and leaves only the pasted shapes
 * selected. NeedToCut and count carry state from the last Copy or Cut into SetShapeName, so pasted
 * names depend on that earlier call.
 */
using System.Collections.Generic;
using Syncfusion.XlsIO;
using Windows.Foundation;
using System.Linq;
using System;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.ApplicationModel.DataTransfer;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Represents the controller for cut/copy/paste of graphic cells.
    /// </summary>  
    public partial class GraphicCopyPasteController : IDisposable
    {
        #region Fields
        /// <summary>
        /// Suffix counter for pasted names. CopyShapes resets it and SetShapeName raises it, with
        /// no reset between pastes. If the cloned shape is named "Picture 1", two pastes after one
        /// copy give "Picture 1 - Copy1" and then "Picture 1 - Copy2".
        /// </summary>
        private int count;
        #endregion
        #region Properties
        private WeltaTro spreadsheet { get; set; }

        List<ShapeImpl> pastedShapes { get; set; }

        /// <summary>
        /// Set by Copy (false) or Cut (true). SetShapeName keeps the original name while this is
        /// true and then clears it, so after a cut only the first pasted shape keeps its name and
        /// later ones get copy suffixes.
        /// </summary>
        protected bool NeedToCut { get; set; }

        /// <summary>
        /// Gets the cut/copied graphic objects.
        /// </summary>  
        protected internal List<GraphicObject> CopiedShapes { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// An instance, representing <see cref="GraphicCopyPasteController"/> class.
        /// </summary>
        /// <param name="spreadsheet">spreadsheet.</param>
        public GraphicCopyPasteController(WeltaTro spreadsheet)
        {
            this.spreadsheet = spreadsheet;
            this.CopiedShapes = new List<GraphicObject>();
            this.pastedShapes = new List<ShapeImpl>();
        }
        #endregion
        #region Methods to implement

        /// <summary>
        /// Gets a value indicating whether this <see cref="T:GraphicCopyPasteController"/> can cut copy.
        /// </summary>
        protected internal virtual bool CanCutCopy()
        {
            // Without an active grid there is no selection to read.
            if (this.spreadsheet.ActiveGrid == null)
            {
                return false;
            }

            // The loop returns inside its first pass, so the result is true exactly when at least
            // one shape is selected.
            foreach (ShapeImpl shape in spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.ToList())
            {
                spreadsheet.ActiveGrid.Container.GraphicsPanel.AliveGraphicCells.Find(c => c.GraphicObject.Name == shape.Name);
                return spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Count > 0;
            }

            return false;
        }
        /// <summary>
        /// Gets a value to identify the graphic object has be pasted or not.
        /// </summary>
        protected internal virtual bool CanPaste()
        {
            // Shape paste is offered only while shapes are held and cell copy/paste reports no
            // clipboard text.
            if (this.spreadsheet.GraphicCopyPaste.CopiedShapes.Count() > 0 && string.IsNullOrEmpty(this.spreadsheet.CopyPaste.ClipboardText))
                return true;
            return false;
        }
        /// <summary>
        /// Gets a value to identify the graphic object has be deleted or not.
        /// </summary>
        protected internal virtual bool CanDelete()
        {
            // True when at least one shape is held.
            if (this.spreadsheet.GraphicCopyPaste.CopiedShapes.Count() > 0)
                return true;
            return false;
        }
        /// <summary>
        /// Copies the shape.
        /// </summary>
        public virtual void Copy()
        {
            this.NeedToCut = false;
            this.CopyShapes();
        }
        /// <summary>
        /// Pastes the shape.
        /// </summary>
        public virtual void Paste()
        {
            foreach (GraphicObject copiedShape in this.CopiedShapes)
            {
                // This rectangle is used only when the grid has a current cell; see SetPosition.
                var currentCellRect = this.spreadsheet.ActiveGrid.GetCellRect(spreadsheet.ActiveGrid.CurrentCell.RowIndex, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex);
                // Each paste works on a fresh clone, so the held objects stay unchanged and can be
                // pasted again.
                GraphicObject clonedObject = this.spreadsheet.GraphicCopyPaste.CopiedShapes.Find(c => c.Name == copiedShape.Name).Clone(spreadsheet.ActiveGrid);
                // The position within CopiedShapes lets SetPosition keep the spacing between
                // several copied shapes.
                int shapeIndex = this.CopiedShapes.IndexOf(copiedShape);
                SetPosition(currentCellRect, clonedObject, shapeIndex);
                // Reads and may clear NeedToCut, so naming is done once per pasted shape, in list
                // order.
                clonedObject.Shape.Name = this.SetShapeName(clonedObject.Shape);
                this.pastedShapes.Add(clonedObject.Shape);
                AddGraphicObject(clonedObject, clonedObject.Shape);
            }

            // Replaces the previous selection with the newly pasted shapes.
            spreadsheet.ActiveGrid.GraphicModel.ClearSelection();

            foreach (ShapeImpl shape in this.pastedShapes)
            {
                if (!spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Contains(shape))
                    spreadsheet.ActiveGrid.GraphicModel.AddSelectedShapes(shape);
            }

            // Emptied so the next Paste starts with no leftover shapes.
            this.pastedShapes.Clear();
            spreadsheet.ActiveGrid.GraphicModel.InvalidateGraphicObjects();
            spreadsheet.ActiveGrid.GraphicModel.InvalidateGraphicVisual();
        }
        /// <summary>
        /// Cut the shape.
        /// </summary>
        public virtual void Cut()
        {
            this.NeedToCut = true;
            this.CopyShapes();
        }
        private void CopyShapes()
        {
            // Every copy or cut drops the shapes held before.
            this.CopiedShapes.Clear();
            foreach (ShapeImpl shape in spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.ToList())
            {
                // Matches any name containing "Copy", so copying an already pasted "X - Copy2"
                // keeps the counter running instead of restarting it.
                if (!shape.Name.Contains("Copy")) this.count = 0;
                if (this.NeedToCut)
                {
                    // Cloned before RemoveShape runs, because the original leaves the sheet and
                    // the graphic model next.
                    GraphicObject clonedObject = spreadsheet.ActiveGrid.GraphicModel.GraphicObjects.FirstOrDefault(c => c.Name == shape.Name).Clone(spreadsheet.ActiveGrid);
                    this.CopiedShapes.Add(clonedObject);
                    this.RemoveShape(clonedObject.Shape, shape);

                    spreadsheet.ActiveGrid.GraphicModel.InvalidateGraphicObjects();
                    spreadsheet.ActiveGrid.GraphicModel.InvalidateGraphicVisual();
                }
                else if (shape is BitmapShapeImpl || shape is ChartShapeImpl || shape is TextBoxShapeImpl || shape is CheckBoxShapeImpl)
                {
                    // A copy holds only these four kinds, while a cut takes every selected shape.
                    this.CopiedShapes.Add(spreadsheet.ActiveGrid.GraphicModel.GraphicObjects.FirstOrDefault(c => c.Name == shape.Name));
                }
            }
            Clipboard.Clear(); // Avoids a paste dependency on both shape and cell commands when a shape is copied.
            // Clears the cell source range, so no cell range remains marked as the copy source.
            spreadsheet.CopyPaste.SourceRange = null;
            spreadsheet.Commands.OnClipboardCopy();
        }

        private string SetShapeName(IShape shape)
        {
            string copiedShapeName = shape.Name;
            if (!NeedToCut)
            {
                if (copiedShapeName.Contains(" - Copy"))
                {
                    // Strips an existing suffix before adding a new one: "Chart 2 - Copy3" becomes
                    // "Chart 2" and then "Chart 2 - Copy" plus the raised count.
                    copiedShapeName = shape.Name.Remove(shape.Name.IndexOf(" - Copy"), shape.Name.Length - shape.Name.IndexOf(" - Copy"));
                }
                
                    this.count++;
                    copiedShapeName = copiedShapeName + " - Copy" + this.count.ToString();
            }
            else
            {
                // After a cut the shape keeps its name, and the flag is cleared for the following
                // pastes.
                copiedShapeName = shape.Name;
                NeedToCut = false;
            }
            return copiedShapeName;
        }

        /// <summary>
        /// Removes both the clone's shape and the original from the sheet's shapes, then drops
        /// graphic objects wrapping the original and clears the selection.
        /// </summary>
        private void RemoveShape(IShape graphicObject, IShape shape)
        {
            (spreadsheet.Workbook.ActiveSheet.Shapes as ShapeCollectionBase).Remove(graphicObject);
            (spreadsheet.Workbook.ActiveSheet.Shapes as ShapeCollectionBase).Remove(shape);
            spreadsheet.ActiveGrid.GraphicModel.GraphicObjects.RemoveAll(x => x.Shape == shape);
            spreadsheet.ActiveGrid.GraphicModel.ClearSelection();
        }

        private void SetPosition(Rect currentCellRect, GraphicObject graphicObject, int index)
        {
            // Scroll offsets are truncated to whole numbers and added to the cell rectangle before
            // it is set as the shape position.
            var hOffset = (int)spreadsheet.ActiveGrid.VisualContainer.HorizontalOffset;
            var vOffset = (int)spreadsheet.ActiveGrid.VisualContainer.VerticalOffset;

            var selectedShapes = spreadsheet.ActiveGrid.GraphicModel.SelectedShapes;
            if (spreadsheet.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                // With a cell at X=100, Y=60 and no scrolling, top is 40 and left is 74. Every
                // pasted shape in this branch gets that same spot.
                int top = (int)currentCellRect.Y + vOffset - 20;
                int left = (int)currentCellRect.X + hOffset - 26;
                GraphicCellHelper.SetShapeTop(spreadsheet.ActiveGrid, graphicObject.Shape, top);
                GraphicCellHelper.SetShapeLeft(spreadsheet.ActiveGrid, graphicObject.Shape, left);
            }
            else
            {
                // selectedShapes is still the selection from before this paste, because Paste
                // clears it only after every shape is placed.
                if (this.CopiedShapes.Count <= 1 || (index - 1 < 0) || selectedShapes.Count == 0)
                {
                    // A single copy, or the first of several, sits 10 points down and right of the
                    // selected shape at the same index, or of the copied shape when nothing is
                    // selected (as after a cut).
                    ShapeImpl source = index < selectedShapes.Count ? selectedShapes[index] : this.CopiedShapes[index].Shape;
                    graphicObject.Shape.Top = source.Top + 10 ;
                    graphicObject.Shape.Left = source.Left + 10 ;
                }
                else
                {
                    // Offsets from the first selected shape by the gap between this copied shape
                    // and the one before it. With copied tops of 50 and 80, index 1 gets
                    // selectedShapes[0].Top + 30, and Math.Abs keeps the result non-negative.
                    graphicObject.Shape.Top = Math.Abs(selectedShapes[0].Top + (this.CopiedShapes[index].Shape.Top - this.CopiedShapes[index - 1].Shape.Top));
                    graphicObject.Shape.Left = Math.Abs(selectedShapes[0].Left + (this.CopiedShapes[index].Shape.Left - this.CopiedShapes[index - 1].Shape.Left));
                }
            }
        }

        public void Dispose()
        {
            // SuppressFinalize follows the standard dispose pattern.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            // References are released here, so no method of the controller should be called
            // afterwards.
            this.spreadsheet = null;
            this.CopiedShapes.Clear();
            this.CopiedShapes = null;
            this.pastedShapes = null;
        }
        #endregion Methods to implement
    }
}

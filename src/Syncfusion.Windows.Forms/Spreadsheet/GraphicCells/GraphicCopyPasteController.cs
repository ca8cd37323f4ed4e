/*
 * Copies, cuts and pastes the floating shapes (pictures, charts, text boxes, check boxes) on the
 * active sheet, separately from cell-range copy and paste. Cut and Copy set NeedToCut and then
 * call CopyShapes, which fills CopiedShapes from the current shape selection. CopyShapes also
 * clears the system clipboard, so CanPaste can tell that shapes are waiting to be pasted. Paste
 * clones each copied object into the active grid, places it with SetPosition and names it with
 * SetShapeName. It then adds the clones to the sheet and selects them. SetShapeName reads
 * NeedToCut and the shared counter `count`, so the order Cut/Copy, then Paste, decides whether a
 * pasted shape keeps its name or gets a " - Copy" suffix.
 */
#region Namespace
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Parser.Biff_Records;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.Windows.Forms.CellGrid;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.Linq.Expressions;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;

#endregion

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    public partial class GraphicCopyPasteController : IDisposable
    {
        #region private Declaration

        /// <summary>
        /// Number used in pasted copy names. SetShapeName increments it before using it, and
        /// CopyShapes resets it to 0 when a selected shape's name lacks "Copy". So copying "Chart
        /// 1" and pasting twice gives "Chart 1 - Copy1" and then "Chart 1 - Copy2".
        /// </summary>
        private int count;

        private Spreadsheet spreadsheet { get; set; }

        /// <summary>
        /// Collects the shapes created by one Paste call so they can be selected together
        /// afterwards; it is emptied at the end of every Paste.
        /// </summary>
        private List<ShapeImpl> pastedShapes { get; set; }

        #endregion

        #region Protected Declaration

        /// <summary>
        /// True after Cut and false after Copy. CopyShapes reads it to choose clone-and-remove, and
        /// SetShapeName keeps the original name while it is true and then resets it to false.
        /// </summary>
        protected bool NeedToCut { get; set; }

        /// <summary>
        /// On copy this list holds the live graphic objects; on cut it holds clones whose originals
        /// were removed. Paste clones each entry again, so the list can be pasted more than once.
        /// </summary>
        protected internal List<GraphicObject> CopiedShapes { get; set; }

        #endregion

        #region Constructor
        public GraphicCopyPasteController(Spreadsheet spreadsheet)
        {
            this.spreadsheet = spreadsheet;
            CopiedShapes = new List<GraphicObject>();
            pastedShapes = new List<ShapeImpl>();
        }

        #endregion

        #region Protected Method

        /// <summary>
        ///     Check whether Cut and Copy operation need to be enabled or not based on selected shape
        /// </summary>
        protected internal virtual bool CanCutCopy()
        {
            // Returns true only when an active grid exists and at least one shape is selected; the
            // loop returns on its first pass.
            if (spreadsheet.ActiveGrid is null) 
                return false;

            foreach (var shape in spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.ToList())
            {
                spreadsheet.ActiveGrid.Container.GraphicsPanel.AliveGraphicCells.Find(c => c.GraphicObject.Name == shape.Name);
                return spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Count > 0;
            }
            return false;
        }

        /// <summary>
        ///     Check whether the paste operation can be performed
        /// </summary>
        protected internal virtual bool CanPaste()
        {
            // CopyShapes clears the clipboard when shapes are taken, so text found there now means
            // something else was copied since, and shape paste is refused.
            if (spreadsheet.GraphicCopyPaste.CopiedShapes.Count() <= 0 || Clipboard.ContainsText())
            {
                return false;
            }
            return true;

        }

        /// <summary>
        ///     Check whether the delete operation can be performed
        /// </summary>
        protected internal virtual bool CanDelete()
        {
            // Reports only whether anything has been copied or cut; it does not look at the
            // current selection.
            return spreadsheet.GraphicCopyPaste.CopiedShapes.Count() > 0;
        }

        #endregion // Protected Method

        #region Public Method

        /// <summary>
        ///     Copies the selected shapes
        /// </summary>
        public virtual void Copy()
        {
            NeedToCut = false;
            CopyShapes();
        }

        /// <summary>
        ///     Paste the selected range of Shapes
        /// </summary>
        public virtual void Paste()
        {
            foreach (var copiedShape in CopiedShapes)
            {
                // The current cell's rectangle is read for every shape, but SetPosition uses it
                // only when the grid has a current cell.
                var currentCellRect = spreadsheet.ActiveGrid.GetCellRect(spreadsheet.ActiveGrid.CurrentCell.RowIndex, spreadsheet.ActiveGrid.CurrentCell.ColumnIndex);
                // Cloning into the active grid at paste time gives a new object on every paste,
                // leaving the copied entry untouched for later pastes.
                var graphicObject = spreadsheet.GraphicCopyPaste.CopiedShapes.Find(c => c.Name == copiedShape.Name).Clone(spreadsheet.ActiveGrid);
                // The position in CopiedShapes lets SetPosition keep the gaps between neighbouring
                // copied shapes.
                int index = CopiedShapes.IndexOf(copiedShape);
                SetPosition(currentCellRect, graphicObject, index);
                graphicObject.Shape.Name = SetShapeName(graphicObject.Shape);
                pastedShapes.Add(graphicObject.Shape);
                AddGraphicObject(graphicObject, graphicObject.Shape);
            }

            // The pasted shapes replace the old selection; the Contains check keeps each shape
            // from being added twice.
            spreadsheet.ActiveGrid.GraphicModel.ClearSelection();
            foreach (var shape in pastedShapes)
            {
                if (!spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.Contains(shape))
                    spreadsheet.ActiveGrid.GraphicModel.AddSelectedShapes(shape);
            }
            pastedShapes.Clear();
            spreadsheet.ActiveGrid.GraphicModel.InvalidateGraphicObjects();
            spreadsheet.ActiveGrid.GraphicModel.InvalidateGraphicVisual();
        }

        /// <summary>
        /// Cut the selected shape from sheet
        /// </summary>
        public virtual void Cut()
        {
            NeedToCut = true;
            CopyShapes();
        }

        #endregion

        #region Private Method

        private void CopyShapes()
        {
            // Each Cut or Copy replaces whatever was copied before.
            CopiedShapes.Clear();

            foreach (var shape in spreadsheet.ActiveGrid.GraphicModel.SelectedShapes.ToList())
            {
                // A shape that is not itself a copy restarts the suffix numbering for the next
                // paste.
                if (!shape.Name.Contains("Copy"))
                {
                    count = 0;
                }
                if (NeedToCut)
                {
                    // Cut clones the object first and then removes the original from the sheet and
                    // the model, redrawing after each shape.
                    var graphicObject = spreadsheet.ActiveGrid.GraphicModel.GraphicObjects.FirstOrDefault(c => c.Name == shape.Name).Clone(spreadsheet.ActiveGrid);
                    CopiedShapes.Add(graphicObject);
                    RemoveShape(graphicObject.Shape, shape);
                    spreadsheet.ActiveGrid.GraphicModel.InvalidateGraphicObjects();
                    spreadsheet.ActiveGrid.GraphicModel.InvalidateGraphicVisual();
                }
                else if (shape is BitmapShapeImpl || shape is ChartShapeImpl || shape is TextBoxShapeImpl || shape is CheckBoxShapeImpl)
                {
                    // Copy keeps only picture, chart, text box and check box shapes; other
                    // selected shapes are skipped, whereas cut accepts any type.
                    CopiedShapes.Add(spreadsheet.ActiveGrid.GraphicModel.GraphicObjects.FirstOrDefault(c => c.Name == shape.Name));
                }
            }

            // Clearing the clipboard and the cell copy source lets CanPaste accept shape paste and
            // drops any cell range held by the cell copy-paste controller.
            Clipboard.Clear();
            spreadsheet.CopyPaste.SourceRange = null;
            spreadsheet.Commands.OnClipboardCopy();
        }

        private string SetShapeName(IShape shape)
        {
            var name = shape.Name;

            if (!NeedToCut)
            {
                if (name.Contains(" - Copy"))
                {
                    // An existing suffix is stripped before a new one is added: "Chart 1 - Copy3"
                    // becomes "Chart 1", then " - Copy" plus the next count.
                    name = shape.Name.Remove(shape.Name.IndexOf(" - Copy"), shape.Name.Length - shape.Name.IndexOf(" - Copy"));
                }
                count++;
                name += " - Copy" + count.ToString();
            }
            else
            {
                // A cut shape keeps its name, but NeedToCut is reset here, so only the first shape
                // pasted after a cut keeps its original name; the rest get " - Copy" names.
                name = shape.Name;
                NeedToCut = false;
            }

            return name;
        }

        private void RemoveShape(IShape graphicObject, IShape shape)
        {
            (spreadsheet.Workbook.ActiveSheet.Shapes as ShapeCollectionBase).Remove(graphicObject);
            (spreadsheet.Workbook.ActiveSheet.Shapes as ShapeCollectionBase).Remove(shape);
            // Model objects are matched by reference to the original shape, because the clone's
            // shape was never in the model.
            spreadsheet.ActiveGrid.GraphicModel.GraphicObjects.RemoveAll(x => x.Shape == shape);
            spreadsheet.ActiveGrid.GraphicModel.ClearSelection();
        }

        /// <summary>
        /// With a current cell, the shape goes to that cell's position in sheet coordinates: scroll
        /// offsets are added, and it is shifted up 20 and left 26 pixels. Without one, it is offset
        /// by 10 from the selected shape at the same index, or from the copied shape when nothing
        /// is selected (as after a cut). Otherwise it is placed from the first selected shape by
        /// the gap between neighbouring copied shapes.
        /// </summary>
        private void SetPosition(Rectangle currentCellRect, GraphicObject graphicObject, int index)
        {
            int scrolloffsetX = (int)spreadsheet.ActiveGrid.VisualContainer.HorizontalOffset;
            int scrolloffsetY = (int)spreadsheet.ActiveGrid.VisualContainer.VerticalOffset;
            var shapes = spreadsheet.ActiveGrid.GraphicModel.SelectedShapes;

            if (spreadsheet.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                // Example: a cell at X=100, Y=60 with no scrolling gives top 40 and left 74 in
                // sheet coordinates.
                var top = currentCellRect.Y + scrolloffsetY - 20;
                var left = currentCellRect.X + scrolloffsetX - 26;
                GraphicCellHelper.SetShapeTop(spreadsheet.ActiveGrid, graphicObject.Shape, top);
                GraphicCellHelper.SetShapeLeft(spreadsheet.ActiveGrid, graphicObject.Shape, left);
            }
            else
            {
                // Used for a single copied shape, for the first shape, or when nothing is
                // selected; each such shape is offset by 10 from a reference shape.
                if (CopiedShapes.Count <= 1 || index - 1 < 0 || shapes.Count == 0)
                {
                    ShapeImpl source = index < shapes.Count ? shapes[index] : CopiedShapes[index].Shape;
                    graphicObject.Shape.Top = source.Top + 10;
                    graphicObject.Shape.Left = source.Left + 10;
                }
                else
                {
                    // Example: the first selected shape has Top 50, and copied shapes 0 and 1 have
                    // Top 30 and 80, so shape 1 gets |50 + (80 - 30)| = 100.
                    graphicObject.Shape.Top = Math.Abs(shapes[0].Top + (CopiedShapes[index].Shape.Top - CopiedShapes[index - 1].Shape.Top));
                    graphicObject.Shape.Left = Math.Abs(shapes[0].Left + (CopiedShapes[index].Shape.Left - CopiedShapes[index - 1].Shape.Left));
                }
            }
        }
        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// On disposing, drops the spreadsheet reference and both lists; the instance cannot be
        /// used after this.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            spreadsheet = null;
            CopiedShapes.Clear();
            CopiedShapes = null;
            pastedShapes = null;
        }

        #endregion
    }
}

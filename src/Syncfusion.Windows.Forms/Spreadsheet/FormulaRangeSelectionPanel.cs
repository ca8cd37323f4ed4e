/*
 * Draws colored outlines with translucent fills over the cell ranges that the formula being edited
 * refers to. Paint sets a clip region from the current cell's rectangle, refreshes two reusable
 * pools of elements from the FormulaRangeSelectionController (ExistingFormulaRanges as solid
 * borders, SelectedFormulaRanges as dashed borders), then draws each visible element. Pool
 * elements are recycled on every refresh: all are marked unclaimed, each range claims the first
 * unclaimed one, and any left unclaimed are hidden. ActiveGrid must be set before Paint runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    public class FormulaRangeSelectionPanel: IDisposable
    {
        /// <summary>
        /// Solid-border pool, filled from ExistingFormulaRanges; elements are hidden rather than
        /// removed when fewer ranges exist.
        /// </summary>
        private List<FormulaRangeElement> NormalBorders;

        /// <summary>
        /// Dashed-border pool, filled from SelectedFormulaRanges and recycled the same way.
        /// </summary>
        private List<FormulaRangeElement> DottedBorders;

        public FormulaRangeSelectionPanel()
        {
            this.NormalBorders = new List<FormulaRangeElement>();
            this.DottedBorders = new List<FormulaRangeElement>();
        }

        internal SpreadsheetGrid ActiveGrid
        {
            get;
            set;
        }

        internal void Paint(PaintEventArgs e)
        {
            Rectangle rectangle;
            // After the user navigates to another sheet while editing, the clip is based on the
            // editing grid's current cell instead of this grid's.
            var referenceGrid = this.ActiveGrid.Spreadsheet.FormulaRangeSelectionController.IsSheetNavigated ? this.ActiveGrid.Spreadsheet.FormulaRangeSelectionController.EditingGrid.CurrentCell.Range : this.ActiveGrid.CurrentCell.Range;
            this.ActiveGrid.VisualContainer.SelectionPanel.CalculateSelectedCellsRect(referenceGrid, out rectangle);
            // The out rectangle is shifted one pixel up and left before it becomes the clip.
            var clipRectangle = new Rectangle(rectangle.X - 1, rectangle.Y - 1, rectangle.Width, rectangle.Height);
            e.Graphics.Clip = new Region(clipRectangle);
            // The pools are refreshed before the Visibility filters below are enumerated.
            this.EnsureFormulaRanges();
            var normalRanges = this.NormalBorders.Where(element => element.Visibility);
            var dottedRanges = this.DottedBorders.Where(element => element.Visibility);
            foreach (var element in normalRanges)
            {
                var range = element.Range;
                // The returned rectangle is drawn; the out value is not used here, and ranges
                // whose rectangle has no area are skipped.
                var rect = this.ActiveGrid.VisualContainer.SelectionPanel.CalculateSelectedCellsRect(range, out rectangle);
                if (rect.Width > 0 && rect.Height > 0)
                {
                    e.Graphics.DrawRectangle(element.Pen, rect);
                    var color = element.Pen.Color;
                    // Alpha 30 out of 255 gives a faint tint of the border color.
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(30, color.R, color.G, color.B)), rect);
                }
            }

            foreach (var element in dottedRanges)
            {
                var range = element.Range;
                var rect = this.ActiveGrid.VisualContainer.SelectionPanel.CalculateSelectedCellsRect(range, out rectangle);
                if (rect.Width > 0 && rect.Height > 0)
                {
                    e.Graphics.DrawRectangle(element.Pen, rect);
                    var color = element.Pen.Color;
                    // While another sheet is navigated, dashed ranges get an outline only, with a
                    // transparent fill.
                    color = this.ActiveGrid.Spreadsheet.FormulaRangeSelectionController.IsSheetNavigated ? Color.Transparent : Color.FromArgb(30, color.R, color.G, color.B);
                    e.Graphics.FillRectangle(new SolidBrush(color), rect);
                }
            }
        }

        private void EnsureFormulaRanges()
        {
            // Outside formula editing the pools are left untouched, so Paint draws whatever was
            // visible after the last refresh.
            if (!this.ActiveGrid.Spreadsheet.FormulaRangeSelectionController.IsFormulaEditing)
                return;
            var isInSheet = this.ActiveGrid.Spreadsheet.FormulaRangeSelectionController.IsInSheetReference;
            var isSheetNavigated = this.ActiveGrid.Spreadsheet.FormulaRangeSelectionController.IsSheetNavigated;

            // All is used as a for-each: the lambda always returns true, so every element is reset
            // to unclaimed and visible.
            this.NormalBorders.All(border =>
            {
                border.IsEnsured = false;
                border.Visibility = true;
                return true;
            });
            var ranges = this.ActiveGrid.Spreadsheet.FormulaRangeSelectionController.ExistingFormulaRanges;
            for (var i = 0; i < ranges.Count; i++)
            {
                // Find returns the first unclaimed element, so the i-th range reuses the i-th
                // pooled element. With three pooled elements and two ranges, elements 0 and 1 are
                // reused and element 2 stays unclaimed and is hidden below.
                var normalBorder = this.NormalBorders.Find(e => !e.IsEnsured);
                if (normalBorder == null)
                {
                    // Colors start at index 1, so the first range gets the case 1 color.
                    this.NormalBorders.Add(new FormulaRangeElement() { Pen = new Pen(this.GetBorderBrush(i + 1), 2), Visibility = true, Range = ranges[i], IsEnsured = true });
                }
                else
                {
                    normalBorder.Pen = new Pen(this.GetBorderBrush(i + 1), 2);
                    normalBorder.Range = ranges[i];
                    normalBorder.IsEnsured = true;
                }
            }

            this.DottedBorders.All(border =>
            {
                border.IsEnsured = false;
                border.Visibility = true;
                return true;
            });

            var dottedRanges = this.ActiveGrid.Spreadsheet.FormulaRangeSelectionController.SelectedFormulaRanges;
            for (var i = 0; i < dottedRanges.Count; i++)
            {
                var dottedBorder = this.DottedBorders.Find(e => !e.IsEnsured);
                if (dottedBorder == null)
                {
                    // Dashed colors continue after the solid ones. With two existing ranges, the
                    // first selected range uses index 3. While another sheet is navigated, every
                    // dashed border uses index 1.
                    var pen = isSheetNavigated ? new Pen(this.GetBorderBrush(1), 2) : new Pen(this.GetBorderBrush(ranges.Count + i + 1), 2);
                    pen.DashStyle = DashStyle.Dash;
                    this.DottedBorders.Add(new FormulaRangeElement() { Pen = pen, Visibility = true, Range = dottedRanges[i], IsEnsured = true });
                }
                else
                {
                    dottedBorder.Pen = isSheetNavigated ? new Pen(this.GetBorderBrush(1), 2) : new Pen(this.GetBorderBrush(ranges.Count + i + 1), 2);
                    dottedBorder.Pen.DashStyle = DashStyle.Dash;
                    dottedBorder.Range = dottedRanges[i];
                    dottedBorder.IsEnsured = true;
                }
            }
            // Elements not claimed in this pass belonged to ranges that no longer exist, so they
            // are hidden.
            this.NormalBorders.Where(e => !e.IsEnsured).All(normalBorders => { normalBorders.Visibility = false; return true; });
            this.DottedBorders.Where(e => !e.IsEnsured).All(dottedBorders => { dottedBorders.Visibility = false; return true; });
        }

        private SolidBrush GetBorderBrush(int index)
        {
            // The index wraps through seven colors, so 7 maps to case 0 and 8 to case 1. A
            // negative index leaves a negative remainder and falls to default.
            index = index % 7;
            switch (index)
            {
                case 0:
                    return new SolidBrush(Color.FromArgb(255, 55, 127, 158));
                case 1:
                    return new SolidBrush(Color.FromArgb(255, 95, 140, 237));
                case 2:
                    return new SolidBrush(Color.FromArgb(255, 235, 94, 96));
                case 3:
                    return new SolidBrush(Color.FromArgb(255, 141, 97, 194));
                case 4:
                    return new SolidBrush(Color.FromArgb(255, 45, 150, 57));
                case 5:
                    return new SolidBrush(Color.FromArgb(255, 191, 76, 145));
                case 6:
                    return new SolidBrush(Color.FromArgb(255, 227, 130, 34));
                default:
                    return new SolidBrush(Color.FromArgb(255, 95, 140, 237));
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is true, both pools are cleared and released and the grid reference is
        /// dropped.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ActiveGrid = null;
                this.NormalBorders.Clear();
                this.NormalBorders = null;
                this.DottedBorders.Clear();
                this.DottedBorders = null;
            }
        }

        /// <summary>
        /// One drawn range: its pen, cell range, visibility and IsEnsured flag. The flag marks the
        /// element as claimed during the current EnsureFormulaRanges pass.
        /// </summary>
        internal class FormulaRangeElement
        {
            internal FormulaRangeElement()
            {

            }
            internal Pen Pen
            {
                get;
                set;
            }

            internal bool Visibility
            {
                get;
                set;
            }

            internal GridRangeInfo Range
            {
                get;
                set;
            }

            internal bool IsEnsured
            {
                get;
                set;
            }
        }
    }
}

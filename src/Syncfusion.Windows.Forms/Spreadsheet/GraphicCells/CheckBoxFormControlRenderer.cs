/*
 * Shows a sheet's check box form control as a CheckBox and keeps the two in step.
 * OnInitializeElement copies the text and check state from the shape into the control.
 * OnCheckedChanged, wired in WireUIElement, writes a user's change back to the shape and to its
 * linked cell. The isInitializing flag keeps these two directions apart.
 */
using System;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Shows a check box form control of the sheet; checking it sets its state and the value of
    /// its linked cell.
    /// </summary>
    public class CheckBoxFormControlRenderer : GraphicCellRendererBase<CheckBox>
    {
        /// <summary>
        /// True only while OnInitializeElement copies the shape's state into the control. The
        /// CheckedChanged raised by that copy is therefore not written back to the shape or the
        /// linked cell.
        /// </summary>
        private bool isInitializing;

        protected override CheckBox OnCreateElement(GraphicObject graphicObject)
        {
            CheckBox checkBox = base.OnCreateElement(graphicObject);
            checkBox.Name = "CheckBox";
            checkBox.AutoCheck = true;
            return checkBox;
        }

        protected override void OnInitializeElement(GraphicCellControl container, CheckBox element, GraphicObject graphicObject)
        {
            CheckBoxShapeImpl shape = graphicObject.Shape as CheckBoxShapeImpl;
            isInitializing = true;
            // Content given as a string wins over the shape's own text; with neither, the box is
            // blank. Tag keeps the graphic object so OnCheckedChanged can find the shape.
            element.Text = graphicObject.Content as string ?? (shape != null ? shape.Text : string.Empty);
            element.Tag = graphicObject;
            if (shape != null)
                element.CheckState = shape.CheckState == ExcelCheckState.Checked ? CheckState.Checked : shape.CheckState == ExcelCheckState.Mixed ? CheckState.Indeterminate : CheckState.Unchecked;
            isInitializing = false;
            base.OnInitializeElement(container, element, graphicObject);
        }

        protected override void WireUIElement(CheckBox element)
        {
            element.CheckedChanged += OnCheckedChanged;
        }

        protected override void UnWireUIElement(CheckBox element)
        {
            element.CheckedChanged -= OnCheckedChanged;
        }

        public override object GetControlValue()
        {
            CheckBox checkBox = CurrentRendererElement as CheckBox;
            // Returns a boxed bool, or null when the current element is not a CheckBox.
            return checkBox != null ? checkBox.Checked : null;
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (isInitializing)
                return;
            CheckBox checkBox = (CheckBox)sender;
            GraphicObject graphicObject = checkBox.Tag as GraphicObject;
            CheckBoxShapeImpl shape = graphicObject != null ? graphicObject.Shape as CheckBoxShapeImpl : null;
            if (shape == null)
                return;
            // Checked is also true for an Indeterminate box, so only Checked or Unchecked is ever
            // stored back.
            shape.CheckState = checkBox.Checked ? ExcelCheckState.Checked : ExcelCheckState.Unchecked;
            if (shape.LinkedCell != null && GraphicModel != null)
            {
                SpreadsheetGrid grid = GraphicModel.SpreadsheetGrid;
                // The linked cell gets the text TRUE or FALSE and is redrawn. Nothing is written
                // when there is no link or no graphic model.
                grid.SetCellValue(shape.LinkedCell, checkBox.Checked ? "TRUE" : "FALSE");
                grid.InvalidateCell(shape.LinkedCell.Row, shape.LinkedCell.Column);
            }
        }
    }
}

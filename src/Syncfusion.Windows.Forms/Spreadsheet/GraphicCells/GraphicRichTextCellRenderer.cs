using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// is used to create cell renderers for rich text and control their functionality. 
    /// </summary>
    public class GraphicRichTextCellRenderer : GraphicCellRendererBase<RichTextBox>
    {
        /// <summary>
        /// Override Oncreate
        /// </summary>
        /// <param name="graphicObject"></param>
        /// <returns></returns>
        protected override RichTextBox OnCreateElement(GraphicObject graphicObject)
        {
            RichTextBox richTexBox = base.OnCreateElement(graphicObject);
            // AcceptsTab lets Tab insert a tab character while the text box is being edited.
            richTexBox.AcceptsTab = true;
            richTexBox.Name = "RichText";
            return richTexBox;
        }

        /// <summary>
        /// Override InitializeElement
        /// </summary>
        /// <param name="container"></param>
        /// <param name="element"></param>
        /// <param name="graphicObject"></param>
        protected override void OnInitializeElement(GraphicCellControl container, RichTextBox element, GraphicObject graphicObject)
        {
            ShapeImpl shape = graphicObject.Shape;
            // With no active sheet the element is left uninitialized, including the base
            // initialization below.
            if (shape.Workbook.ActiveSheet == null)
                return;

            // Fill colour is forced opaque (alpha 255) so the box never shows the grid through a
            // partially transparent fill.
            if (shape.HasFill)
                element.BackColor = Color.FromArgb(255, shape.Fill.ForeColor);
           
            element.ScrollBars = RichTextBoxScrollBars.None;
            element.BorderStyle = BorderStyle.None;
            // Assumes the shape is a TextBoxShapeImpl; the RTF comes from the shape, so edits not
            // yet committed are replaced on re-initialization.
            element.Rtf = (graphicObject.Shape as TextBoxShapeImpl).RichText.RtfText;
            base.OnInitializeElement(container, element, graphicObject);
        }

        /// <summary>
        /// Wire UiElemnt
        /// </summary>
        /// <param name="element"></param>
        protected override void WireUIElement(RichTextBox element)
        {
            // Focus handlers track which box is being edited; UnWireUIElement must remove the same
            // pair or the renderer keeps the element alive.
            element.GotFocus += new System.EventHandler(element_GotFocus);
            element.LostFocus += new System.EventHandler(element_LostFocus);
            base.WireUIElement(element);
        }

        /// <summary>
        /// Un Wire Uielement
        /// </summary>
        /// <param name="element"></param>
        protected override void UnWireUIElement(RichTextBox element)
        {
            element.GotFocus -= new System.EventHandler(element_GotFocus);
            element.LostFocus -= new System.EventHandler(element_LostFocus);
            base.UnWireUIElement(element);
        }

        /// <summary>
        /// Event when element lost focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void element_LostFocus(object sender, System.EventArgs e)
        {
            // Sets the current element before saving so GetControlValue reads the RTF of the box
            // that just lost focus.
            CurrentRendererElement = sender as RichTextBox;
            RaiseSaveChanges();
        }

        /// <summary>
        /// event when element got focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void element_GotFocus(object sender, System.EventArgs e)
        {
            CurrentRendererElement = sender as RichTextBox;
        }

        /// <summary>
        /// Get Control value
        /// </summary>
        /// <returns></returns>
        public override object GetControlValue()
        {
            // Returns null when nothing has focused a rich text box yet.
            RichTextBox element = CurrentRendererElement as RichTextBox;

            if (element != null)
                return element.Rtf;

            return null;
        }

        /// <summary>
        /// Doing Some action when Key Down
        /// </summary>
        /// <param name="control"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool ShouldTryToHandleKeyDown(GraphicCellControl control, PreviewKeyDownEventArgs e)
        {
            // Ctrl and Alt combinations go to the base handling so grid shortcuts keep working
            // while editing.
            if (SelectionHelper.CheckAltKeyPressed() || SelectionHelper.CheckControlKeyPressed())
            {
                return base.ShouldTryToHandleKeyDown(control, e);
            }
            else
            {
                // Tab, Return and arrow keys reach the base handling; other plain keys are
                // reported handled so typing stays in the text box.
                switch (e.KeyCode)
                {
                    case Keys.Tab:
                    case Keys.Return:
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        return base.ShouldTryToHandleKeyDown(control, e);
                    case Keys.Escape:
                        // Escape ends editing by moving focus to the container control, which
                        // raises LostFocus and saves the text.
                        e.IsInputKey = true;
                        control.Focus();
                        return true;
                    default:
                        return true;
                }
            }
        }
    }
}

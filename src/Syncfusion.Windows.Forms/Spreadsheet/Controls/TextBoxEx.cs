using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// The text box of the formula bar: a text box drawn with a one-pixel border of its own colour,
    /// whose I-beam cursor can be turned off (while the grid is resizing a row or column).
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private const int WM_NCPAINT = 0x0085;
        private Color borderColor = SystemColors.ControlDark;
        private bool skipBeamCursor;
        private readonly List<Binding> bindings = new List<Binding>();

        public TextBoxEx()
        {
            BorderStyle = BorderStyle.FixedSingle;
            DataBindings.CollectionChanged += OnDataBindingsChanged;
        }

        /// <summary>
        /// Under mono a binding taken out of the text box's bindings still follows its text, so the
        /// formula bar's binding to a cell's editor, once cleared, went on writing into that editor
        /// (into the editor of a grid closed since, after another workbook was opened). A binding
        /// taken out writes nothing more.
        /// </summary>
        private void OnDataBindingsChanged(object sender, CollectionChangeEventArgs e)
        {
            foreach (Binding binding in bindings.Where(b => !DataBindings.Cast<Binding>().Contains(b)).ToList())
            {
                binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                binding.ControlUpdateMode = ControlUpdateMode.Never;
                bindings.Remove(binding);
            }
            if (e.Action == CollectionChangeAction.Add)
                bindings.Add((Binding)e.Element);
        }

        /// <summary>
        /// Gets or sets the colour of the border.
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                if (borderColor == value)
                    return;
                borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether the mouse keeps the arrow cursor over the text (no I-beam).
        /// </summary>
        public bool SkipBeamCursor
        {
            get { return skipBeamCursor; }
            set
            {
                skipBeamCursor = value;
                Cursor = value ? Cursors.Arrow : Cursors.IBeam;
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if ((m.Msg == WM_PAINT || m.Msg == WM_NCPAINT) && BorderStyle != BorderStyle.None && IsHandleCreated)
                DrawBorder();
        }

        private void DrawBorder()
        {
            try
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen pen = new Pen(borderColor))
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            catch (Exception)
            {
                // Without a window to draw on (the handle is going away) the border is skipped.
            }
        }
    }
}

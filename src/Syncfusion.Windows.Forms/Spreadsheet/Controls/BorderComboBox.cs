using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// The name box of the formula bar: a combo box of the spreadsheet's defined names, drawn
    /// with a one-pixel border of its own colour.
    /// </summary>
    public class BorderComboBox : ComboBox
    {
        private const int WM_PAINT = 0x000F;
        private Color borderColor = SystemColors.ControlDark;

        public BorderComboBox()
        {
            FlatStyle = FlatStyle.Flat;
        }

        /// <summary>
        /// Creates the name box of a spreadsheet.
        /// </summary>
        public BorderComboBox(Spreadsheet spreadsheet)
            : this()
        {
            Spreadsheet = spreadsheet;
        }

        /// <summary>
        /// Gets the spreadsheet whose names the box lists.
        /// </summary>
        public Spreadsheet Spreadsheet { get; private set; }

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

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && IsHandleCreated)
            {
                try
                {
                    using (Graphics g = Graphics.FromHwnd(Handle))
                    using (Pen pen = new Pen(borderColor))
                        g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}

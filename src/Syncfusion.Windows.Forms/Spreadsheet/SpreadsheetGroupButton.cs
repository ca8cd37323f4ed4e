/*
 * Draws a square outline toggle as a minus or plus glyph: a white, 20-by-20, non-selectable button
 * whose paint routine always draws a horizontal bar and adds a vertical one when Checked is true.
 * The IOutlineWrapper given to the constructor is only stored and exposed through OutlineWrapper.
 * The parameterless constructor leaves size, color and wrapper at their defaults.
 */
using System.Windows.Forms;
using Syncfusion.XlsIO.Parser.Biff_Records;
using Syncfusion.XlsIO.Implementation.XmlSerialization;
using Syncfusion.XlsIO.Parser.Biff_Records.Formula;
using Syncfusion.XlsIO.Implementation;
using System.ComponentModel;
using System.Drawing;
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents a button control for grouping rows and columns.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class SpreadsheetGroupButton : Button
    {
        #region Fields

        private IOutlineWrapper outlineWrapper;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetGroupButton"></see>
        /// <summary>
        public SpreadsheetGroupButton()
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetGroupButton"></see>
        /// <summary>
        public SpreadsheetGroupButton(IOutlineWrapper outlineWrapper)
        {
            this.AutoSize = false;
            this.BackColor = System.Drawing.Color.White;
            this.Size = new Size(20, 20);
            this.SetStyle(ControlStyles.Selectable,false);
            this.OutlineWrapper = outlineWrapper;
        }

        #endregion

        #region Attributes
        /// <summary>
        ///Gets or sets a value indicating whether the button is checked or not.
        /// <summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Checked { get; set; }

        #endregion
        /// <inherhitdoc/>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Whatever the base paint draws is covered by the white fill and the 2-pixel gray
            // border over the whole client rectangle.
            base.OnPaint(e);
            Rectangle rect = ClientRectangle;
            e.Graphics.FillRectangle(System.Drawing.Brushes.White, rect);
            e.Graphics.DrawRectangle(new Pen(System.Drawing.Brushes.Gray, 2), rect);
            // value stays 0 at 96 DPI or lower, where the fixed-pixel branches are used instead.
            float value = 0;
            if (DpiAware.GetCurrentDpi() > 96)
            {
                // The scale grows with half the DPI ratio. At 144 DPI, value = 1 + 1.5 / 2 = 1.75,
                // so the pen is 3.5 wide and the inset is (int)8.75 = 8 pixels.
                value = 1.0f + ((DpiAware.GetCurrentDpi()/96.0f)/2.0f);
                // The bar sits at half the client height, inset from both sides by 5 times the
                // scale.
                e.Graphics.DrawLine(new Pen(ColorTranslator.FromHtml("#666666"), 2 * value), new System.Drawing.Point(rect.Left + (int)(5 * value), rect.Height / 2), new System.Drawing.Point((rect.Right - (int)(5 * value)), rect.Height / 2));
            }
            else
            {
                // The bar is 10 pixels down with 5-pixel insets, which centres it in the 20-by-20
                // size set by the constructor.
                e.Graphics.DrawLine(new Pen(ColorTranslator.FromHtml("#666666"), 2), new Point(rect.Left + 5, rect.Y + 10), new Point(rect.Right - 5, rect.Y + 10));
            }
            // Checked adds a vertical bar across the horizontal one, turning the minus into a
            // plus.
            if (this.Checked)
            {
                if (DpiAware.GetCurrentDpi() > 96)
                {
                    // The vertical bar is centred on half the client width and inset top and
                    // bottom by the same scaled amount as the horizontal bar.
                    e.Graphics.DrawLine(new Pen(ColorTranslator.FromHtml("#666666"), 2 * value), new Point(rect.Width / 2, rect.Y + (int)(5 * value)), new System.Drawing.Point(rect.Width / 2, (rect.Bottom - (int)(5 * value))));
                }
                else
                {
                    // This fixed-offset vertical bar at x = 10 matches the centre of a
                    // 20-pixel-wide button.
                    e.Graphics.DrawLine(new Pen(ColorTranslator.FromHtml("#666666"), 2), new Point(rect.Left + 10, rect.Y + 5), new Point(rect.Left + 10, rect.Bottom - 5));
                }
            }
        }

        #region Properties
        /// <summary>
        /// Gets or sets the Outline wrapper.
        /// <summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IOutlineWrapper OutlineWrapper
        {
            get { return this.outlineWrapper; }
            set { this.outlineWrapper = value; }
        }
        #endregion
    }
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Looks a ribbon combo box can take.
    /// </summary>
    public enum ToolStripExStyle
    {
        /// <summary>The system look.</summary>
        Default,

        /// <summary>A flat look.</summary>
        Metro
    }

    /// <summary>
    /// A menu item of a ribbon drop-down: a header (<see cref="IsHeader"/>) is a caption row in its
    /// own colours that cannot be selected; a checked item that draws its image
    /// (<see cref="IsDrawImage"/>) frames the image, over a highlight when
    /// <see cref="IsImageBackground"/> is set.
    /// </summary>
    [ToolboxItem(false)]
    public class ToolStripMenuItemExt : ToolStripMenuItem
    {
        private bool isHeader;

        /// <summary>
        /// Gets or sets whether the item is a caption row of the drop-down.
        /// </summary>
        [DefaultValue(false)]
        public bool IsHeader
        {
            get { return isHeader; }
            set
            {
                isHeader = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether a checked item shows its image framed as its check mark.
        /// </summary>
        [DefaultValue(false)]
        public bool IsDrawImage { get; set; }

        /// <summary>
        /// Gets or sets whether the framed image of a checked item lies on a highlight.
        /// </summary>
        [DefaultValue(false)]
        public bool IsImageBackground { get; set; }

        public override bool CanSelect
        {
            get { return !isHeader && base.CanSelect; }
        }

        protected override void OnClick(System.EventArgs e)
        {
            if (!isHeader)
            {
                base.OnClick(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (isHeader)
            {
                Rectangle bounds = new Rectangle(Point.Empty, Size);
                using (SolidBrush back = new SolidBrush(BackColor))
                {
                    e.Graphics.FillRectangle(back, bounds);
                }
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, Width - 6, Height), ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            base.OnPaint(e);
            if (Checked && IsDrawImage && Image != null)
            {
                Size size = Image.Size;
                Rectangle frame = new Rectangle(2, (Height - size.Height) / 2 - 2, size.Width + 4, size.Height + 4);
                if (IsImageBackground)
                {
                    using (SolidBrush highlight = new SolidBrush(Color.FromArgb(80, SystemColors.Highlight)))
                    {
                        e.Graphics.FillRectangle(highlight, frame);
                    }
                }
                using (Pen pen = new Pen(SystemColors.Highlight))
                {
                    e.Graphics.DrawRectangle(pen, frame);
                }
            }
        }
    }

    /// <summary>
    /// A caption of a ribbon drop-down (above a gallery, for instance).
    /// </summary>
    [ToolboxItem(false)]
    public class ToolStripLabelExt : ToolStripLabel
    {
    }

    /// <summary>
    /// The drop-down of a ribbon button: a control (a colour picker, say) hosted whole, or items
    /// stacked one under another; a gallery drop-down (<see cref="IsGalleryItem"/>) closes when one
    /// of its galleries is picked from.
    /// </summary>
    [ToolboxItem(false)]
    public class ToolStripDropDownExt : ToolStripDropDown
    {
        public ToolStripDropDownExt(Control control)
        {
            Padding = Padding.Empty;
            ToolStripControlHost host = new ToolStripControlHost(control) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = control.Size };
            Items.Add(host);
        }

        public ToolStripDropDownExt(ToolStripItem[] items)
        {
            LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            Items.AddRange(items);
        }

        /// <summary>
        /// Gets or sets whether the drop-down holds galleries.
        /// </summary>
        [DefaultValue(false)]
        public bool IsGalleryItem { get; set; }
    }

    /// <summary>
    /// A split button of a ribbon group; a colour button shows the colour its button part applies
    /// (<see cref="PickerSelectedColor"/>) as a bar under its image; with
    /// <see cref="CanApplyBackground"/> a back colour of its own is painted behind it.
    /// </summary>
    [ToolboxItem(false)]
    public class ToolStripSplitButtonExt : ToolStripSplitButton
    {
        private Color pickerSelectedColor = Color.Empty;

        /// <summary>
        /// Gets or sets the colour the button part applies.
        /// </summary>
        public Color PickerSelectedColor
        {
            get { return pickerSelectedColor; }
            set
            {
                pickerSelectedColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether a back colour other than the tool strip's is painted behind the
        /// button.
        /// </summary>
        [DefaultValue(false)]
        public bool CanApplyBackground { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (CanApplyBackground && Owner != null && BackColor != Owner.BackColor)
            {
                using (SolidBrush back = new SolidBrush(BackColor))
                {
                    e.Graphics.FillRectangle(back, new Rectangle(Point.Empty, Size));
                }
            }
            base.OnPaint(e);
            if (pickerSelectedColor.IsEmpty)
            {
                return;
            }
            Rectangle button = ButtonBounds;
            using (SolidBrush bar = new SolidBrush(pickerSelectedColor))
            {
                e.Graphics.FillRectangle(bar, new Rectangle(button.X + 4, button.Bottom - 5, button.Width - 8, 4));
            }
        }
    }
}

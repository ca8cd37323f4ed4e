using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A group of a ribbon's tab: a tool strip whose items stand above its caption, with a
    /// launcher button at the caption's right when <see cref="ShowLauncher"/> is set.
    /// </summary>
    [ToolboxItem(true)]
    public partial class ToolStripEx : ToolStrip
    {
        /// <summary>
        /// The Office 2007 colour scheme of a ribbon; Default takes the scheme of the form.
        /// </summary>
        public enum ColorScheme
        {
            Default,
            Managed,
            Blue,
            Silver,
            Black
        }

        internal const int CaptionHeight = 20;

        private bool office12Mode = true;
        private bool showLauncher = true;
        private bool showCaption = true;
        private Image image;
        private string collapsedDropDownButtonText = string.Empty;

        public ToolStripEx()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.None;
            AutoSize = false;
            LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            CanOverflow = false;
            Padding = new Padding(2, 2, 2, CaptionHeight);
            Size = new Size(120, 96);
            Renderer = new GroupRenderer();
        }

        /// <summary>
        /// Occurs when the user clicks the launcher button of the group.
        /// </summary>
        public event EventHandler LauncherClick;

        /// <summary>
        /// Gets or sets whether the group takes the Office 2007 look of its ribbon.
        /// </summary>
        [DefaultValue(true)]
        public bool Office12Mode
        {
            get { return office12Mode; }
            set
            {
                office12Mode = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether the group shows its launcher button.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowLauncher
        {
            get { return showLauncher; }
            set
            {
                showLauncher = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether the group shows its caption.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowCaption
        {
            get { return showCaption; }
            set
            {
                if (showCaption != value)
                {
                    showCaption = value;
                    Padding = new Padding(Padding.Left, Padding.Top, Padding.Right, value ? CaptionHeight : 2);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the image of the button that stands for the group when the ribbon is too
        /// narrow for it.
        /// </summary>
        [DefaultValue(null)]
        public Image Image
        {
            get { return image; }
            set { image = value; }
        }

        /// <summary>
        /// Gets or sets the text of the button that stands for the group when the ribbon is too
        /// narrow for it.
        /// </summary>
        [DefaultValue("")]
        public string CollapsedDropDownButtonText
        {
            get { return collapsedDropDownButtonText; }
            set { collapsedDropDownButtonText = value; }
        }

        /// <summary>
        /// Gets the ribbon the group is on, through its tab's panel.
        /// </summary>
        internal RibbonControlAdv Ribbon
        {
            get
            {
                RibbonPanel panel = Parent as RibbonPanel;
                return panel != null && panel.TabItem != null ? panel.TabItem.Ribbon : null;
            }
        }

        internal Rectangle CaptionBounds
        {
            get { return new Rectangle(0, Height - CaptionHeight, Width, CaptionHeight); }
        }

        internal Rectangle LauncherBounds
        {
            get { return new Rectangle(Width - 16, Height - CaptionHeight + 4, 12, 12); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Office2016ColorTable colors = RibbonControlAdvHeader.ColorsOf(Ribbon);
            using (Pen border = new Pen(colors.ToolStripSpliterColor))
            {
                e.Graphics.DrawLine(border, Width - 1, 4, Width - 1, Height - 4);
            }
            if (!showCaption)
            {
                return;
            }
            Rectangle caption = CaptionBounds;
            if (showLauncher)
            {
                caption.Width -= 18;
                Rectangle launcher = LauncherBounds;
                if (launcherSelected)
                {
                    using (SolidBrush back = new SolidBrush(colors.LauncherBackColorSelected))
                    {
                        e.Graphics.FillRectangle(back, Rectangle.Inflate(launcher, 2, 2));
                    }
                }
                using (Pen pen = new Pen(launcherSelected ? colors.LauncherColorSelected : colors.LauncherColorNormal))
                {
                    e.Graphics.DrawLine(pen, launcher.Left, launcher.Top, launcher.Right, launcher.Top);
                    e.Graphics.DrawLine(pen, launcher.Left, launcher.Top, launcher.Left, launcher.Bottom);
                    e.Graphics.DrawLine(pen, launcher.Left + 4, launcher.Top + 4, launcher.Right, launcher.Bottom);
                    e.Graphics.DrawLine(pen, launcher.Right - 4, launcher.Bottom, launcher.Right, launcher.Bottom);
                    e.Graphics.DrawLine(pen, launcher.Right, launcher.Bottom - 4, launcher.Right, launcher.Bottom);
                }
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, caption, colors.CaptionForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }

        /// <summary>
        /// Lays out the items in a row; the group is never narrower than its items.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            int width = Padding.Horizontal;
            foreach (ToolStripItem item in Items)
            {
                if (item.Available)
                {
                    width += Math.Max(item.Width, item.GetPreferredSize(Size.Empty).Width) + item.Margin.Horizontal;
                }
            }
            if (Width < width)
            {
                Width = width;
            }
            base.OnLayout(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (showLauncher && showCaption && e.Button == MouseButtons.Left && LauncherBounds.Contains(e.Location))
            {
                PerformLauncherClick();
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent is RibbonPanel)
            {
                BackColor = Parent.BackColor;
            }
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            if (Parent is RibbonPanel)
            {
                BackColor = Parent.BackColor;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    
        /// <summary>
        /// Paints a group, the items of its panel items and the quick access toolbar flat in the
        /// strip's back colour, with the hovered and pressed buttons in the colours of the ribbon.
        /// </summary>
        internal class GroupRenderer : ToolStripRenderer
        {
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (SolidBrush brush = new SolidBrush(e.ToolStrip.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
                }
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }

            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                ToolStripButton button = e.Item as ToolStripButton;
                bool pressed = e.Item.Pressed || (button != null && button.Checked);
                if (!e.Item.Selected && !pressed)
                {
                    return;
                }
                Office2016ColorTable colors = RibbonControlAdvHeader.ColorsOf(RibbonOf(e.ToolStrip));
                using (SolidBrush brush = new SolidBrush(pressed ? colors.ButtonBackgroundPressed : colors.ButtonBackgroundHovered))
                {
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
                }
            }

            protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
            {
                OnRenderButtonBackground(e);
            }

            private static RibbonControlAdv RibbonOf(Control control)
            {
                while (control != null && !(control is RibbonControlAdv))
                {
                    control = control.Parent;
                }
                return (RibbonControlAdv)control;
            }
        }
    }
}

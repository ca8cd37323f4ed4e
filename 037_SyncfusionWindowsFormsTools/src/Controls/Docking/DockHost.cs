using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The frame of a docking window: a caption bar with the window's label and a close button
    /// above the docked control. A drag of the caption floats the window, a double click floats
    /// it too, and the close button hides it.
    /// </summary>
    [ToolboxItem(false)]
    public class DockHost : Panel
    {
        internal const int CaptionHeight = 22;

        private readonly DockHostController controller;
        private bool captionVisible = true;
        private bool closeHovered;
        private Point dragStart = Point.Empty;
        private bool dragging;

        internal DockHost(DockHostController controller)
        {
            this.controller = controller;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Padding = new Padding(1, CaptionHeight, 1, 1);
        }

        /// <summary>
        /// Gets the controller of the docking window.
        /// </summary>
        [Browsable(false)]
        public DockHostController InternalController
        {
            get { return controller; }
        }

        /// <summary>
        /// Gets or sets whether the caption bar shows (not while the window floats in its own form).
        /// </summary>
        internal bool CaptionVisible
        {
            get { return captionVisible; }
            set
            {
                captionVisible = value;
                Padding = value ? new Padding(1, CaptionHeight, 1, 1) : Padding.Empty;
                Invalidate();
            }
        }

        internal Rectangle CaptionBounds
        {
            get { return captionVisible ? new Rectangle(0, 0, Width, CaptionHeight) : Rectangle.Empty; }
        }

        /// <summary>
        /// Gets the bounds of the close button on the caption bar.
        /// </summary>
        public Rectangle CloseButtonBounds
        {
            get { return captionVisible ? new Rectangle(Width - CaptionHeight, 2, CaptionHeight - 4, CaptionHeight - 4) : Rectangle.Empty; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool active = ContainsFocus;
            using (Pen border = new Pen(SystemColors.ControlDark))
            {
                e.Graphics.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
            }
            if (!captionVisible)
            {
                return;
            }
            Rectangle caption = CaptionBounds;
            using (SolidBrush back = new SolidBrush(active ? SystemColors.ActiveCaption : SystemColors.ControlLight))
            {
                e.Graphics.FillRectangle(back, caption);
            }
            Color fore = active ? SystemColors.ActiveCaptionText : SystemColors.ControlText;
            TextRenderer.DrawText(e.Graphics, controller.DockLabel, Font, new Rectangle(4, 0, Width - CaptionHeight - 6, CaptionHeight), fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            Rectangle close = CloseButtonBounds;
            if (closeHovered)
            {
                using (SolidBrush hover = new SolidBrush(SystemColors.ControlDark))
                {
                    e.Graphics.FillRectangle(hover, close);
                }
            }
            using (Pen pen = new Pen(fore, 1.6f))
            {
                close.Inflate(-5, -5);
                e.Graphics.DrawLine(pen, close.Left, close.Top, close.Right, close.Bottom);
                e.Graphics.DrawLine(pen, close.Left, close.Bottom, close.Right, close.Top);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && CaptionBounds.Contains(e.Location) && !CloseButtonBounds.Contains(e.Location))
            {
                dragStart = e.Location;
                dragging = true;
                controller.Control.Focus();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool hovered = CloseButtonBounds.Contains(e.Location);
            if (hovered != closeHovered)
            {
                closeHovered = hovered;
                Invalidate(CaptionBounds);
            }
            if (dragging && e.Button == MouseButtons.Left)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(e.X - dragStart.X) > drag.Width || Math.Abs(e.Y - dragStart.Y) > drag.Height)
                {
                    dragging = false;
                    Point screen = PointToScreen(e.Location);
                    Size size = controller.FloatingSize;
                    controller.Manager.FloatControl(controller.Control, new Rectangle(screen.X - dragStart.X, screen.Y - dragStart.Y, size.Width, size.Height));
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            if (e.Button == MouseButtons.Left && CloseButtonBounds.Contains(e.Location))
            {
                controller.Manager.SetDockVisibility(controller.Control, false);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (closeHovered)
            {
                closeHovered = false;
                Invalidate(CaptionBounds);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && CaptionBounds.Contains(e.Location) && !CloseButtonBounds.Contains(e.Location))
            {
                dragging = false;
                controller.Manager.FloatControl(controller.Control, new Rectangle(PointToScreen(Point.Empty), controller.FloatingSize));
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate(CaptionBounds);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate(CaptionBounds);
        }
    }

    /// <summary>
    /// The form a docking window floats in; a double click on its caption docks the window
    /// again where it was, and closing it hides the window.
    /// </summary>
    [ToolboxItem(false)]
    public class FloatingForm : Form
    {
        private readonly DockHostController controller;

        internal FloatingForm(DockHostController controller)
        {
            this.controller = controller;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        /// <summary>
        /// Gets the controller of the window that floats.
        /// </summary>
        [Browsable(false)]
        public DockHostController InternalController
        {
            get { return controller; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing && !controller.Manager.IsDisposing)
            {
                e.Cancel = true;
                controller.Manager.SetDockVisibility(controller.Control, false);
            }
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_NCLBUTTONDBLCLK = 0x00A3;
            if (m.Msg == WM_NCLBUTTONDBLCLK)
            {
                controller.Manager.DockControl(controller.Control, controller.DockParent, controller.DockStyle, controller.DockSize);
                return;
            }
            base.WndProc(ref m);
        }
    }
}

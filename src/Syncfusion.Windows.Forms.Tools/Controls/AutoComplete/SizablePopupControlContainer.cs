/*
 * Holds one control in a popup and lets the user resize it by dragging a grip square in the
 * bottom-right corner. A left press inside that square starts a drag, and each mouse move sets the
 * content's size from the mouse offset. The content's Resize event then refits the popup around it
 * while FitToChildControlSize is on. FitToContent keeps the popup as wide as the content and
 * GripSize taller, so the grip has its own strip below it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A popup around one control that the user can resize by its bottom-right corner; the
    /// control fills it.
    /// </summary>
    public class SizablePopupControlContainer : PopupControlContainer
    {
        private const int GripSize = 12;
        private readonly Control content;
        private Point dragStart;
        private Size sizeAtDragStart;
        private bool dragging;
        private bool fitToChild = true;

        public SizablePopupControlContainer(Control content)
        {
            this.content = content;
            // The bottom padding keeps this strip free for the grip.
            Padding = new Padding(0, 0, 0, GripSize);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            // OnMouseMove sizes only the content, so this handler is what makes the popup follow a
            // drag.
            content.Resize += (sender, e) =>
            {
                if (fitToChild)
                {
                    FitToContent();
                }
            };
        }

        /// <summary>
        /// Gets or sets whether the popup follows the size of the control it holds; setting it
        /// fits the popup now.
        /// </summary>
        public bool FitToChildControlSize
        {
            get { return fitToChild; }
            set
            {
                fitToChild = value;
                if (value)
                {
                    FitToContent();
                }
            }
        }

        /// <summary>
        /// Gets the control the popup holds.
        /// </summary>
        public Control Content
        {
            get { return content; }
        }

        public override void ShowPopup(Point location)
        {
            FitToContent();
            base.ShowPopup(location);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawSizeGrip(e.Graphics, BackColor, new Rectangle(Width - GripSize, Height - GripSize, GripSize, GripSize));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.X >= Width - GripSize && e.Y >= Height - GripSize)
            {
                dragging = true;
                // This screen position and the content size are the baseline that OnMouseMove adds
                // the mouse offset to.
                dragStart = Control.MousePosition;
                sizeAtDragStart = content.Size;
                // Capture keeps moves and the release coming here even when the pointer leaves the
                // popup.
                Capture = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = e.X >= Width - GripSize && e.Y >= Height - GripSize || dragging ? Cursors.SizeNWSE : Cursors.Default;
            if (dragging)
            {
                Point now = Control.MousePosition;
                // For example, a start size of 100x50 and a move of +30,-40 gives 130x10, clamped
                // to 130x20. The popup then refits to 130x32.
                content.Size = new Size(Math.Max(40, sizeAtDragStart.Width + now.X - dragStart.X), Math.Max(20, sizeAtDragStart.Height + now.Y - dragStart.Y));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            Capture = false;
        }

        private void FitToContent()
        {
            // The content is moved to the origin only when it sits directly in this popup.
            if (content.Parent == this)
            {
                content.Location = Point.Empty;
            }
            Size = new Size(content.Width, content.Height + GripSize);
            // Host bounds change only while shown; ShowPopup fits before it shows.
            if (IsShowing())
            {
                AdjustPopupHostBounds();
            }
        }
    }
}

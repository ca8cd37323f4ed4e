/*
 * Paints a drag target as its inactive image stretched over the internal control, with an outline
 * sized to the image while the pointer is inside; hiding the target raises a leave event first if
 * the pointer is still inside.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2019DragTargetControl : DragTargetControl
    {
        private static readonly Color DEF_HILIGHT_COLOR = Color.Transparent;

        public override void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (inactiveImage != null)
            {
                e.Graphics.DrawImage(inactiveImage, m_internalControl.ClientRectangle);

                if (m_mouseIn)
                {
                    // Width and height are one less than the image, so the outline's right and
                    // bottom edges stay within the image.
                    Rectangle rect = new Rectangle(0, 0, inactiveImage.Width - 1, inactiveImage.Height - 1);
                    e.Graphics.DrawRectangle(new Pen(DEF_HILIGHT_COLOR), rect);
                }
            }
        }

        public override void HideControl()
        {
            if (m_mouseIn)
            {
                this.RaiseMouseLeaveEvent();
                m_mouseIn = false;
            }

            base.HideControl();
        }

        public override Image CurrentImage
        {
            get
            {
                return inactiveImage;
            }
        }
    }
}

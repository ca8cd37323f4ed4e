/*
 * Draws a colorful-theme drag target from a single image. OnPaint stretches inactiveImage over the
 * internal control's client area and, while the mouse is inside, outlines it with a transparent
 * pen. CurrentImage also returns inactiveImage, and HideControl sends a mouse-leave event first if
 * the pointer was inside.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016ColorfulDragTargetControl : DragTargetControl
    {
        //---------------------
        // members
        //----------------------

        /* #define constant */
        private static readonly Color DEF_HILIGHT_COLOR = Color.Transparent;

        //-------------------------------------------------------

        //--------------
        // UI methods
        //--------------

        override public void OnPaint(Object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(inactiveImage, m_internalControl.ClientRectangle);

            if (m_mouseIn)
            {
                // Subtracting 1 keeps the outline inside the image: for a 16x16 image the
                // rectangle is (0,0,15,15) and covers pixels 0 to 15.
                Rectangle rect = new Rectangle(0, 0, inactiveImage.Width - 1, inactiveImage.Height - 1);
                e.Graphics.DrawRectangle(new Pen(DEF_HILIGHT_COLOR), rect);
            }
        }

        public override void HideControl()
        {
            if (m_mouseIn)
            {
                // The leave event is raised before the flag is cleared, so a target hidden under
                // the pointer still reports a leave to its listeners.
                RaiseMouseLeaveEvent();
                m_mouseIn = false;
            }

            base.HideControl();
        }
        //-------------------------------------------------------

        //-------------
        // UI members
        //-------------

        override public Image CurrentImage
        {
            get { return this.inactiveImage; }
        }
    }
}

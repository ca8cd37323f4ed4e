using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// One of the four edge targets. It always draws its inactive image; no separate hover image is
    /// used.
    /// </summary>
    internal class Office2016DarkGrayDragTargetControl : DragTargetControl
    {
        #region Fields
       
        /// <summary>
        /// The color of the highlight.
        /// </summary>
        private static readonly Color DEF_HILIGHT_COLOR = Color.Transparent;

        #endregion

        #region Overloaded methods
        /// <summary>
        /// Processes OnPaint event by drawing highlight when mouse is over
        /// a control.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event args</param>
        public override void OnPaint(object sender, PaintEventArgs e)
        {
            // The image is stretched to the client rectangle, so the window size sets the drawn
            // size.
            e.Graphics.DrawImage(inactiveImage, m_internalControl.ClientRectangle);

            if (m_mouseIn)
            {
                Rectangle rect = new Rectangle(0, 0, inactiveImage.Width - 1, inactiveImage.Height - 1);
                // The border is drawn with a transparent colour, so in practice hovering leaves
                // the drawing unchanged.
                e.Graphics.DrawRectangle(new Pen(DEF_HILIGHT_COLOR), rect);
            }
        }

        /// <summary>
        /// Processes ResetMouseHighlight event that will hide the host control and highlight graphics.
        /// </summary>
        public override void HideControl()
        {
            // A pending leave is raised before hiding, so listeners never keep a target as hovered
            // once it disappears.
            if (m_mouseIn)
            {
                RaiseMouseLeaveEvent();
                m_mouseIn = false;
            }
            base.HideControl();
        }

         #endregion

        #region Properties

        /// <summary>
        /// Gets current image to draw
        /// </summary>
        public override Image CurrentImage
        {
            get
            {
               return (inactiveImage);
            }
        }

        #endregion

    }
   }

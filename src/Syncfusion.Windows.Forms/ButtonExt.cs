using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using System.Security.Permissions;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Represents a Button control with custom border color.
    /// </summary>
    internal class ButtonExt : ButtonAdv
    {
        /// <summary>
        /// Specifies whether this button used internally in custom control.
        /// </summary>
        private bool m_CustomButton = false;

        /// <summary>
        /// Represents the button's border color. 
        /// </summary>
        private Color m_BorderColor = Color.Empty;

        #region Constructors

        /// <summary>
        /// Initializes an instance of ButtonExt.
        /// </summary>

        public ButtonExt()
        {
        }

        #endregion Constructors

        #region Custom Properties

        /// <summary>
        /// Gets or sets whether this button used internally in custom control.
        /// </summary>
        /// <value>
        /// Boolean value specifies whether this button used internally in custom control
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        
        internal bool CustomButton
        {
            get { return m_CustomButton; }
            set { m_CustomButton = value; }
        }

        /// <summary>
        /// Gets or sets the button's border color.
        /// </summary>
        /// <value> 
        /// Represents button's border color.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        internal Color BorderColor
        {
            get { return m_BorderColor; }
            // Invalidating here makes a new color show on the next repaint without waiting for
            // another trigger.
            set { m_BorderColor = value;this.Invalidate(); }
        }

        #endregion Custom Properties

        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base look is painted first so the border lands on top of it rather than being
            // overwritten.
            base.OnPaint(e);
            Pen p = new Pen(BorderColor, 1.0f);
            // Only the size of the display area is used; the origin is always reset to the
            // control's top-left corner.
            Rectangle rect = this.DisplayRectangle;
            // DrawRectangle with a one-pixel pen covers Width + 1 by Height + 1 pixels, so the
            // size is reduced to keep the outline inside the control; a 75x23 display area gives a
            // 73x22 rectangle spanning x 0 to 73 and y 0 to 22.
            rect = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            e.Graphics.DrawRectangle(p, rect);
        }
        #endregion Overrides
    }
}

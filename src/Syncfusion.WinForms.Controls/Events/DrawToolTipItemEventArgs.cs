using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Syncfusion.WinForms.Controls.Events
{
    /// <summary>
    /// Represents the class that contains the event data.
    /// </summary>
    [ComVisible(false)]
    public sealed class DrawToolTipItemEventArgs : CancelEventArgs
    {
        private Graphics graphics;
        private Rectangle toolTipItemRectangle;
        private ToolTipItem toolTipItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawToolTipItemEventArgs"/> class.
        /// </summary>
        /// <param name="graphics">The instance of Graphics class.</param>
        /// <param name="toolTipItemRectangle">The instance of Rectangle class.</param>
        /// <param name="toolTipItem">The instance of ToolTipItem class.</param>
        public DrawToolTipItemEventArgs(Graphics graphics, Rectangle toolTipItemRectangle, ToolTipItem toolTipItem)
        {
            // The args carry the graphics, bounds and item used for drawing one item. Because they
            // derive from CancelEventArgs, a handler can set Cancel.
            this.graphics = graphics;
            this.toolTipItemRectangle = toolTipItemRectangle;
            this.toolTipItem = toolTipItem;
        }

        /// <summary>
        /// Gets the instance of the Graphics class.
        /// </summary>
        public Graphics Graphics
        {
            get { return this.graphics; }
        }

        /// <summary>
        /// Gets the instance of the Rectangle class.
        /// </summary>
        public Rectangle ToolTipItemRectangle
        {
            // These are the bounds allotted to this item within the tooltip, in the coordinates of
            // the supplied Graphics.
            get { return this.toolTipItemRectangle; }
        }

        /// <summary>
        /// Gets the instance of the ToolTipItem class.
        /// </summary>
        public ToolTipItem ToolTipItem
        {
            get { return this.toolTipItem; }
        }
    }
}

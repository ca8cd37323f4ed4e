using System;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the information required to draw the Progressbar.
    /// </summary>
    public class ProgressBarAdvDrawEventArgs : EventArgs
    {
        /// <summary>
        /// Handled or not.
        /// </summary>
        private bool handled;
        /// <summary>
        /// Rendering rectangle.
        /// </summary>
        private Rectangle rect;
        /// <summary>
        /// Graphics object.
        /// </summary>
        private Graphics graphics;
        /// <summary>
        /// Specifies whether the event was handled or not. <see cref="Boolean"/>
        /// </summary>
        public bool Handled
        {
            // Setting this to true is how a handler tells the caller it has drawn the bar itself;
            // it starts false for every new instance.
            get { return handled; }
            set { handled = value; }
        }
        /// <summary>
        /// Returns rendering rectangle. <see cref="Rectangle"/>
        /// </summary>
        public Rectangle Rectangle
        {
            // Read-only, fixed at construction, so every handler of one paint pass sees the same
            // bounds.
            get { return rect; }
        }
        /// <summary>
        /// Returns graphics object. <see cref="Graphics"/>
        /// </summary>
        public Graphics Graphics
        {
            get { return graphics; }
        }
        /// <summary>
        /// Initialize ProgressBarAdvDrawEventArgs class with g and rect.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        public ProgressBarAdvDrawEventArgs(Graphics g, Rectangle rect)
        {
            // The Graphics is stored as given, with no null check and no copy, so handlers draw on
            // the caller's surface.
            graphics = g;
            this.rect = rect;
        }
    }
}

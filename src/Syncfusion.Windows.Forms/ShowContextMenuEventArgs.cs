using System.Drawing;

using Syncfusion.ComponentModel;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Provides data for an event that shows a context menu.
    /// </summary>
	public sealed class ShowContextMenuEventArgs : SyncfusionCancelEventArgs
	{
        /// <summary>
        /// The point at which the context menu is to be displayed.
        /// </summary>
        private Point point;

        /// <summary>
        /// The point is stored exactly as passed. Point is a struct, so later changes to the
        /// caller's variable do not affect it.
        /// </summary>
        public ShowContextMenuEventArgs(Point point)
		{
            this.point = point;
		}

        /// <summary>
        /// Gets the point at which the context menu is to be displayed.
        /// </summary>
        [TraceProperty(true)]
        public Point Point
        {
            get { return this.point; }
        }
    }
}

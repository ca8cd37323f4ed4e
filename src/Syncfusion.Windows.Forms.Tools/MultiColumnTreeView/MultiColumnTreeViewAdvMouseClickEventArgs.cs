using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    //     Provides data for a mouse click on a node of the multi-column tree view.

    public class MultiColumnTreeViewAdvMouseClickEventArgs : EventArgs
    {
        private TreeNodeAdv node;
        private MouseButtons m_Mousebutton;
        /// <summary>
        /// The click count, for example 2 for a double click.
        /// </summary>
        private int m_Click;
        private int x;
        private int y;
        private int m_Delta;

        /// <summary>
        /// Stores every value as given, with no checks, so Node is null when a null node is passed.
        /// </summary>
        public MultiColumnTreeViewAdvMouseClickEventArgs(TreeNodeAdv treenode, MouseButtons button, int clicks, int X, int Y, int delta)
        {
            node = treenode;
            // Goes through the public setter. Mousebutton is the only value here that can change
            // after construction.
            Mousebutton = button;
            m_Click = clicks;
            x = X;
            y = Y;
            m_Delta = delta;
        }

        /// <summary>
        /// Gets the tree node associated with this event.
        /// </summary>
        public TreeNodeAdv Node => node;

        //
        // Summary:
        //     Gets a value indicating which mouse button was pressed.
        //
        // Returns:
        //     One of the System.Windows.Forms.MouseButtons values.
        public MouseButtons Mousebutton
        {
            get { return m_Mousebutton; }
            set { m_Mousebutton = value; }
        }

        //
        // Summary:
        //     Gets the number of times the mouse button was pressed and released.
        //
        // Returns:
        //     An System.Int32 containing the number of times the mouse button was pressed
        //     and released.
        public int Clicks => m_Click;

        /// <summary>
        /// Gets the x-coordinate of a mouse click.
        /// </summary>
        public int X => x;

        /// <summary>
        /// Gets the y-coordinate of a mouse click.
        /// </summary>
        public int Y => y;

        /// <summary>
        /// Gets a signed count of the number of detents the mouse wheel has rotated. A detent is one notch of the mouse wheel.
        /// </summary>
        public int Delta => m_Delta;
    }
}

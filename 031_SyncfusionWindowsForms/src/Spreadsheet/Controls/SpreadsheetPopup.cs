using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// The small pop-ups beside a selection (the paste options after a paste, the fill options
    /// after a fill), placed in the coordinates of their grid.
    /// </summary>
    public class SpreadsheetPopup : ToolStripDropDown
    {
        private Point location;

        public SpreadsheetPopup(SpreadsheetGrid grid)
        {
            Grid = grid;
            AutoClose = false;
        }

        /// <summary>
        /// Gets the grid the pop-up belongs to.
        /// </summary>
        public SpreadsheetGrid Grid { get; private set; }

        /// <summary>
        /// Gets or sets whether the pop-up is shown; showing it again puts it where it was last
        /// shown.
        /// </summary>
        public bool IsOpen
        {
            get { return Visible; }
            set
            {
                if (value == Visible)
                    return;
                if (value)
                    Show(location);
                else
                    Close();
            }
        }

        /// <summary>
        /// Shows the pop-up at a point of its grid.
        /// </summary>
        public new void Show(Point position)
        {
            location = position;
            if (Grid != null && Grid.IsHandleCreated && Grid.Visible)
                base.Show(Grid, position);
        }
    }
}

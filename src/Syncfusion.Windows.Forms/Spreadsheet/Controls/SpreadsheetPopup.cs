using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// The small pop-ups beside a selection (the paste options after a paste, the fill options
    /// after a fill), placed at a point of the screen.
    /// </summary>
    public class SpreadsheetPopup : ToolStripDropDown
    {
        private Point location;

        public SpreadsheetPopup(SpreadsheetGrid grid)
        {
            Grid = grid;
            AutoClose = false;
            // Its callers give it its size (made visible rather than opened, it is not laid out
            // to its items).
            AutoSize = false;
        }

        /// <summary>
        /// Gets the grid the pop-up belongs to (the paste options follow the grid of the paste).
        /// </summary>
        public SpreadsheetGrid Grid { get; internal set; }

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
        /// Shows the pop-up at a point of the screen (its callers add the grid's place on the
        /// screen to the cells' place in the grid). It is made visible there rather than opened
        /// as a drop-down menu: an opened drop-down takes the keys until it closes, and this one
        /// stays open while the user goes on in the grid (Ctrl+Z, Ctrl+Y, typing).
        /// </summary>
        public new void Show(Point position)
        {
            location = position;
            if (Grid != null && Grid.IsHandleCreated && Grid.Visible)
            {
                Location = position;
                Visible = true;
            }
        }
    }
}

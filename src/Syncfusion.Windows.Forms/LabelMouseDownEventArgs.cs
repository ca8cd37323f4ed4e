using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Arguments for MouseDown event of the Labels associated with Horizontal and Vertical Axis of the ChartControl.
    /// It is used to customize the Appearance of the Axis Labels and its Text.
    /// </summary>
    public class LabelMouseDownEventArgs : MouseEventArgs
    {
        #region Fields

        /// <summary>
        /// Every property setter writes through to this label, so it must be non-null before any
        /// setter runs; the constructor does not check it.
        /// </summary>
        private CaptionLabel owner;

        /// <summary>
        /// These fields hold the values passed at construction; they are not reread from the label,
        /// so a getter can differ from the label if the label is changed elsewhere.
        /// </summary>
        private Color foreColor;
        private Size size;
        private Color backColor;
        private Font font;
        private string text;
        private Point location; 
        #endregion

        #region Constructor
        /// <summary>
        /// Intializes a new instance for <see cref="LabelMouseDownEventArgs"/> class.
        /// </summary>
        public LabelMouseDownEventArgs(CaptionLabel label, Color lbackColor, Font lFont, string lText, Point lLocation, Size lSize, Color lForeColoe, MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
            // Only stores values; nothing is pushed to the label until a setter is called, so
            // constructing the args never changes the label.
            backColor = lbackColor;
            font = lFont;
            text = lText;
            location = lLocation;
            size = lSize;
            foreColor = lForeColoe;
            owner = label;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or Sets forecolor of the label to be rendered for the Axis Label.
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return foreColor;
            }

            set
            {
                foreColor = value;
                // The field is set before the label, so if the label's setter throws, the getter
                // still returns the new value.
                owner.ForeColor = value;
            }
        }

        /// <summary>
        /// Gets or Sets size of the label to be rendered for the Axis Label.
        /// </summary>
        public Size Size
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
                // Applies the size to the label immediately, while the mouse down event is still
                // being handled.
                owner.Size = value;
            }
        }

        /// <summary>
        /// Gets or Sets backcolor of the label to be rendered for the Axis Label.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return backColor;
            }
           
            set
            {
                backColor = value;
                owner.BackColor = value;
            }
        }

        /// <summary>
        /// Gets or Sets font of the label to be rendered for the Axis Label.
        /// </summary>
        public Font Font
        {
            get
            {
                return font;
            }
           
            set
            {
                font = value;
                // The same Font instance is shared with the label and is not copied here.
                owner.Font = value;
            }
        }

        /// <summary>
        /// Gets or Sets text of the label to be rendered for the Axis Label.
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                owner.Text = value;
            }
        }
        /// <summary>
        /// Gets or Sets location of the label.
        /// </summary>
        public Point Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
                // The location is passed unchanged to the label, in whatever coordinates the label
                // uses.
                owner.Location = value;
            }
        }
        #endregion
    }
}

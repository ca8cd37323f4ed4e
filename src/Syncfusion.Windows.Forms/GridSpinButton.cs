using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Holds six spin button state colors; a new instance starts with the field defaults below
    /// until a theme overwrites them.
    /// </summary>
    public class GridSpinButton
    {
        #region Fields
        /// <summary>
        /// These defaults apply only when no scheme sets the member; each Office 2016 scheme above
        /// replaces all six.
        /// </summary>
        Color normalBackColor = Color.White;
        /// <summary>
        /// Normal border and hover back share one light blue, so on hover the back fills with the
        /// border's color.
        /// </summary>
        Color normalBorderColor = Color.FromArgb(94, 171, 222);
        Color hoverBackColor = Color.FromArgb(94, 171, 222);
        Color hoverBorderColor = Color.DarkGray;
        /// <summary>
        /// Pressed back defaults to orange, contrasting with the blue border kept while pressed.
        /// </summary>
        Color pressedBackColor = Color.FromArgb(253, 143, 0);
        Color presedBorderColor = Color.FromArgb(94, 171, 222);
        #endregion

        #region Property
        /// <summary>
        /// Gets or sets NormalBackColor in SpinButton.
        /// </summary>
        public Color NormalBackColor
        {
            get { return normalBackColor; }
            set { normalBackColor = value; }
        }

        /// <summary>
        /// Gets or sets NormalBorderColor in SpinButton.
        /// </summary>
        public Color NormalBorderColor
        {
            get { return normalBorderColor; }
            set { normalBorderColor = value; }
        }

        /// <summary>
        /// Gets or sets HoverBackColor in SpinButton.
        /// </summary>
        public Color HoverBackColor
        {
            get { return hoverBackColor; }
            set { hoverBackColor = value; }
        }

        /// <summary>
        /// Gets or sets HoverBorderColor in SpinButton.
        /// </summary>
        public Color HoverBorderColor
        {
            get { return hoverBorderColor; }
            set { hoverBorderColor = value; }
        }

        /// <summary>
        /// Gets or sets PressedBackColor in SpinButton.
        /// </summary>
        public Color PressedBackColor
        {
            get { return pressedBackColor; }
            set { pressedBackColor = value; }
        }

        /// <summary>
        /// Gets or sets PresedBorderColor in SpinButton.
        /// </summary>
        public Color PresedBorderColor
        {
            // Plain get and set with no checks, so any Color, including Color.Empty, is stored as
            // given.
            get { return presedBorderColor; }
            set { presedBorderColor = value; }
        }
        #endregion
    }
}

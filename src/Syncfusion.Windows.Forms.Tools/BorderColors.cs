using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Tools.Design;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents the <see cref="BorderColors"/> struct.
	/// </summary> 
	[TypeConverter(typeof(BorderColorsConverter))]
    public struct BorderColors
    {
        #region Fileds

        // Fields
        /// <summary>
        /// Left Color.
        /// </summary>
        private Color clrLeft;
        /// <summary>
        /// Top Color.
        /// </summary>
        private Color clrTop;
        /// <summary>
        /// Right Color.
        /// </summary>
        private Color clrRight;
        /// <summary>
        /// Bottom Color.
        /// </summary>
        private Color clrBottom;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the Left.
        /// </summary>
        /// <value>The Left.</value>
        public Color Left 
        {
            get
            {
                return this.clrLeft;
            }
            set
            {
                this.clrLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the Top.
        /// </summary>
        /// <value>The Top.</value>
        public Color Top 
        {
            get
            {
                return this.clrTop;
            }
            set
            {
                this.clrTop = value;
            }
        }

        /// <summary>
        /// Gets or sets the Right.
        /// </summary>
        /// <value>The Right.</value>
        public Color Right 
        {
            get
            {
                return this.clrRight;
            }
            set
            {
                this.clrRight = value;
            }
        }

        /// <summary>
        /// Gets or sets the Bottom.
        /// </summary>
        /// <value>The Bottom.</value>
        public Color Bottom 
        {
            get
            {
                return this.clrBottom;
            }
            set
            {
                this.clrBottom = value;
            }
        }

        /// <summary>
        /// Holds Empty.
        /// </summary>
        /// <value>Empty.</value>
        public static BorderColors Empty
        {
            get
            {
                // Every side is Color.Empty, which is also what default(BorderColors) holds, since
                // all four fields default to Color.Empty.
                return new BorderColors( Color.Empty, Color.Empty, Color.Empty, Color.Empty );
            }
        }

        /// <summary>
        /// Holds Default.
        /// </summary>
        /// <value>Default.</value>
        public static BorderColors Default
        {
            get
            {
                // The left and top sides are ControlDarkDark, and the right and bottom sides are
                // Control. Because these are SystemColors, each call returns the system colors
                // current at that moment.
                return new BorderColors( SystemColors.ControlDarkDark, SystemColors.ControlDarkDark, SystemColors.Control, SystemColors.Control );
            }
        }
		#endregion
		/// <summary>
		/// Initializes a new instance of the <see cref="BorderColors"/> struct.
		/// </summary>
		/// <param name="left">Left Color.</param>
		/// <param name="top">Top Color.</param>
		/// <param name="right">Right Color.</param>
		/// <param name="bottom">Bottom Color.</param>
        public BorderColors( Color left, Color top, Color right, Color bottom )
        {
            // The arguments are assigned in constructor order: left, top, right, bottom. This
            // differs from the order the fields are declared.
            this.clrLeft = left;
            this.clrTop = top;
            this.clrRight = right;
            this.clrBottom = bottom;
        }
	}
}

using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
/// <summary>
/// ColorTable class used to Set the values for ButtonEdit for different themes 
/// </summary>
    class ButtonEditRenderer
    {
        #region Private variables for ButtonEdit
        /// <summary>
        /// Gets the Border color to the ButtonEdit.
        /// </summary>
        internal virtual Color ButtonEditBorderColor
        {
            // These base values serve the Office2016Colorful theme, because GetColorTable returns
            // this base class unchanged for that name.
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }

        /// <summary>
        /// Gets the Hot Border color for the ButtonEdit element.
        /// </summary>
        internal virtual Color ButtonEditHotBorderColor
        {
            get {
					// Used in place of the normal border while the field is hot, so it should stay
					// distinct from ButtonEditBorderColor to give visible feedback.
					return ColorTranslator.FromHtml("#969696");}
        }

        /// <summary>
        /// Gets the background color of the ButtonEdit.
        /// </summary>
        internal virtual Color ButtonEditBackColor
        {
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }

        /// <summary>
        /// Gets the foreground color of the ButtonEdit.
        /// </summary>
        internal virtual Color ButtonEditForeColor
        {
            // Text color, paired with ButtonEditBackColor; a theme should change both together so
            // the text stays readable.
            get { return ColorTranslator.FromHtml("#444444"); }
        }

        /// <summary>
        /// Gets the colors of the ButtonEdit based on the theme name.
        /// </summary>
        /// <param name="themeName">specify the theme name.</param>
        /// <returns>Returns appropriate theme colors</returns>
        internal static ButtonEditRenderer GetColorTable(string themeName)
        {
            ButtonEditRenderer themes=null;
            // Matching is exact and case-sensitive, so a name that differs only in case falls
            // through to the default branch.
            switch (themeName)
            {
                case "Office2016Colorful":
                    // Each call builds a new instance, so callers may hold the result without
                    // sharing state.
                    themes= new ButtonEditRenderer();
                    break;
                case "Office2016White":
                    themes= new Office2016WhiteButtonEditRenderer();
                    break;
                case "Office2016DarkGray":
                    themes= new Office2016DarkGrayButtonEditRenderer();
                    break;
                case "Office2016Black":
                    themes= new Office2016BlackButtonEditRenderer();
                    break;
                // Any other name, including an empty string, yields null; callers must check for
                // null before reading colors or they will throw.
                default:
                    themes= null;
                    break;
            }
            return themes;
        } 
        #endregion
    }

    #region Office2016WhiteButtonEditRenderer
    /// <summary>
    /// Class to set the ButtonEdit colour for office2016-White theme.
    /// </summary>
    class Office2016WhiteButtonEditRenderer:ButtonEditRenderer
    {
        #region Variables
        /// <summary>
        /// Gets the Border color to the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditBorderColor
        {
            // Every getter parses its string again on each access, so callers that read colors
            // repeatedly may cache the result.
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        /// <summary>
        /// Gets the hot border color to the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditHotBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#92c0e0");
            }
        }

        /// <summary>
        /// Gets the background color of the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditBackColor
        {
            get
            {
                // White keeps the same background and text as Colorful and differs only in its two
                // border colors.
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        /// <summary>
        /// Gets the foreground color of the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        } 
        #endregion
    }
    #endregion

    #region Office2016DarkGrayButtonEditRenderer
    /// <summary>
    /// Class to set the ButtonEdit colours for office2016-Dark gray theme.
    /// </summary>
    class Office2016DarkGrayButtonEditRenderer:ButtonEditRenderer
    {
        #region Variables
        /// <summary>
        /// Gets the Border color to the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditBorderColor
        {
            get
            {
                // This border matches the text color of the Colorful theme; only the Dark Gray
                // background makes it stand out.
                return ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// Gets the hot border color for the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditHotBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        /// <summary>
        /// Gets the background color of the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditBackColor
        {
            get
            {
                // Light gray background paired with the darker text below; Dark Gray is the only
                // theme that overrides all four colors with values no other theme shares.
                return ColorTranslator.FromHtml("#d4d4d4");
            }
        }

        /// <summary>
        /// Gets the foreground color of the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        } 
        #endregion
    }
    #endregion 

    #region Office2016BlackButtonEditRenderer
    /// <summary>
    /// Class to set the ButtonEdit colors for office2016-Black theme.
    /// </summary>
    class Office2016BlackButtonEditRenderer : ButtonEditRenderer
    {
        #region Variables
        /// <summary>
        /// Gets the Border color to the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#686868");
            }
        }

        /// <summary>
        /// Gets the hot border color for the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditHotBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#b5b5b5");
            }
        }

        /// <summary>
        /// Gets the background color of the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditBackColor
        {
            get
            {
                // Black inverts the usual pairing, with a dark background and light text, so
                // changing one without the other would hurt readability.
                return ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// Gets the foreground color of the ButtonEdit.
        /// </summary>
        internal override Color ButtonEditForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#dadada");
            }
        } 
        #endregion
    }
    #endregion 
}

using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A form that hosts a ribbon; a ribbon on it whose colour scheme is Default takes the
    /// form's <see cref="ColorScheme"/>.
    /// </summary>
    public class RibbonForm : Form
    {
        private Office2007Theme colorScheme = Office2007Theme.Blue;

        /// <summary>
        /// Gets or sets the Office 2007 colour scheme of the form and its ribbon.
        /// </summary>
        [DefaultValue(Office2007Theme.Blue)]
        public Office2007Theme ColorScheme
        {
            get { return colorScheme; }
            set
            {
                if (colorScheme != value)
                {
                    colorScheme = value;
                    foreach (Control control in Controls)
                    {
                        RibbonControlAdv ribbon = control as RibbonControlAdv;
                        if (ribbon != null)
                        {
                            ribbon.UpdateRenderers(false);
                        }
                    }
                    Invalidate(true);
                }
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Layout;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represent the ribbon BeforeCustomize event.
	/// </summary>
	public class BeforeCustomizeRibbonEventArgs : CancelEventArgs
	{
        #region Fields

        Control.ControlCollection m_Control;

        #endregion

		
		#region Constructor
		/// <param name="controls">The controls.</param>
		public BeforeCustomizeRibbonEventArgs(Control.ControlCollection controls)
		{
			m_Control = controls;
		}

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the controls.
        /// </summary>
        /// <value>The controls.</value>
		public Control.ControlCollection Controls
        {
            get { return m_Control; }
            set
            {
                // Assigns only when the reference differs; the collection itself is never copied.
                if (m_Control != value)
                {
                    m_Control = value;

                }
            }

        }
        #endregion
		
		

    }

    /// <summary>
    /// Reperesent the Ribbon title button
    /// </summary>
    public class RibbonTitleButton
    {
        #region Fields
        Image image;
        Color backColor;
        string toolTipText = string.Empty;
        #endregion

		
		#region Constructor
        /// <summary>
        /// creates the ribbon title button instances.
        /// </summary>
        public RibbonTitleButton()
        {
           
        }

		#endregion
		
		#region Public Properties

        /// <summary>
        /// Gets or set the image of the custom button.
        /// </summary>
        [
        Description("Gets or set the image of the custom button."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true)
        ]
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
            }
        }

        /// <summary>
        /// Gets or set the tooltip text of the custom button.
        /// </summary>
        [
        Description("Gets or set the tooltip text of the custom button."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Browsable(true)
        ]
        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
            }
        }

        //get/ set the hover background color
        public Color HoverBackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
            }
        }
		#endregion

		#region Methods
        /// <summary>
        /// Restores the empty-string default; after this ShouldSerializeToolTipText returns false.
        /// </summary>
        private void ResetToolTipText()
        {
            ToolTipText = string.Empty;
        }

        /// <summary>
        /// Found by the designer through the Reset plus property name pattern; it backs the
        /// property grid's Reset command and restores the null default that ShouldSerializeImage
        /// treats as unset.
        /// </summary>
        private void ResetImage()
        {
            Image = null;
        }

        /// <summary>
        /// Windows Forms designer finds this private method by its name pattern (ShouldSerialize
        /// plus the property name) and writes Image into designer code only when it returns true,
        /// so an unset image adds no line.
        /// </summary>
        private bool ShouldSerializeImage()
        {
            return (Image != null);
        }

        /// <summary>
        /// Compares against the empty-string default set on the field, so only non-empty text is
        /// serialized; a null value compares unequal and is serialized too.
        /// </summary>
        private bool ShouldSerializeToolTipText()
        {
            return ToolTipText != string.Empty;
        }
		#endregion
    }
}

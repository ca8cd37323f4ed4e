using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Syncfusion.WinForms.Controls.Styles;

namespace Syncfusion.WinForms.Controls
{
    /// <summary>
    /// Represents the info to construct the ToolTipItem.
    /// </summary>
    public class ToolTipItem
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTipItem"/> class.
        /// </summary>
        public ToolTipItem()
        {
            // Each item gets its own style instance, so changing one item's style never affects
            // another item.
            this.Style = new ToolTipVisualStyle();
            // An index of -1 means no image is taken from ImageList. The value matches the
            // DefaultValue attribute.
            this.ImageIndex = -1;
            // Eight pixels on the left and right and four on the top and bottom. Keep this in step
            // with the DefaultValue string "8,4,8,4".
            this.Padding = new Padding(8, 4, 8, 4);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the text of the ToolTipItem.
        /// </summary>
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Text
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the visual style of the ToolTipItem.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipVisualStyle Style
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the background of the tooltip gradients or not.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        [Browsable(false)]
        public bool EnableGradientBackground
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether separator is enabled for ToolTipItem or not.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool EnableSeparator
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the image of the ToolTipItem.
        /// </summary>
        [DefaultValue(typeof(Image), "")]
        [Editor(typeof(ToolTipItemImageUITypeEditor), typeof(UITypeEditor))]
        public Image Image
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the imagelist of the ToolTipItem.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue((ImageList)null)]
        public ImageList ImageList
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the imageindex of the ToolTipItem.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(-1)]
        public int ImageIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the control to be added to as ToolTipItem.
        /// </summary>
        [DefaultValue((Control)null)]
        public Control Control
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the amount of space between the contents of the ToolTipItem and its inside edges.
        /// </summary>
        [DefaultValue(typeof(Padding), "8,4,8,4")]
        public Padding Padding
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a size of the ToolTipItem.
        /// </summary>
        internal Size Size
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a size of the Text of the ToolTipItem.
        /// </summary>
        internal Size TextSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the ToolTipItem.
        /// </summary>
        internal string Name
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Returns the internal Name, which can be null, so the collection editor list shows
        /// nothing for an unnamed item.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #region Methods

        private bool ShouldSerializeText()
        {
            // Both null and empty text are left out of designer output.
            return !string.IsNullOrEmpty(this.Text);
        }

        /// <summary>
        /// The style is written only when it reports a change. Unchanged styles keep their freshly
        /// constructed defaults.
        /// </summary>
        private bool ShouldSerializeStyle()
        {
            return this.Style.IsChanged;
        }

        #endregion
    }
}

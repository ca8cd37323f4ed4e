using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Syncfusion.WinForms.Controls.Enums;
using Syncfusion.WinForms.Controls.Utils;

namespace Syncfusion.WinForms.Controls
{
    /// <summary>
    /// Represents the info class needed to construct the ToolTip.
    /// </summary>
    [Editor(typeof(ToolTipInfoUITypeEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(ToolTipInfoTypeConverter))]
    public class ToolTipInfo : IDisposable
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTipInfo"/> class.
        /// </summary>
        public ToolTipInfo()
        {
            // Every property is given its default here so the values match the DefaultValue
            // attributes and the ShouldSerialize methods, and the designer writes nothing for an
            // untouched instance.
            this.Items = new ToolTipItemCollection();
            this.ToolTipLocation = ToolTipLocation.Default;
            this.ToolTipStyle = ToolTipStyle.Regular;
            this.BorderThickness = 1;
            this.BorderColor = ColorTranslator.FromHtml("#E6E6E6");
            this.MaxWidth = 200;
            this.MinWidth = 0;
            this.RightToLeft = RightToLeft.No;
            this.BeakBackColor = ColorTranslator.FromHtml("#FFFFFF");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTipInfo"/> class with the specified instance of toolTipInfo.
        /// </summary>
        /// <param name="toolTipInfo">Store the ToolTipInfo details.</param>
        public ToolTipInfo(ToolTipInfo toolTipInfo)
        {
            // The defaults are set first so that a null source still yields a fully initialized
            // instance, the same as the parameterless constructor.
            this.Items = new ToolTipItemCollection();
            this.ToolTipLocation = ToolTipLocation.Default;
            this.ToolTipStyle = ToolTipStyle.Regular;
            this.BorderThickness = 1;
            this.BorderColor = ColorTranslator.FromHtml("#E6E6E6");
            this.MaxWidth = 200;
            this.MinWidth = 0;
            this.RightToLeft = RightToLeft.No;
            this.BeakBackColor = ColorTranslator.FromHtml("#FFFFFF");

            if (toolTipInfo != null) 
            {
                this.BorderColor = toolTipInfo.BorderColor;
                this.BorderThickness = toolTipInfo.BorderThickness;
                // The item collection is shared with the source, not copied. Disposing either
                // instance disposes the items of both.
                this.Items = toolTipInfo.Items;
                this.MaxWidth = toolTipInfo.MaxWidth;
                this.MinWidth = toolTipInfo.MinWidth;
                this.RightToLeft = toolTipInfo.RightToLeft;
                this.ToolTipLocation = toolTipInfo.ToolTipLocation;
                this.ToolTipStyle = toolTipInfo.ToolTipStyle;
                this.BeakBackColor = toolTipInfo.BeakBackColor;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the collection of ToolTipItem.
        /// </summary>
        [Category("Collection")]
        [Description("Indicates the ToolTipItemCollection of ToolTip.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipItemCollection Items
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the color of ToolTip border.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "#E6E6E6")]
        [Description("Indicates the border color of the ToolTip.")]
        public Color BorderColor
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the minimum width of ToolTip.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("Indicates the minimum width of the ToolTip.")]
        public int MinWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the maximum width of ToolTip.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(200)]
        [Description("Indicates the maximum width of the ToolTip.")]
        public int MaxWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the a value indicates whether the tooltip elements should draw right
        /// to left for RTL languages.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(RightToLeft), "No")]
        [Description("Indicates whether the tooltip elements should draw right-to-left for RTL languages.")]
        public RightToLeft RightToLeft
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the location of the ToolTip.
        /// </summary>
        [Category("Appearance")]
        [Description("Indicates the location of the ToolTip.")]
        public ToolTipLocation ToolTipLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of ToolTip style such as Regular, Balloon or Custom.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(ToolTipStyle.Regular)]
        [Description("Indicates the style of the ToolTip.")]
        public ToolTipStyle ToolTipStyle
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the border thickness of the ToolTip.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(1)]
        [Description("Indicates the border thickness of the tooltip.")]
        public int BorderThickness
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the beak background color of balloon tooltip.
        /// </summary>
        [Category("Appearance")]
        [Description("Indicates the beak background color of balloon tooltip.")]
        public Color BeakBackColor
        {
            get;
            set;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the item collection. Disposal throws if Items has been set to null, because
        /// Dispose(bool) does not check for it.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Items.Dispose();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The designer writes the location only when it differs from the enum member whose value
        /// is zero.
        /// </summary>
        private bool ShouldSerializeToolTipLocation()
        {
            return this.ToolTipLocation != 0;
        }

        /// <summary>
        /// The style is written only when it is not the zero-valued member. This matches the
        /// DefaultValue of Regular, which the constructor also sets.
        /// </summary>
        private bool ShouldSerializeToolTipStyle()
        {
            return this.ToolTipStyle != 0;
        }

        /// <summary>
        /// A null or empty collection is not serialized, so the designer leaves the
        /// constructor-created collection in place.
        /// </summary>
        private bool ShouldSerializeItems()
        {
            return this.Items != null && this.Items.Count > 0;
        }

        /// <summary>
        /// Compares against the same white the constructors assign. The designer writes the color
        /// only after it has been changed from that white.
        /// </summary>
        private bool ShouldSerializeBeakBackColor()
        {
            return this.BeakBackColor != ColorTranslator.FromHtml("#FFFFFF");
        }

        #endregion
    }
}

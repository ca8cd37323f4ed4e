using Syncfusion.Styles;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the class that contains the style information of an TabSplitterPrimitives.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TabSplitterPrimitivesStyleInfo : StyleInfoSubObjectBase
    {
        #region Constructor

        /// <summary>
        /// Creates a style with its own empty store, so every property reads through to
        /// DefaultStyle until it is set here.
        /// </summary>
        public TabSplitterPrimitivesStyleInfo()
            : base(new TabSplitterPrimitivesStyleInfoStore())
        {

        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="TabSplitterPrimitivesStyleInfo"/> class.
        /// </summary>      
        public TabSplitterPrimitivesStyleInfo(TabSplitterPrimitivesStyleInfo style)
            : base(style.Store)
        {

        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="TabSplitterPrimitivesStyleInfo"/> class.
        /// </summary>      
        public TabSplitterPrimitivesStyleInfo(TabSplitterPrimitivesStyleInfoStore store)
            : base(store)
        {

        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="TabSplitterPrimitivesStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">Identifies the control object.</param>
        public TabSplitterPrimitivesStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new TabSplitterPrimitivesStyleInfoStore())
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabSplitterPrimitivesStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">Identifies the control object</param>
        /// <param name="store">Store that holds all custom properties values.</param>
        public TabSplitterPrimitivesStyleInfo(StyleInfoSubObjectIdentity identity, TabSplitterPrimitivesStyleInfoStore store)
            : base(identity, store)
        {

        }

        #endregion

        #region Static Members

        /// <summary>
        /// Built on first read of DefaultStyle and kept for the life of the process, shared by
        /// every instance of this class.
        /// </summary>
        private static TabSplitterPrimitivesStyleInfo defaultStyle;

        /// <summary>
        /// Root of inheritance for splitter primitives: GetDefaultStyle returns this, so any
        /// property not set on a style resolves to the value assigned here.
        /// </summary>
        public static TabSplitterPrimitivesStyleInfo DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    // The default is itself a plain style whose values are all set explicitly
                    // below, so it has no further default to fall back on.
                    defaultStyle = new TabSplitterPrimitivesStyleInfo();
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    // Transparent means no visible border by default, even though BorderThickness
                    // is 1.
                    defaultStyle.BorderColor = Color.Transparent;
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.HoverButtonBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.PressedButtonBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.ButtonSelectionBackColor = ColorTranslator.FromHtml("#739BFF");
                    defaultStyle.ToolTipBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.ToolTipForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.IconForeColor = ColorTranslator.FromHtml("#6d6d6d");
                    defaultStyle.HoverIconForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledIconForeColor = ColorTranslator.FromHtml("#d2d2d2");
                    // Images default to null, so drawing code receives null when neither the style
                    // nor a parent sets an image.
                    defaultStyle.Image = null;
                    defaultStyle.DisabledImage = null;
                    defaultStyle.HeaderImage = null;
                    defaultStyle.DisabledHeaderImage = null;


                }
                return defaultStyle;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Image for the TabSplitterPrimitives in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the Image of splitter primitives in TabSplitterContainer.")]
        [ThemeStudio]
        internal Bitmap Image
        {
            // The value comes back as an object and is cast; a value set on this style wins over
            // the inherited one.
            get
            {
                return (Bitmap)GetValue(TabSplitterPrimitivesStyleInfoStore.ImageProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.ImageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the icon ForeColor for the TabSplitterPrimitives buttons in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the swap and splitter buttons forecolor of splitter primitives in TabSplitterContainer.")]
        [ThemeStudio]
        internal Color IconForeColor
        {
            get
            {
                // Color is a struct, so this cast needs a stored or inherited value; DefaultStyle
                // sets every color, which makes the chain always end in a value.
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.IconForeColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.IconForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the icon ForeColor for the TabSplitterPrimitives buttons in the hover state in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the swap and splitter buttons forecolor of splitter primitives in TabSplitterContainer.")]
        [ThemeStudio]
        internal Color HoverIconForeColor
        {
            get
            {
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.HoverIconForeColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.HoverIconForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the icon ForeColor for the TabSplitterPrimitives buttons in the disabled state in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the swap and splitter buttons forecolor of splitter primitives in the disabled state in TabSplitterContainer.")]
        [ThemeStudio]
        internal Color DisabledIconForeColor
        {
            get
            {
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.DisabledIconForeColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.DisabledIconForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Image for the TabSplitterPrimitives in the disabled state in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the Image of splitter primitives in the disabled state in TabSplitterContainer.")]
        [ThemeStudio]
        internal Bitmap DisabledImage
        {
            get
            {
                return (Bitmap)GetValue(TabSplitterPrimitivesStyleInfoStore.DisabledImageProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.DisabledImageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the header image for the TabSplitterPrimitives in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the header image of splitter primitives in TabSplitterContainer.")]
        [ThemeStudio]
        internal Bitmap HeaderImage
        {
            get
            {
                return (Bitmap)GetValue(TabSplitterPrimitivesStyleInfoStore.HeaderImageProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.HeaderImageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the header image for the TabSplitterPrimitives in disabled state in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the header image of splitter primitives in the disabled state in TabSplitterContainer.")]
        [ThemeStudio]
        internal Bitmap DisabledHeaderImage
        {
            get
            {
                return (Bitmap)GetValue(TabSplitterPrimitivesStyleInfoStore.DisabledHeaderImageProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.DisabledHeaderImageProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the BackColor for the TabSplitterPrimitives splitter in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the back color of the splitter.")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the BorderColor for the TabSplitterPrimitives splitter in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the border color of the splitter in TabSplitterContainer.")]
        [ThemeStudio]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the BorderThickness for the TabSplitterPrimitives splitter in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the border thickness of the splitter in TabSplitterContainer.")]
        [ThemeStudio]
        public int BorderThickness
        {
            get
            {
                // Unboxed as int, which matches the int type the property is registered with in
                // the store.
                return (int)GetValue(TabSplitterPrimitivesStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ForeColor for the TabSplitterPrimitives splitter in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the foreground color of splitter in TabSplitterContainer.")]
        [ThemeStudio]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the HoverButtonBackColor for the TabSplitterPrimitives button in the hover state in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the background color of splitter primitives button in the hover state in TabSplitterContainer.")]
        [ThemeStudio]
        public Color HoverButtonBackColor
        {
            get
            {
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.HoverButtonBackColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.HoverButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the PressedButtonBackColor for the TabSplitterPrimitives button in the pressed state in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the background color of splitter primitives button in the pressed state in TabSplitterContainer.")]
        [ThemeStudio]
        public Color PressedButtonBackColor
        {
            get
            {
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.PressedButtonBackColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.PressedButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ButtonSelectionBackColor for the TabSplitterPrimitives button in the focused state in TabSplitterContainer.
        /// </summary>
        [Description("Specifies the background color of splitter primitives button in the focused state in TabSplitterContainer.")]
        [ThemeStudio]
        public Color ButtonSelectionBackColor
        {
            get
            {
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.ButtonSelectionBackColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.ButtonSelectionBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ToolTipBackColor for the TabSplitterPrimitives ToolTip.
        /// </summary>
        [Description("Specifies the tooltip background color of splitter primitives in TabSplitterContainer.")]
        [ThemeStudio]
        public Color ToolTipBackColor
        {
            get
            {
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.ToolTipBackColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.ToolTipBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ToolTipForeColor for the TabSplitterPrimitives  ToolTip.
        /// </summary>
        [Description("Specifies the tooltip foregrund color of splitter primitives in TabSplitterContainer.")]
        [ThemeStudio]
        public Color ToolTipForeColor
        {
            get
            {
                return (Color)GetValue(TabSplitterPrimitivesStyleInfoStore.ToolTipForeColorProperty);
            }
            set
            {
                SetValue(TabSplitterPrimitivesStyleInfoStore.ToolTipForeColorProperty, value);
            }
        }
        #endregion

        #region Implementation

        /// <summary>
        /// Called by the style base class when a property has no value in this store; returns the
        /// shared default so unset values inherit from it.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }


        /// <summary>
        /// Designer serialization hook: only values set directly on this store are written, so
        /// inherited defaults are not persisted and later default changes still apply.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.BorderThicknessProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeHoverButtonBackColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.HoverButtonBackColorProperty);
        }

        private bool ShouldSerializePressedButtonBackColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.PressedButtonBackColorProperty);
        }

        private bool ShouldSerializeButtonSelectionBackColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.ButtonSelectionBackColorProperty);
        }

        private bool ShouldSerializeToolTipBackColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.ToolTipBackColorProperty);
        }

        private bool ShouldSerializeToolTipForeColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.ToolTipForeColorProperty);
        }
        /// <summary>
        /// Same rule for images: a bitmap is written only when assigned on this style, never when
        /// it is inherited from the default.
        /// </summary>
        private bool ShouldSerializeImage()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.ImageProperty);
        }

        private bool ShouldSerializeDisabledImage()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.DisabledImageProperty);
        }

        private bool ShouldSerializeHeaderImage()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.HeaderImageProperty);
        }

        private bool ShouldSerializeDisabledHeaderImage()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.DisabledHeaderImageProperty);
        }
        private bool ShouldSerializeIconForeColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.IconForeColorProperty);
        }

        private bool ShouldSerializeHoverIconForeColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.HoverIconForeColorProperty);
        }

        private bool ShouldSerializeDisabledIconForeColor()
        {
            return Store.HasValue(TabSplitterPrimitivesStyleInfoStore.DisabledIconForeColorProperty);
        }
        #endregion
    }
}

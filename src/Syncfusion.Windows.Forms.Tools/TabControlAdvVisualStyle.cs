using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Specifies the style information to style a <see cref="Syncfusion.Windows.Forms.Tools.TabControlAdv"/>.
    /// </summary>
    /// <remarks>
    /// Use this class to override the default theme for a <see cref="Syncfusion.Windows.Forms.Tools.TabControlAdv"/> control. 
    /// </remarks>
    /// <seealso cref="Syncfusion.Windows.Forms.Tools.TabControlAdv"/>
    /// <seealso cref="Syncfusion.Styles.VisualStyleBase"/>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TabControlAdvVisualStyle : VisualStyleBase
    {

        #region Variables and Constructors

        /// <summary>
        /// This holds the cached instance behind DefaultStyle. It is null until that getter is
        /// first read.
        /// </summary>
        private static TabControlAdvVisualStyle defaultStyle;

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public TabControlAdvVisualStyle()
            : base(new TabControlAdvStyleInfoStore())
        {
        }

        /// <summary>
        /// Constructs a new instance for the specified store.
        /// </summary>
        /// <param name="store">The TabControlAdvStyleInfoStore for initializing the visual style.</param>
        public TabControlAdvVisualStyle(TabControlAdvStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Constructs a new instance for the specified identity.
        /// </summary>
        /// <param name="identity">The TabControlAdvStyleInfoIdentity for creating the visual style for.</param>
		public TabControlAdvVisualStyle(TabControlAdvStyleInfoIdentity identity)
			: base(identity, new TabControlAdvStyleInfoStore())
		{
        }

        /// <summary>
        /// Constructs a new instance for the specified style info identity and style info store.
        /// </summary>
        /// <param name="identity">The style info identity</param>
        /// <param name="store">The style info store</param>
		public TabControlAdvVisualStyle(TabControlAdvStyleInfoIdentity identity, TabControlAdvStyleInfoStore store)
			: base(identity, store)
		{
        }

		#endregion
        #region Static Properties

        /// <summary>
        /// Initializes a StyleInfo object with default values.
        /// </summary>
        public static TabControlAdvVisualStyle DefaultStyle
        {
            // The default instance is built on first access and then reused. Every later read
            // returns the same object, with the same colours and sub-styles.
            get
            {
                // The colours are assigned only on the branch that creates the instance. They are
                // never reapplied to an existing default.
                if (defaultStyle == null)
                {
                    defaultStyle = new TabControlAdvVisualStyle();
                    // "#D2D2D2" becomes RGB 210, 210, 210, a light grey. BorderFillColor below
                    // uses the same value.
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    // "#FFFFFF" is white, 255, 255, 255.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    // "#808080" becomes RGB 128, 128, 128.
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#808080");
                    // "#505050" becomes RGB 80, 80, 80, which is darker than the disabled back
                    // colour above.
                    defaultStyle.DisabledTabPanelBackColor = ColorTranslator.FromHtml("#505050");
                    // "#F3F3F3" becomes RGB 243, 243, 243, slightly off-white.
                    defaultStyle.TabPanelBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.BorderFillColor = ColorTranslator.FromHtml("#D2D2D2");
                    // The sub-styles are the shared DefaultStyle instances of their own types, not
                    // copies.
                    defaultStyle.TabStyle = TabStyleInfo.DefaultStyle;
                    defaultStyle.PrimitiveButtonStyle = TabControlPrimitiveButtonStyleInfo.DefaultStyle;
                    defaultStyle.EditableTabStyle = EditableTabStyleInfo.DefaultStyle;
                }
                // Callers receive the cached instance itself. Any change made through this
                // reference alters the default for every user of it.
                return defaultStyle;
            }
        }
        #endregion

        #region Style Properties

        /// <summary>
        /// Gets or sets a color value which is used to draw the border of TabControlAdv
        /// </summary>
        [Description("Gets or sets a color value which is used to draw the border of TabControlAdv")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color BorderColor
        {
            get
            {
                // The stored value is unboxed to Color, so the property entry must hold a Color.
                return (Color)GetValue(TabControlAdvStyleInfoStore.BorderColorProperty);
            }
            set
            {
                // Setting a value marks it as present in the store, which is what
                // ShouldSerializeBorderColor checks.
                SetValue(TabControlAdvStyleInfoStore.BorderColorProperty, value); 
            }
        }

        /// <summary>
        /// Gets or sets the style for PrimitiveButtons of the TabControlAdv
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Gets or sets the style for PrimitiveButtons of the TabControlAdv")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public TabControlPrimitiveButtonStyleInfo PrimitiveButtonStyle
        {
            get
            {
                // The value is cast to the sub-style type registered for
                // PrimitiveButtonStyleProperty in TabControlAdvStyleInfoStore.
                return (TabControlPrimitiveButtonStyleInfo)GetValue(TabControlAdvStyleInfoStore.PrimitiveButtonStyleProperty);
            }
            set
            {
                // Because of DesignerSerializationVisibility.Content, the designer writes out the
                // sub-style's own properties rather than replacing this object.
                SetValue(TabControlAdvStyleInfoStore.PrimitiveButtonStyleProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the style for EditableTabPage of the TabControlAdv
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Gets or sets the style for EditableTabPage of the TabControlAdv")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public EditableTabStyleInfo EditableTabStyle
        {
            get
            {
                return (EditableTabStyleInfo)GetValue(TabControlAdvStyleInfoStore.EditableTabStyleProperty);
            }
            set
            {
                SetValue(TabControlAdvStyleInfoStore.EditableTabStyleProperty, value);
            }
         
        }


        /// <summary>
        /// Gets or sets the style for TabPage of the TabControlAdv
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Gets or sets the style for TabPage of the TabControlAdv")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public TabStyleInfo TabStyle
        {
            get
            {
                return (TabStyleInfo)GetValue(TabControlAdvStyleInfoStore.TabStyleProperty);
            }
            set
            {
                SetValue(TabControlAdvStyleInfoStore.TabStyleProperty, value);
            }
         
        }


        /// <summary>
        /// Gets or sets a color value which is used to draw the background of TabControlAdv
        /// </summary>
        [Description("Gets or sets a color value which is used to draw the background of TabControlAdv")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color BackColor
        {
            get
            {
                return (Color)GetValue(TabControlAdvStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(TabControlAdvStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a color value which is used to draw background of TabPanel in TabControlAdv
        /// </summary>
        [Description("Gets or sets a color value which is used to draw background of TabPanel in TabControlAdv")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color TabPanelBackColor
        {
            get
            {
                return (Color)GetValue(TabControlAdvStyleInfoStore.TabPanelBackColorProperty);
            }
            set
            {
                SetValue(TabControlAdvStyleInfoStore.TabPanelBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a color value which is used to fill the border of the TabControlAdv when the property BorderVisible is true
        /// </summary>
        [Description("Gets or sets a color value which is used to fill the border of the TabControlAdv when the property BorderVisible is true")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color BorderFillColor
        {
            get
            {
                return (Color)GetValue(TabControlAdvStyleInfoStore.BorderFillColorProperty);
            }
            set
            {
                SetValue(TabControlAdvStyleInfoStore.BorderFillColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a color value which is used to draw disabled background of TabPanel in TabControlAdv
        /// </summary>
        [Description("Gets or sets a color value which is used to draw disabled background of TabPanel in TabControlAdv")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color DisabledTabPanelBackColor
        {
            get
            {
                return (Color)GetValue(TabControlAdvStyleInfoStore.DisabledTabPanelBackColorProperty);
            }
            set
            {
                SetValue(TabControlAdvStyleInfoStore.DisabledTabPanelBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a color value which is used to draw the disabled background of TabControlAdv
        /// </summary>
        [Description("Gets or sets a color value which is used to draw the disabled background of TabControlAdv")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(TabControlAdvStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(TabControlAdvStyleInfoStore.DisabledBackColorProperty, value);
            }
        }
        #endregion

        #region StyleInfo Methods
        /// <summary>
        /// Creates a new instance of a specific type of sub-object style that can be used to share style information of a parent with its child elements.
        /// </summary>
        /// <param name="sip">The StyleInfoProperty that represents the sub-object to create.</param>
        /// <returns>A new instance of a specific type of sub-object style, such as a border, margin or padding.</returns>
        /// <seealso cref="Syncfusion.Styles.StyleInfoBase.CreateSubObjectIdentity"/>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Each sub-object property gets an identity that ties it back to this style as its
            // owner.
            return new TabControlAdvInfoSubObjectIdentity(this, sip);
        }


        /// <summary>
        /// Gets the default style information.
        /// </summary>
        /// <returns>The default style information.</returns>
        /// <seealso cref="Syncfusion.Styles.VisualStyleBase.DefaultStyle"/>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // The lazily built DefaultStyle above is what this style supplies as its default.
            return DefaultStyle;
        }

        #endregion

        #region Serialization Support

        /// <summary>
        /// The designer finds ShouldSerialize methods by matching the property name, so renaming a
        /// property requires renaming its method too. Only values that were explicitly set in the
        /// store are written.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.BorderColorProperty);
        }

        /// <summary>
        /// This returns false until BackColor has been assigned, so an unset value is not written
        /// by the designer.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeHoverBorderColor()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.TabPanelBackColorProperty);
        }

        private bool ShouldSerializePressedBorderColor()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.DisabledTabPanelBackColorProperty);
        }

        /// <summary>
        /// This checks the same store entry that the BorderFillColor setter writes.
        /// </summary>
        private bool ShouldSerializeBorderFillColor()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.BorderFillColorProperty);
        }

        /// <summary>
        /// Sub-styles are written only when the property itself was set on this style.
        /// </summary>
        private bool ShouldSerializeTabStyle()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.TabStyleProperty);
        }

        private bool ShouldSerializePrimitiveButtonStyle()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.PrimitiveButtonStyleProperty);
        }

        private bool ShouldSerializeEditableTabStyle()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.EditableTabStyleProperty);
        }

        /// <summary>
        /// This follows the same name-matching rule as the others, here for TabPanelBackColor.
        /// </summary>
        private bool ShouldSerializeTabPanelBackColor()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.TabPanelBackColorProperty);
        }

        /// <summary>
        /// This follows the same name-matching rule as the others, here for
        /// DisabledTabPanelBackColor.
        /// </summary>
        private bool ShouldSerializeDisabledTabPanelBackColor()
        {
            return Store.HasValue(TabControlAdvStyleInfoStore.DisabledTabPanelBackColorProperty);
        }

        #endregion
    }    
}

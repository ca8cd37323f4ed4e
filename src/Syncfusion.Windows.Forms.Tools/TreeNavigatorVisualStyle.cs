/*
 * Exposes the TreeNavigator's visual settings as typed properties. Each property reads or writes
 * one StyleInfoProperty declared on TreeNavigatorStyleInfoStore through the base GetValue and
 * SetValue, casting the stored object back to its declared type. GetDefaultStyle hands the base
 * class a single shared instance, filled with fixed values the first time DefaultStyle is read.
 * CreateSubObjectIdentity links nested style objects back to this style as their owner. The
 * private ShouldSerialize methods follow the WinForms designer naming pattern, so the designer
 * writes out only the properties held in this instance's own store.
 */
using Syncfusion.Styles;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the visual Style for the <see cref="Syncfusion.Windows.Forms.Tools.TreeNavigator"/>.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeNavigatorVisualStyle : VisualStyleBase
    { 
        #region Constructors        
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNavigatorVisualStyle"/> class with default values.
        /// </summary>
        public TreeNavigatorVisualStyle() 
            : base(new TreeNavigatorStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNavigatorVisualStyle"/> class with defined style information store.
        /// </summary>
        /// <param name="store">Contains information about visual style.</param>
        public TreeNavigatorVisualStyle(TreeNavigatorStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNavigatorVisualStyle"/> class with a style base name.
        /// </summary>
        /// <param name="identity">Identity of the sub object style info.</param>
        public TreeNavigatorVisualStyle(TreeNavigatorStyleInfoIdentity identity)
            : base(identity, new TreeNavigatorStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeNavigatorVisualStyle"/> class with style base name and with a style information store.
        /// </summary>
        /// <param name="identity">Identity of the sub object style info.</param>
        /// <param name="store">Contains information about visual style.</param>
        public TreeNavigatorVisualStyle(TreeNavigatorStyleInfoIdentity identity, TreeNavigatorStyleInfoStore store)
            : base(identity, store)
        {
        }
        #endregion

        #region Members
        /// <summary>
        /// Backing field for DefaultStyle. It stays null until the first read of DefaultStyle and
        /// then holds one instance for the whole class, not one per control.
        /// </summary>
        private static TreeNavigatorVisualStyle defaultStyle;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the default instance of visual style.
        /// </summary>
        public static TreeNavigatorVisualStyle DefaultStyle
        {
            // Builds the default on first access and returns the same object on every later
            // access. Any change a caller makes to it is seen by everyone else who reads
            // DefaultStyle.
            get
            {
                // This check keeps the property assignments below from running again once the
                // instance exists.
                if (defaultStyle == null)
                {
                    // Uses the parameterless constructor, so the defaults below are written into a
                    // new TreeNavigatorStyleInfoStore owned by this one instance.
                    defaultStyle = new TreeNavigatorVisualStyle();
                    // The stored header font is 8.25 pt. The HeaderFont getter may still return a
                    // different family at read time, depending on FontHelper.
                    defaultStyle.HeaderFont = new Font("Microsoft Sans Serif", 8.25f);
                    // Colors are parsed from HTML hex strings by ColorTranslator. The border and
                    // disabled border get the same string, so disabling the control does not
                    // change its border color.
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#d2d2d2");
                    // BorderThickness is internal, so only code in this assembly can set it; the
                    // default is one pixel.
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#ffffff");                    
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#d2d2d2");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#ffffff");
                    // Hover and normal arrow colors get the same string below. Hovering the back
                    // button therefore changes only its background, not its arrow.
                    defaultStyle.BackButtonHoverBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.BackButtonArrowColor = ColorTranslator.FromHtml("#6d6d6d");
                    defaultStyle.HoverBackButtonArrowColor = ColorTranslator.FromHtml("#6d6d6d");
                    defaultStyle.HeaderBackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.HeaderDisabledBackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.HeaderForeColor = ColorTranslator.FromHtml("#444444");
                    // The header text is the one part whose disabled color differs from its
                    // enabled one, which sets disabled header text apart from normal text.
                    defaultStyle.HeaderDisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
                    // Nested menu item settings come from TreeMenuItemStyleInfo.DefaultStyle
                    // rather than from values set here.
                    defaultStyle.TreeMenuItemStyle = TreeMenuItemStyleInfo.DefaultStyle;
                }

                // After the first call this returns the cached instance and skips the setup block.
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets a value that defines the visual style settings for TreeMenuItem for the <see cref="Syncfusion.Windows.Forms.Tools.TreeNavigator"/>.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public TreeMenuItemStyleInfo TreeMenuItemStyle
        {
            // Returns the nested menu item style stored under TreeMenuItemStyleProperty.
            // DesignerSerializationVisibility.Content makes the designer serialize the object's
            // contents rather than replace the object.
            get
            {
                // GetValue returns object, so the cast restores the type declared when the
                // property was created in the store.
                return (TreeMenuItemStyleInfo)this.GetValue(TreeNavigatorStyleInfoStore.TreeMenuItemStyleProperty);
            }
            set
            {
                // Stores the given object under the same property key the getter reads.
                this.SetValue(TreeNavigatorStyleInfoStore.TreeMenuItemStyleProperty, value);
            }
        }

        /// <summary>
        /// Same pattern as the other properties, but the cast is to int because
        /// BorderThicknessProperty was created with typeof(int).
        /// </summary>
        [Description("Specifies the border thickness of the TreeNavigator.")]
        [ThemeStudioAttribute]
        internal int BorderThickness
        {
            get
            {
                return (int)this.GetValue(TreeNavigatorStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// All color properties from here on share one pattern: the getter casts GetValue to Color
        /// and the setter passes the value to SetValue under the matching store key.
        /// </summary>
        [Description("Specifies the border color of the TreeNavigator.")]
        [ThemeStudioAttribute]
        public Color BorderColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.BorderColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.BorderColorProperty, value);
            }
        }

        [Description("Specifies the disabled border of the TreeNavigator.")]
        [ThemeStudioAttribute]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.DisabledBorderColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }

        [Description("Specifies the Normal BackColor of the TreeNavigator.")]
        [ThemeStudioAttribute]
        public Color BackColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.BackColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.BackColorProperty, value);
            }
        }

        [Description("Specifies the disabled border of the TreeNavigator.")]
        [ThemeStudioAttribute]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Background of the back button while the pointer is over it, kept apart from
        /// BackButtonArrowColor so the arrow can be colored separately.
        /// </summary>
        [Description("Specifies the Hover back color of the TreeBackButton.")]
        [ThemeStudioAttribute]
        public Color BackButtonHoverBackColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.BackButtonHoverBackColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.BackButtonHoverBackColorProperty, value);
            }
        }

        [Description("Specifies the Arrow color of the TreeBackButton.")]
        [ThemeStudioAttribute]
        public Color BackButtonArrowColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.BackButtonArrowColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.BackButtonArrowColorProperty, value);
            }
        }

        [Description("Specifies the Arrow color of the TreeBackButton in hover state.")]
        [ThemeStudioAttribute]
        public Color HoverBackButtonArrowColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.HoverBackButtonArrowColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.HoverBackButtonArrowColorProperty, value);
            }
        }

        /// <summary>
        /// Unlike the other properties, the header font getter can change the value it returns, and
        /// the property has no ThemeStudioAttribute.
        /// </summary>
        [Description("Specifies the Font of the Tree Header.")]
        public Font HeaderFont
        {
            get
            { 
                // The font family is replaced only when FontHelper allows overriding and also
                // provides a family; otherwise the stored font is returned unchanged.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // Builds a new Font on every read, keeping the stored size and style but using
                    // the FontHelper family. For example, a stored 8.25 pt Regular font becomes an
                    // 8.25 pt Regular font in the FontHelper family.
                    return (new Font(FontHelper.FontFamily, (this.GetValue(TreeNavigatorStyleInfoStore.HeaderFontProperty) as Font).Size, (this.GetValue(TreeNavigatorStyleInfoStore.HeaderFontProperty) as Font).Style));
                }
                return (Font)this.GetValue(TreeNavigatorStyleInfoStore.HeaderFontProperty); 
            }
            // The setter stores the font exactly as given. The family override happens only on
            // read, so the store and serialization keep the original family.
            set
            { 
                this.SetValue(TreeNavigatorStyleInfoStore.HeaderFontProperty, value);
            }
        }

        [Description("Specifies the back color of the Tree Header.")]
        [ThemeStudioAttribute]
        public Color HeaderBackColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.HeaderBackColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.HeaderBackColorProperty, value);
            }
        }

        [Description("Specifies the disabled back color of the Tree Header.")]
        [ThemeStudioAttribute]
        public Color HeaderDisabledBackColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.HeaderDisabledBackColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.HeaderDisabledBackColorProperty, value);
            }
        }

        [Description("Specifies the fore color of the Tree Header.")]
        [ThemeStudioAttribute]
        public Color HeaderForeColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.HeaderForeColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.HeaderForeColorProperty, value);
            }
        }

        [Description("Specifies the disabled fore color of the Tree Header.")]
        [ThemeStudioAttribute]
        public Color HeaderDisabledForeColor
        {
            get
            {
                return (Color)this.GetValue(TreeNavigatorStyleInfoStore.HeaderDisabledForeColorProperty);
            }
            set
            {
                this.SetValue(TreeNavigatorStyleInfoStore.HeaderDisabledForeColorProperty, value);
            }
        }
        #endregion

        #region overrides

        /// <summary>
        /// Creates the Style subobject identity
        /// </summary>
        /// <param name="sip">SIP</param>
        /// <returns>returns Style subobject identity</returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Gives each nested style property an identity whose owner is this style, so the
            // nested object can be traced back to the style that holds it.
            return new TreeNavigatorInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets the default style
        /// </summary>
        /// <returns>default style</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Reading DefaultStyle here may trigger its one-time construction, so the first style
            // lookup also fills in the shared defaults.
            return DefaultStyle;
        }
        #endregion

        #region "Serialization"

        /// <summary>
        /// The designer finds these methods by name through reflection, so they work while private.
        /// Each returns true only when this store itself holds a value for the property, so unset
        /// properties are not written out.
        /// </summary>
        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(TreeNavigatorStyleInfoStore.BorderThicknessProperty);
        }
        
        /// <summary>
        /// A value set on this instance is serialized even if it matches the default color; only
        /// the presence of a stored value counts.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.DisabledBorderColorProperty);
        }

        /// <summary>
        /// The back button hover color is serialized on its own, separately from the arrow colors
        /// below.
        /// </summary>
        private bool ShouldSerializeBackButtonHoverBackColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.BackButtonHoverBackColorProperty);
        }

        private bool ShouldSerializeBackButtonArrowColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.BackButtonArrowColorProperty);
        }

        private bool ShouldSerializeHoverBackButtonArrowColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.HoverBackButtonArrowColorProperty);
        }

        private bool ShouldSerializeHeaderBackColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.HeaderBackColorProperty);
        }

        /// <summary>
        /// The check is against the stored font, so the family override in the HeaderFont getter
        /// does not affect whether the font is serialized.
        /// </summary>
        private bool ShouldSerializeHeaderFont()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.HeaderFontProperty);
        }

        private bool ShouldSerializeHeaderDisabledBackColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.HeaderDisabledBackColorProperty);
        }

        private bool ShouldSerializeHeaderForeColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.HeaderForeColorProperty);
        }

        /// <summary>
        /// The disabled header text color has its own check, so it can be serialized while the
        /// enabled color is not, or the other way round.
        /// </summary>
        private bool ShouldSerializeHeaderDisabledForeColor()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.HeaderDisabledForeColorProperty);
        }

        /// <summary>
        /// Together with the Content visibility on TreeMenuItemStyle, a stored nested style has its
        /// contents serialized; with no stored value, nothing is written out.
        /// </summary>
        private bool ShouldSerializeTreeMenuItemStyle()
        {
            return this.Store.HasValue(TreeNavigatorStyleInfoStore.TreeMenuItemStyleProperty);
        }

        #endregion
    }
}

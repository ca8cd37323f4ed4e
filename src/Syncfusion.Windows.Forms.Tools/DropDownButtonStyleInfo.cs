using Syncfusion.Styles;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools;
using System.ComponentModel;
using Syncfusion.Drawing;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{    
    /// <summary>
    /// Defines the appearance of a drop down button.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DropDownButtonStyleInfo : StyleInfoSubObjectBase
    {
        
        #region Constructors

        /// <summary>
        /// Initialize a new instance of the <see cref="DropDownButtonStyleInfo"/> class.
        /// </summary>
        public DropDownButtonStyleInfo() : base(new DropDownButtonStyleInfoStore())
        { }

        /// <summary>
        /// Initialize a new instance of the <see cref="DropDownButtonStyleInfo"/> class using an existing <see cref="StyleInfoSubObjectIdentity"/>.
        /// </summary>
        /// <param name="identity">Specifies an identity to be used to initialize the new object.</param>
        public DropDownButtonStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new DropDownButtonStyleInfoStore())
        { }

        /// <summary>
        /// Initialize a new instance of the <see cref="DropDownButtonStyleInfo"/> class using an existing <see cref="StyleInfoSubObjectIdentity"/>.
        /// </summary>
        /// <param name="identity">Specifies an identity to be used to initialize the new object.</param>
        public DropDownButtonStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store) : base(identity, store)
        { }
        #endregion

        #region Public properties

        private static DropDownButtonStyleInfo defaultStyle;

        /// <summary>
        /// Defines a default <see cref="StyleInfoBase"/> that all new <see cref="DropDownButtonStyleInfo"/>
        /// objects would use unless they provide sets of values on their own. By default, the
        /// <see cref="DefaultStyle"/> is set to the most general <see cref="StyleInfoBase"/>.
        /// </summary>
        public static DropDownButtonStyleInfo DefaultStyle
        {
            get
            {   
                // Lazy initialisation with no lock, so two threads reading this at first use may
                // each build an instance; the last assignment wins and both carry the same
                // colours.
                if (defaultStyle == null)
                {
                    // The default instance is shared by every style that has no value of its own,
                    // so changing its colours at runtime changes all such styles at once.
                    defaultStyle = new DropDownButtonStyleInfo();
                    // Fill colours step from darkest in the normal state to lightest on hover,
                    // with pressed in between.
                    defaultStyle.DropDownButtonColor = ColorTranslator.FromHtml("#383838");
                    defaultStyle.HoverDropDownButtonColor = ColorTranslator.FromHtml("#969696"); 
                    defaultStyle.PressedDropDownButtonColor = ColorTranslator.FromHtml("#5e5e5e");
                    // All three back colours are the same light grey, so only the fill colour
                    // tells the states apart unless a theme overrides them.
                    defaultStyle.DropDownButtonBackColor = ColorTranslator.FromHtml("#d2d2d2");
                    defaultStyle.HoverDropDownButtonBackColor = ColorTranslator.FromHtml("#d2d2d2"); 
                    defaultStyle.PressedDropDownButtonBackColor = ColorTranslator.FromHtml("#d2d2d2");
                }
                return defaultStyle;
            }            
        }

        #region Color
        /// <summary>
        /// Gets or sets the fill color of drop down button properties.
        /// </summary>
        [Description("Specifies the fill color of drop down button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color DropDownButtonColor
        {
            get
            {
                // GetValue falls back to the default style when this store holds no value, so the
                // cast to Color does not meet an unset slot here.
                return (Color) GetValue(DropDownButtonStyleInfoStore.DropDownButtonColorProperty);
            }
            set
            {
                // Setting a value marks it as present in the store, which makes the matching
                // ShouldSerialize method return true from then on.
                SetValue(DropDownButtonStyleInfoStore.DropDownButtonColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the fill color of drop down button in hover state. 
        /// </summary>
        [Description("Specifies the fill color of drop down button in hover state.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color HoverDropDownButtonColor
        {
            get
            {
                return (Color) GetValue(DropDownButtonStyleInfoStore.HoverDropDownButtonColorProperty);
            }
            set
            {
                SetValue(DropDownButtonStyleInfoStore.HoverDropDownButtonColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the fill color of drop down button in pressed state .
        /// </summary>
        [Description("Specifies the fill color of drop down button in pressed state .")]
        [Browsable(false)]
        [ThemeStudio]
        public Color PressedDropDownButtonColor
        {
            get
            {
                // Hidden from the property grid but marked for theme editing, so it is changed
                // through themes rather than the designer.
                return (Color)GetValue(DropDownButtonStyleInfoStore.PressedDropDownButtonColorProperty);
            }
            set
            {
                SetValue(DropDownButtonStyleInfoStore.PressedDropDownButtonColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the back color of drop down button properties.
        /// </summary>
        [Description("Specifies the back color of drop down button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color DropDownButtonBackColor
        {
            get
            {
                return (Color) GetValue(DropDownButtonStyleInfoStore.DropDownButtonBackColorProperty);
            }
            set
            {
                SetValue(DropDownButtonStyleInfoStore.DropDownButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the back color of drop down button in hover state. 
        /// </summary>
        [Description("Specifies the back color of drop down button in hover state.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color HoverDropDownButtonBackColor
        {
            get
            {
                return (Color) GetValue(DropDownButtonStyleInfoStore.HoverDropDownButtonBackColorProperty);
            }
            set
            {
                SetValue(DropDownButtonStyleInfoStore.HoverDropDownButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the back color of drop down button in pressed state .
        /// </summary>
        [Description("Specifies the back color of drop down button in pressed state .")]
        [Browsable(false)]
        [ThemeStudio]
        public Color PressedDropDownButtonBackColor
        {
            get
            {
                return (Color)GetValue(DropDownButtonStyleInfoStore.PressedDropDownButtonBackColorProperty);
            }
            set
            {
                SetValue(DropDownButtonStyleInfoStore.PressedDropDownButtonBackColorProperty, value);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// <see cref="StyleInfoSubObjectBase"/>.<see cref="StyleInfoSubObjectBase.GetDefaultStyle()"/>
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Returning the shared default is what ties unset properties on every instance to the
            // colours defined in DefaultStyle.
            return DropDownButtonStyleInfo.DefaultStyle;
        }
        #endregion

        #endregion

        #region Serialization
        #region Visual Properties

        /// <summary>
        /// The designer finds these private methods by name, so each must match its property name
        /// exactly; a value is written only when it was set on this object, never when it is
        /// inherited from the default.
        /// </summary>
        private bool ShouldSerializeDropDownButtonColor()
        {
            return Store.HasValue(DropDownButtonStyleInfoStore.DropDownButtonColorProperty);
        }

        private bool ShouldSerializeHoverDropDownButtonColor()
        {
            return Store.HasValue(DropDownButtonStyleInfoStore.HoverDropDownButtonColorProperty);
        }

        private bool ShouldSerializePressedDropDownButtonColor()
        {
            return Store.HasValue(DropDownButtonStyleInfoStore.PressedDropDownButtonColorProperty);
        }

        private bool ShouldSerializeDropDownButtonBackColor()
        {
            return Store.HasValue(DropDownButtonStyleInfoStore.DropDownButtonBackColorProperty);
        }

        private bool ShouldSerializeHoverDropDownButtonBackColor()
        {
            return Store.HasValue(DropDownButtonStyleInfoStore.HoverDropDownButtonBackColorProperty);
        }

        private bool ShouldSerializePressedDropDownButtonBackColor()
        {
            return Store.HasValue(DropDownButtonStyleInfoStore.PressedDropDownButtonBackColorProperty);
        }


        #endregion

        #endregion
    }


}

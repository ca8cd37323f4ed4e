/*
 * Defines the split button's visual style as typed properties backed by a
 * SplitButtonAdvStyleInfoStore, where each getter reads and each setter writes one
 * StyleInfoProperty through GetValue and SetValue. A lazily built static DefaultStyle is handed to
 * the base class through GetDefaultStyle, and nested button and drop-down styles get their
 * identities from CreateSubObjectIdentity. The private ShouldSerialize methods let the designer
 * skip properties that have no value stored. SplitButtonAdvStyleInfoIdentity ties a style to its
 * button so that a style change repaints the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using Syncfusion.Styles;
using System.Runtime.Serialization.Formatters.Binary;
using Syncfusion.WinForms.Theme;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this style into its individual
    /// properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SplitButtonAdvVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Shared by every instance; filled on the first read of DefaultStyle.
        /// </summary>
        private static SplitButtonAdvVisualStyle defaultStyle;

        public SplitButtonAdvVisualStyle()
            : base(new SplitButtonAdvStyleInfoStore())
        {
        }

        /// <summary>
        /// Lets a caller supply an existing store instead of the fresh empty one that the
        /// parameterless constructor creates.
        /// </summary>
        public SplitButtonAdvVisualStyle(SplitButtonAdvStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// These constructors pass an identity to the base, such as a
        /// SplitButtonAdvStyleInfoIdentity that refreshes its button in OnStyleChanged; the other
        /// constructors pass only a store.
        /// </summary>
        public SplitButtonAdvVisualStyle(SplitButtonAdvStyleInfoIdentity identity)
            : base(identity, new SplitButtonAdvStyleInfoStore())
        {
        }

        public SplitButtonAdvVisualStyle(SplitButtonAdvStyleInfoIdentity identity, SplitButtonAdvStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>Creates a default SplitButtonAdvVisualStyle </summary>
        public static SplitButtonAdvVisualStyle DefaultStyle
        {
            get
            {
                // Built only once and then cached, so every caller and every GetDefaultStyle call
                // gets the same instance; changing a property on it changes the object all of them
                // see.
                if (defaultStyle == null)
                {

                    defaultStyle = new SplitButtonAdvVisualStyle();
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#5e5e5e");
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.CornerRadius = 0;
                    defaultStyle.PressedBorderColor = ColorTranslator.FromHtml("#808080");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#505050");
                    defaultStyle.HoverBorderColor = ColorTranslator.FromHtml("#808080");
                    defaultStyle.FocusedBorderColor = ColorTranslator.FromHtml("#808080");
                    // The nested button and drop-down styles reuse those types' own cached
                    // defaults rather than fresh copies.
                    defaultStyle.SplitButtonStyle = SplitButtonStyleInfo.DefaultStyle;
                    defaultStyle.SplitDropDownButtonStyle = SplitDropDownButtonStyleInfo.DefaultStyle;
                    // The default font is created once here and shared through the cached default
                    // style.
                    defaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);

                }

                return defaultStyle;
            }
        }

        #region Font
        [Description("Specifies the Font of the SplitButton.")]
        public Font Font
        {
            get
            {
                // When FontHelper allows a family override and has a family, a new Font is built
                // from that family with the stored font's size and style. For example, a stored
                // 8.25pt regular font becomes 8.25pt regular in the override family. Otherwise the
                // stored Font is returned as is. The override path creates a new Font on every
                // read.
                return (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null) 
                    ? new Font(FontHelper.FontFamily, (GetValue(SplitButtonAdvStyleInfoStore.FontProperty) as Font).Size, (GetValue(SplitButtonAdvStyleInfoStore.FontProperty) as Font).Style)
                    : (Font)GetValue(SplitButtonAdvStyleInfoStore.FontProperty);
            }
            set
            {
                SetValue(SplitButtonAdvStyleInfoStore.FontProperty, value);
            }
        }
        #endregion

        #region CornerRadius
        ///<summary>
        ///Specifies the <see cref="CornerRadiusProperty">CornerRadius</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the corner radius of the button.")]
        [ThemeStudio]
        internal int CornerRadius
        {
            get
            {
                // The value is read with a direct int cast, so whatever is stored under this
                // property must be an int; DefaultStyle sets it to 0 and BorderThickness to 1.
                return (int)GetValue(SplitButtonAdvStyleInfoStore.CornerRadiusProperty);
            }
            set
            {
                SetValue(SplitButtonAdvStyleInfoStore.CornerRadiusProperty, value);
            }
        }
        #endregion

        #region BorderThickness
        ///<summary>
        ///Specifies the <see cref="BorderThicknessProperty">BorderThickness</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the border thickness of the button.")]
        [ThemeStudio]
        internal int BorderThickness
        {
            get
            {
                return (int)GetValue(SplitButtonAdvStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(SplitButtonAdvStyleInfoStore.BorderThicknessProperty, value);
            }
        }
        #endregion

        #region BorderColor
        ///<summary>
        ///Specifies the <see cref="BorderColorProperty">BorderColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the border color of the button.")]
        [ThemeStudio]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(SplitButtonAdvStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(SplitButtonAdvStyleInfoStore.BorderColorProperty, value);
            }
        }
        #endregion

        #region PressedBorderColor
        ///<summary>
        ///Specifies the <see cref="PressedBorderColorProperty">PressedBorderColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the pressed border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color PressedBorderColor
        {
            // Browsable(false) hides this from the property grid, while the ThemeStudio attribute
            // stays on it; hover and focused border colors are marked the same way.
            get
            {
                return (Color)GetValue(SplitButtonAdvStyleInfoStore.PressedBorderColorProperty);
            }
            set
            {
                SetValue(SplitButtonAdvStyleInfoStore.PressedBorderColorProperty, value);
            }
        }
        #endregion

        #region HoverBorderColor
        ///<summary>
        ///Specifies the <see cref="HoverBorderColorProperty">HoverBorderColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the hover border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color HoverBorderColor
        {
            get
            {
                return (Color)GetValue(SplitButtonAdvStyleInfoStore.HoverBorderColorProperty);
            }
            set
            {
                SetValue(SplitButtonAdvStyleInfoStore.HoverBorderColorProperty, value);
            }
        }
        #endregion

        #region DisabledBorderColor
        ///<summary>
        ///Specifies the <see cref="DisabledBorderColorProperty">DisabledBorderColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the disabled border of the button.")]
        [ThemeStudio]
        public Color DisabledBorderColor
        {
            // Unlike the pressed, hover and focused border colors, this one stays visible in the
            // property grid.
            get
            {
                return (Color)GetValue(SplitButtonAdvStyleInfoStore.DisabledBorderColorProperty);
            }
            set
            {
                SetValue(SplitButtonAdvStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }
        #endregion

        #region FocusedBorderColor
        ///<summary>
        ///Specifies the <see cref="FocusedBorderColorProperty">FocusedBorderColor</see> of the SplitButton.
        ///</summary>
        [Description("Specifies the pressed border of the button.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color FocusedBorderColor
        {
            get
            {
                return (Color)GetValue(SplitButtonAdvStyleInfoStore.FocusedBorderColorProperty);
            }
            set
            {
                SetValue(SplitButtonAdvStyleInfoStore.FocusedBorderColorProperty, value);
            }
        }
        #endregion

        #region SplitButtonStyle
        ///<summary>
        ///Specifies the <see cref="ButtonStyleProperty">SplitButtonStyle</see> of the SplitButton.
        ///</summary>
        [ThemeStudio]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SplitButtonStyleInfo SplitButtonStyle
        {
            // DesignerSerializationVisibility.Content makes the designer write out the nested
            // style's own properties instead of assigning a new object.
            get
            {
                // The getter casts to SplitButtonStyleInfo, so only that type may be stored under
                // ButtonStyleProperty.
                return (SplitButtonStyleInfo)GetValue(SplitButtonAdvStyleInfoStore.ButtonStyleProperty);
            }
            set
            {
                SetValue(SplitButtonAdvStyleInfoStore.ButtonStyleProperty, value);
            }
        }
        #endregion

        #region SplitDropDownButtonStyle
        ///<summary>
        ///Specifies the <see cref="DropDownButtonStyleProperty">SplitDropDownButtonStyle</see> of the SplitButton.
        ///</summary>
        [ThemeStudio]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SplitDropDownButtonStyleInfo SplitDropDownButtonStyle 
        {
            get
            {
                return (SplitDropDownButtonStyleInfo)GetValue(SplitButtonAdvStyleInfoStore.DropDownButtonStyleProperty);
            }
            set
            {
                SetValue(SplitButtonAdvStyleInfoStore.DropDownButtonStyleProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Gives each nested style object created for property sip an identity that points back to
        /// this style.
        /// </summary>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new SplitButtonAdvInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Supplies the cached DefaultStyle to the base class as this style's default.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return SplitButtonAdvVisualStyle.DefaultStyle;
        }

        /// <summary>
        /// Designer serialization looks up ShouldSerialize methods by name through reflection, so
        /// these can stay private. Each one returns true only when the store holds an explicit
        /// value for its property.
        /// </summary>
        private bool ShouldSerializeBorderThickness()
        {
            return this.Store.HasValue(SplitButtonAdvStyleInfoStore.BorderThicknessProperty);
        }

        private bool ShouldSerializeCornerRadius()
        {
            return this.Store.HasValue(SplitButtonAdvStyleInfoStore.CornerRadiusProperty);
        }

        private bool ShouldSerializeFont()
        {
            return this.Store.HasValue(SplitButtonAdvStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeDropDownButtonStyle()
        {
            return this.Store.HasValue(SplitButtonAdvStyleInfoStore.DropDownButtonStyleProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return this.Store.HasValue(SplitButtonAdvStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeHoverBorderColor()
        {
            return this.Store.HasValue(SplitButtonAdvStyleInfoStore.HoverBorderColorProperty);
        }

        private bool ShouldSerializePressedBorderColor()
        {
            return this.Store.HasValue(SplitButtonAdvStyleInfoStore.PressedBorderColorProperty);
        }

        private bool ShouldSerializeFocusedBorderColor()
        {
            return this.Store.HasValue(SplitButtonAdvStyleInfoStore.FocusedBorderColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return this.Store.HasValue(SplitButtonAdvStyleInfoStore.DisabledBorderColorProperty);
        }

    }

    #region SplitButtonAdvStyleInfoIdentityBaseStyle
    /// <summary>
    /// Identity for a top-level style that belongs to a SplitButton; it has no owning style or
    /// property of its own, so the base receives nulls.
    /// </summary>
    public class SplitButtonAdvStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private SplitButton splitButton;

        public SplitButtonAdvStyleInfoIdentity(SplitButton button)
            : base(null, null)
        {
            this.splitButton = button;
        }

        /// <summary>
        /// Returns null: this style has no base styles to inherit from.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // The button may be null, in which case only the base notification runs. Otherwise
            // Refresh invalidates and repaints the control at once, so a style change shows
            // immediately.
            if (this.splitButton != null)
            {
                this.splitButton.Refresh();
            }

            base.OnStyleChanged(style, sip);
        }

    }
    #endregion
}

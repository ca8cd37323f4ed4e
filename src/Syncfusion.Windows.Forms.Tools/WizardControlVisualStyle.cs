/*
 * Exposes the wizard control's style as typed properties over a WizardControlStyleInfoStore. Each
 * getter reads one store key through GetValue, and each setter writes it through SetValue.
 * GetDefaultStyle returns one shared default style, built lazily with all fourteen keys filled in.
 * The ShouldSerialize methods report only keys the store actually holds, so the designer skips
 * values that were never set. WizardControlStyleInfoIdentity ties a style to a WizardControl: on
 * each change it copies font changes to the title and description controls, then repaints the
 * control.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;
    using System.ComponentModel;
    using Syncfusion.Styles;
    using Syncfusion.WinForms.Theme;

    /// <summary>
    /// Lets a property grid expand the style and edit its members one by one.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class WizardControlVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Shared default style, built on the first read of DefaultStyle and reused afterwards.
        /// </summary>
        private static WizardControlVisualStyle defaultStyle;

        /// <summary>
        /// Gives each new style its own empty store. Because no identity is passed, nothing ties
        /// this style to a control.
        /// </summary>
        public WizardControlVisualStyle()
            : base(new WizardControlStyleInfoStore())
        {
        }

        public WizardControlVisualStyle(WizardControlStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Pairs a fresh store with an identity, such as WizardControlStyleInfoIdentity, which
        /// links the style to a control.
        /// </summary>
        public WizardControlVisualStyle(WizardControlStyleInfoIdentity identity)
            : base(identity, new WizardControlStyleInfoStore())
        {
        }

        public WizardControlVisualStyle(WizardControlStyleInfoIdentity identity, WizardControlStyleInfoStore store)
            : base(identity, store)
        {
        }

        public static WizardControlVisualStyle DefaultStyle
        {
            get
            {
                // The first read builds the default style and sets every one of the fourteen keys,
                // so the default holds a value for each property. Later reads return the same
                // object.
                if (defaultStyle == null)
                {
                    // Built with the parameterless constructor, so it has no identity and filling
                    // it in updates no control.
                    defaultStyle =
                        new WizardControlVisualStyle();
                        
                    // ColorTranslator.FromHtml parses each "#RRGGBB" string into an opaque Color.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    // The body font is 7.5 points and regular. The title font below is 8.25 points
                    // and bold.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 7.5f, FontStyle.Regular);
                    defaultStyle.TitleFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
                    defaultStyle.TitleForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledTitleForeColor=ColorTranslator.FromHtml("#444444");
                    defaultStyle.PanelBackColor=ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledPanelBackColor=ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.BorderColor=ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.DisabledBorderColor=ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.BannerBackColor=ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBannerBackColor=ColorTranslator.FromHtml("#F3F3F3");
                }

                return defaultStyle;
            }
        }

        [Description("Specifies the titlefont of the WizardControl.")]
        public Font TitleFont
        {
            get
            {
                // When FontHelper allows a family override and supplies a family, the getter
                // builds a new Font in that family with the stored size and style. For example, a
                // stored 8.25-point bold font comes back as an 8.25-point bold font in the
                // override family. In this case each read returns a new Font object.
                if(FontHelper.CanOverrideFontFamily && FontHelper.FontFamily!=null)
                {
                    return new Font(FontHelper.FontFamily, (GetValue(WizardControlStyleInfoStore.TitleFontProperty) as Font).Size, (GetValue(WizardControlStyleInfoStore.TitleFontProperty) as Font).Style);
                }
                // With no override, the stored Font object itself is returned.
                return (Font)GetValue(WizardControlStyleInfoStore.TitleFontProperty);
            }
            set
            {
                // Stores the value as given; the family override applies only when the value is
                // read.
                SetValue(WizardControlStyleInfoStore.TitleFontProperty, value);
            }
        }

        [Description("Specifies the font of the WizardControl.")]
        public Font Font
        {
            get
            {
                // Applies the same family override as TitleFont, keeping the size and style of the
                // stored body font.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    return new Font(FontHelper.FontFamily, (GetValue(WizardControlStyleInfoStore.FontProperty) as Font).Size, (GetValue(WizardControlStyleInfoStore.FontProperty) as Font).Style);
                }
                return (Font)GetValue(WizardControlStyleInfoStore.FontProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.FontProperty, value);
            }
        }

        [Description("Specifies the banner backcolor of the WizardControl.")]
        public Color BannerBackColor
        {
            get
            {
                // The direct cast unboxes the stored Color. The color getters below all follow
                // this pattern.
                return (Color)GetValue(WizardControlStyleInfoStore.BannerBackColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.BannerBackColorProperty, value);
            }
        }

        /// <summary>
        /// Each Disabled property is a separate key from its enabled counterpart. Setting one does
        /// not change the other.
        /// </summary>
        [Description("Specifies the disabled banner backcolor of the WizardControl.")]
        public Color DisabledBannerBackColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.DisabledBannerBackColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.DisabledBannerBackColorProperty, value);
            }
        }

        [Description("Specifies the backcolor of the WizardControl.")]
        public Color BackColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.BackColorProperty, value);
            }
        }

        [Description("Specifies the panelbackcolor of the WizardControl.")]
        public Color PanelBackColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.PanelBackColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.PanelBackColorProperty, value);
            }
        }

        [Description("Specifies the disabled backcolor of the WizardControl panel.")]
        public Color DisabledPanelBackColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.DisabledPanelBackColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.DisabledPanelBackColorProperty, value);
            }
        }

        [Description("Specifies the border color of the WizardControl panel.")]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.BorderColorProperty, value);
            }
        }

        [Description("Specifies the disabled border color of the WizardControl panel.")]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.DisabledBorderColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }

        [Description("Specifies the disabled back color of the WizardControl.")]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        [Description("Specifies the fore color of the WizardControl.")]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.ForeColorProperty, value);
            }
        }

        [Description("Specifies the disabled fore color of the WizardControl.")]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.DisabledForeColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.DisabledForeColorProperty, value);
            }
        }

        [Description("Specifies the title fore color of the WizardControl.")]
        public Color TitleForeColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.TitleForeColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.TitleForeColorProperty, value);
            }
        }

        [Description("Specifies the disabled title fore color of the WizardControl.")]
        public Color DisabledTitleForeColor
        {
            get
            {
                return (Color)GetValue(WizardControlStyleInfoStore.DisabledTitleForeColorProperty);
            }
            set
            {
                SetValue(WizardControlStyleInfoStore.DisabledTitleForeColorProperty, value);
            }
        }

        /// <summary>
        /// Every style of this type gets the same shared DefaultStyle object, so changing its
        /// values affects every style that consults its default.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// The designer finds these private methods by name through the ShouldSerialize convention,
        /// so each name must match its property exactly. They return true only when the store holds
        /// an explicit value, so values that were never set are not written out.
        /// </summary>
        private bool ShouldSerializeDisabledPanelBackColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.DisabledPanelBackColorProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.BackColorProperty);
        }
        private bool ShouldSerializeDisabledBannerBackColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.DisabledBannerBackColorProperty);
        }

        private bool ShouldSerializeBannerBackColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.BannerBackColorProperty);
        }

        private bool ShouldSerializePanelBackColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.PanelBackColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.DisabledBorderColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.DisabledBackColorProperty);
        }


        private bool ShouldSerializeTitleForeColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.TitleForeColorProperty);
        }

        private bool ShouldSerializeDisabledTitleForeColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.DisabledTitleForeColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.DisabledForeColorProperty);
        }

        /// <summary>
        /// Checks the stored Font key, not the override-family font that the Font getter may
        /// return.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeTitleFont()
        {
            return this.Store.HasValue(WizardControlStyleInfoStore.TitleFontProperty);
        }
    }

    /// <summary>
    /// Links a style to one WizardControl, so that changes to the style update that control.
    /// </summary>
    public class WizardControlStyleInfoIdentity: StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// May be null. Each use in OnStyleChanged checks it first.
        /// </summary>
        private WizardControl wizardControl;
        /// <summary>
        /// Passes null for both base arguments and keeps its own reference to the control instead.
        /// </summary>
        public WizardControlStyleInfoIdentity(WizardControl wizardcontrol) : base(null, null) 
        {
            this.wizardControl = wizardcontrol;
        }
        /// <summary>
        /// Returns null, giving the style no base styles to look through.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        /// <summary>
        /// Fonts are copied to the control only when the style is a WizardControlVisualStyle, a
        /// property is named, and the control has visual styles enabled. For example, setting
        /// TitleFont copies the TitleFont getter's result, which may use the override family, to
        /// Title.Font, then repaints the control.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (style is WizardControlVisualStyle && sip!= null && wizardControl!= null && wizardControl.IsVisualStyleEnabled)
            {
                // Matches the key names registered in WizardControlStyleInfoStore. A key with any
                // other name, such as a color, only causes the repaint below.
                if (sip.PropertyName == "TitleFont" && wizardControl.Title != null)
                {                    
                    wizardControl.Title.Font = (style as WizardControlVisualStyle).TitleFont;
                }
                else if (sip.PropertyName == "Font" && wizardControl.Description != null)
                {
                    wizardControl.Description.Font = (style as WizardControlVisualStyle).Font;
                }
            }
            // Runs even when visual styles are disabled or no property is named, so any change
            // repaints the control as long as one is attached.
            if (wizardControl != null)
                wizardControl.Refresh();
            // Called last, after the control has been updated and repainted.
            base.OnStyleChanged(style, sip);
        }
    }
}

using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;
using System.ComponentModel;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    internal class BarItemToolBarStyleInfo : StyleInfoSubObjectBase
    {
        private static BarItemToolBarStyleInfo defaultStyle;

        public BarItemToolBarStyleInfo()
            : base(new BarItemStyleStore())
        {
        }

        public BarItemToolBarStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new BarItemStyleStore())
        {
        }

        public BarItemToolBarStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        internal static BarItemToolBarStyleInfo DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new BarItemToolBarStyleInfo();
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#2a8ad4");
                    defaultStyle.PressedBackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#000000");
                    defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.PressedForeColor = ColorTranslator.FromHtml("#0173c7");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#c5c5c5");
                    defaultStyle.PressedBorderColor = ColorTranslator.FromHtml("#aeaeae");
                    defaultStyle.HoverBorderColor = ColorTranslator.FromHtml("#969696");
                    defaultStyle.FocusedBorderColor = defaultStyle.BorderColor;
                    defaultStyle.DisabledBorderColor = defaultStyle.BorderColor;
                    defaultStyle.TickColor = ColorTranslator.FromHtml("#FFFFFF"); 
                    defaultStyle.TickBorderColor = ColorTranslator.FromHtml("#c5c5c5");
                    defaultStyle.HoverTickColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverTickBorderColor = ColorTranslator.FromHtml("#969696");
                    defaultStyle.SeparatorColor = ColorTranslator.FromHtml("#d2d2d2");
                    defaultStyle.TextBoxForeColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.CornerRadius = 0;
                    defaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                }
                return defaultStyle;
            }
        }

        [Description("Specifies the back color of the button.")]
        [ThemeStudio()]
        internal Color BackColor
        {
            get { return (Color)GetValue(BarItemStyleStore.BackColorProperty); }
            set { SetValue(BarItemStyleStore.BackColorProperty, value); }
        }

        [Description("Specifies the pressed back color of the button.")]
        [ThemeStudio()]
        internal Color PressedBackColor
        {
            get { return (Color)GetValue(BarItemStyleStore.PressedBackColorProperty); }
            set { SetValue(BarItemStyleStore.PressedBackColorProperty, value); }
        }

        [Description("Specifies the hover back color of the bar item.")]
        [ThemeStudio()]
        internal Color HoverBackColor
        {
            get { return (Color)GetValue(BarItemStyleStore.HoverBackColorProperty); }
            set { SetValue(BarItemStyleStore.HoverBackColorProperty, value); }
        }

        [Description("Specifies the fore color of the button.")]
        [ThemeStudio()]
        internal Color ForeColor
        {
            get { return (Color)GetValue(BarItemStyleStore.ForeColorProperty); }
            set { SetValue(BarItemStyleStore.ForeColorProperty, value); }
        }

        [Description("Specifies the pressed fore color of the button.")]
        [ThemeStudio()]
        internal Color PressedForeColor
        {
            get { return (Color)GetValue(BarItemStyleStore.PressedForeColorProperty); }
            set { SetValue(BarItemStyleStore.PressedForeColorProperty, value); }
        }

        [Description("Specifies the hover fore color of the bar item.")]
        [ThemeStudio()]
        internal Color HoverForeColor
        {
            get { return (Color)GetValue(BarItemStyleStore.HoverForeColorProperty); }
            set { SetValue(BarItemStyleStore.HoverForeColorProperty, value); }
        }

        [Description("Specifies the hover fore color of the bar item.")]
        [ThemeStudio()]
        internal Color TextBoxForeColor
        {
            get { return (Color)GetValue(BarItemStyleStore.TextBoxForeColorProperty); }
            set { SetValue(BarItemStyleStore.TextBoxForeColorProperty, value); }
        }

        [Description("Specifies the border color of the bar item.")]
        [ThemeStudio()]
        internal Color BorderColor
        {
            get { return (Color)GetValue(BarItemStyleStore.BorderColorProperty); }
            set { SetValue(BarItemStyleStore.BorderColorProperty, value); }
        }

        [Description("Specifies the pressed border color of the bar item.")]
        [ThemeStudio()]
        internal Color PressedBorderColor
        {
            get { return (Color)GetValue(BarItemStyleStore.PressedBorderColorProperty); }
            set { SetValue(BarItemStyleStore.PressedBorderColorProperty, value); }
        }

        [Description("Specifies the pressed border color of the bar item.")]
        [ThemeStudio()]
        internal Color FocusedBorderColor
        {
            get { return (Color)GetValue(BarItemStyleStore.FocusedBorderColorProperty); }
            set { SetValue(BarItemStyleStore.FocusedBorderColorProperty, value); }
        }

        [Description("Specifies the hover border color of the bar item.")]
        [ThemeStudio()]
        internal Color HoverBorderColor
        {
            get { return (Color)GetValue(BarItemStyleStore.HoverBorderColorProperty); }
            set { SetValue(BarItemStyleStore.HoverBorderColorProperty, value); }
        }

        [Description("Specifies the disabled border color of the bar item.")]
        [ThemeStudio()]
        internal Color DisabledBorderColor
        {
            get { return (Color)GetValue(BarItemStyleStore.DisabledBorderColorProperty); }
            set { SetValue(BarItemStyleStore.DisabledBorderColorProperty, value); }
        }

        [Description("Specifies the border thickness of the bar item.")]
        [ThemeStudio()]
        internal int BorderThickness
        {
            get { return (int)GetValue(BarItemStyleStore.BorderThicknessProperty); }
            set { SetValue(BarItemStyleStore.BorderThicknessProperty, value); }
        }

        [Description("Specifies the Font of the BarItem.")]
        internal Font Font
        {
            get
            {
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    return new Font(FontHelper.FontFamily, (this.GetValue(BarItemStyleStore.FontProperty) as Font).Size, (this.GetValue(BarItemStyleStore.FontProperty) as Font).Style);
                }
                else
                {
                    return (Font)GetValue(BarItemStyleStore.FontProperty);
                }
            }
            set { SetValue(BarItemStyleStore.FontProperty, value); }
        }

        [Description("Specifies the corner radius of the button.")]
        [ThemeStudio()]
        internal int CornerRadius
        {
            get { return (int)GetValue(BarItemStyleStore.CornerRadiusProperty); }
            set { SetValue(BarItemStyleStore.CornerRadiusProperty, value); }
        }

        [Description("Specifies the fore color of the check mark of bar item.")]
        [ThemeStudio()]
        internal Color TickColor
        {
            get { return (System.Drawing.Color)GetValue(BarItemStyleStore.TickColorProperty); }
            set { SetValue(BarItemStyleStore.TickColorProperty, value); }
        }

        [Description("Specifies the fore color of the check mark of bar item in hover state.")]
        [ThemeStudio()]
        internal Color HoverTickColor
        {
            get { return (System.Drawing.Color)GetValue(BarItemStyleStore.HoverTickColorProperty); }
            set { SetValue(BarItemStyleStore.HoverTickColorProperty, value); }
        }

        [Description("Specifies the border color of the check mark of bar item.")]
        [ThemeStudio()]
        internal Color TickBorderColor
        {
            get { return (System.Drawing.Color)GetValue(BarItemStyleStore.TickBorderColorProperty); }
            set { SetValue(BarItemStyleStore.TickBorderColorProperty, value); }
        }

        [Description("Specifies the border color of the check mark of bar item in hover state.")]
        [ThemeStudio()]
        internal Color HoverTickBorderColor
        {
            get { return (System.Drawing.Color)GetValue(BarItemStyleStore.HoverTickBorderColorProperty); }
            set { SetValue(BarItemStyleStore.HoverTickBorderColorProperty, value); }
        }

        [Description("Specifies the fore color of the separator of bar item.")]
        [ThemeStudio()]
        internal Color SeparatorColor
        {
            get { return (System.Drawing.Color)GetValue(BarItemStyleStore.SeparatorColorProperty); }
            set { SetValue(BarItemStyleStore.SeparatorColorProperty, value); }
        }

        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        private bool ShouldSerializeTextBoxForeColor() { return Store.HasValue(BarItemStyleStore.TextBoxForeColorProperty); }
        private bool ShouldSerializeBackColor() { return Store.HasValue(BarItemStyleStore.BackColorProperty); }
        private bool ShouldSerializeHoverBackColor() { return Store.HasValue(BarItemStyleStore.HoverBackColorProperty); }
        private bool ShouldSerializePressedBackColor() { return Store.HasValue(BarItemStyleStore.PressedBackColorProperty); }
        private bool ShouldSerializeBorderColor() { return Store.HasValue(BarItemStyleStore.BorderColorProperty); }
        private bool ShouldSerializeHoverBorderColor() { return Store.HasValue(BarItemStyleStore.HoverBorderColorProperty); }
        private bool ShouldSerializeFocusedBorderColor() { return Store.HasValue(BarItemStyleStore.FocusedBorderColorProperty); }
        private bool ShouldSerializePressedBorderColor() { return Store.HasValue(BarItemStyleStore.PressedBorderColorProperty); }
        private bool ShouldSerializeDisabledBorderColor() { return Store.HasValue(BarItemStyleStore.DisabledBorderColorProperty); }
        private bool ShouldSerializeForeColor() { return Store.HasValue(BarItemStyleStore.ForeColorProperty); }
        private bool ShouldSerializeHoverForeColor() { return Store.HasValue(BarItemStyleStore.HoverForeColorProperty); }
        private bool ShouldSerializePressedForeColor() { return Store.HasValue(BarItemStyleStore.PressedForeColorProperty); }
        private bool ShouldSerializeCornerRadius() { return Store.HasValue(BarItemStyleStore.CornerRadiusProperty); }
        private bool ShouldSerializeBorderThickness() { return Store.HasValue(BarItemStyleStore.BorderThicknessProperty); }
        private bool ShouldSerializeFont() { return Store.HasValue(BarItemStyleStore.FontProperty); }
        private bool ShouldSerializeTickBorderColor() { return Store.HasValue(BarItemStyleStore.TickBorderColorProperty); }
        private bool ShouldSerializeTickColor() { return Store.HasValue(BarItemStyleStore.TickColorProperty); }
        private bool ShouldSerializeHoverTickBorderColor() { return Store.HasValue(BarItemStyleStore.HoverTickBorderColorProperty); }
        private bool ShouldSerializeHoverTickColor() { return Store.HasValue(BarItemStyleStore.HoverTickColorProperty); }
        private bool ShouldSerializeSeparatorColor() { return Store.HasValue(BarItemStyleStore.SeparatorColorProperty); }
    }

    internal class BarItemStyleIdentity : StyleInfoSubObjectIdentity
    {
        public BarItemStyleIdentity()
            : base(null, null)
        {
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }

    }

    [System.Serializable()]
    internal class BarItemStyleStore : VisualStyleInfoStore
    {
        public BarItemStyleStore()
        {
        }

        protected BarItemStyleStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(BarItemStyleStore), typeof(BarItemToolBarStyleInfo), false);
            }

            return staticData;
        }

        private static StaticData staticData;

        internal static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        internal static readonly StyleInfoProperty PressedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBorderColor");
        internal static readonly StyleInfoProperty FocusedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedBorderColor");
        internal static readonly StyleInfoProperty HoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBorderColor");
        internal static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");
        internal static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        internal static readonly StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CornerRadius");
        internal static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");
        internal static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        internal static readonly StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBackColor");
        internal static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");
        internal static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        internal static readonly StyleInfoProperty PressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedForeColor");
        internal static readonly StyleInfoProperty HoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");
        internal static readonly StyleInfoProperty TextBoxForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TextBoxForeColor");
        internal static readonly StyleInfoProperty TickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TickColor");
        internal static readonly StyleInfoProperty HoverTickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverTickColor");
        internal static readonly StyleInfoProperty TickBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TickBorderColor");
        internal static readonly StyleInfoProperty HoverTickBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverTickBorderColor");
        internal static readonly StyleInfoProperty SeparatorColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SeparatorColor");
    }
}

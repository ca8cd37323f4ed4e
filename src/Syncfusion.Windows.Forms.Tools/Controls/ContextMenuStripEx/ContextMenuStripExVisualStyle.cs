/*
 * Holds the font, border and colour settings of a themed context menu as style properties
 * registered in ContextMenuStripExStyleInfoStore and read through GetValue and SetValue.
 * DefaultStyle builds one shared instance with a complete set of values, and GetDefaultStyle hands
 * that instance to the base class. The store registers each property once, in a static StaticData
 * shared by all stores. ContextMenuStripExStyleInfoIdentity links a style to its menu and repaints
 * that menu whenever a property changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The colours, border and font a <see cref="ContextMenuStripEx"/> is drawn with while a
    /// visual-style theme is applied (see ContextMenuStripExThemeRenderer).
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ContextMenuStripExVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Created lazily by DefaultStyle; the same object is returned to every caller and to the
        /// base class through GetDefaultStyle.
        /// </summary>
        private static ContextMenuStripExVisualStyle defaultStyle;

        public ContextMenuStripExVisualStyle()
            : base(new ContextMenuStripExStyleInfoStore())
        {
        }

        /// <summary>
        /// Uses the given store as it is instead of creating an empty one.
        /// </summary>
        public ContextMenuStripExVisualStyle(ContextMenuStripExStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// For a style owned by a menu: the identity receives the change notices, and the style
        /// starts with a new empty store.
        /// </summary>
        public ContextMenuStripExVisualStyle(ContextMenuStripExStyleInfoIdentity identity)
            : base(identity, new ContextMenuStripExStyleInfoStore())
        {
        }

        public static ContextMenuStripExVisualStyle DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    // Every property is assigned here, so the default style holds a value for each
                    // one; BorderThickness 1 with CornerRadius 0 gives a square one-pixel border.
                    defaultStyle = new ContextMenuStripExVisualStyle();
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.CornerRadius = 0;
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.PressedBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
                }
                return defaultStyle;
            }
        }

        [Description("Specifies the font of the menu items.")]
        public Font Font
        {
            get
            {
                Font font = (Font)GetValue(ContextMenuStripExStyleInfoStore.FontProperty);
                // When FontHelper allows overriding and has a family, each read returns a new Font
                // built from that family with the stored size and style: a stored 8.25-point
                // regular font comes back as an 8.25-point regular font in the override family.
                // Otherwise the stored Font object itself is returned.
                return FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null ? new Font(FontHelper.FontFamily, font.Size, font.Style) : font;
            }
            set { SetValue(ContextMenuStripExStyleInfoStore.FontProperty, value); }
        }

        [Description("Specifies the border thickness of the menu.")]
        public int BorderThickness
        {
            get { return (int)GetValue(ContextMenuStripExStyleInfoStore.BorderThicknessProperty); }
            set { SetValue(ContextMenuStripExStyleInfoStore.BorderThicknessProperty, value); }
        }

        [Description("Specifies the corner radius of the menu.")]
        public int CornerRadius
        {
            get { return (int)GetValue(ContextMenuStripExStyleInfoStore.CornerRadiusProperty); }
            set { SetValue(ContextMenuStripExStyleInfoStore.CornerRadiusProperty, value); }
        }

        [Description("Specifies the border color of the menu.")]
        public Color BorderColor
        {
            get { return (Color)GetValue(ContextMenuStripExStyleInfoStore.BorderColorProperty); }
            set { SetValue(ContextMenuStripExStyleInfoStore.BorderColorProperty, value); }
        }

        [Description("Specifies the back color of the menu.")]
        public Color BackColor
        {
            get { return (Color)GetValue(ContextMenuStripExStyleInfoStore.BackColorProperty); }
            set { SetValue(ContextMenuStripExStyleInfoStore.BackColorProperty, value); }
        }

        [Description("Specifies the back color of the item under the mouse.")]
        public Color HoverBackColor
        {
            get { return (Color)GetValue(ContextMenuStripExStyleInfoStore.HoverBackColorProperty); }
            set { SetValue(ContextMenuStripExStyleInfoStore.HoverBackColorProperty, value); }
        }

        [Description("Specifies the back color of a pressed item.")]
        public Color PressedBackColor
        {
            get { return (Color)GetValue(ContextMenuStripExStyleInfoStore.PressedBackColorProperty); }
            set { SetValue(ContextMenuStripExStyleInfoStore.PressedBackColorProperty, value); }
        }

        [Description("Specifies the text color of the items.")]
        public Color ForeColor
        {
            get { return (Color)GetValue(ContextMenuStripExStyleInfoStore.ForeColorProperty); }
            set { SetValue(ContextMenuStripExStyleInfoStore.ForeColorProperty, value); }
        }

        [Description("Specifies the text color of the item under the mouse.")]
        public Color HoverForeColor
        {
            get { return (Color)GetValue(ContextMenuStripExStyleInfoStore.HoverForeColorProperty); }
            set { SetValue(ContextMenuStripExStyleInfoStore.HoverForeColorProperty, value); }
        }

        [Description("Specifies the text color of disabled items.")]
        public Color DisabledForeColor
        {
            get { return (Color)GetValue(ContextMenuStripExStyleInfoStore.DisabledForeColorProperty); }
            set { SetValue(ContextMenuStripExStyleInfoStore.DisabledForeColorProperty, value); }
        }

        /// <summary>
        /// Hands the shared DefaultStyle to the base class as this style's defaults.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
    }

    /// <summary>
    /// The store of a <see cref="ContextMenuStripExVisualStyle"/>.
    /// </summary>
    [Serializable]
    public class ContextMenuStripExStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// One StaticData for the whole type, holding the registered properties; it stays null
        /// until GetStaticData first runs.
        /// </summary>
        private static StaticData staticData;

        public ContextMenuStripExStyleInfoStore()
        {
        }

        protected ContextMenuStripExStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override StaticData StaticDataStore
        {
            // Returns the field directly. It is already set by then, because the static property
            // fields below call GetStaticData while the type is initialised, before any instance
            // exists.
            get { return staticData; }
        }

        private static StaticData GetStaticData()
        {
            // Created only once, for this store type paired with ContextMenuStripExVisualStyle.
            if (staticData == null)
            {
                staticData = new StaticData(typeof(ContextMenuStripExStyleInfoStore), typeof(ContextMenuStripExVisualStyle), false);
            }
            return staticData;
        }

        /// <summary>
        /// Each field registers one property with its value type and name. The visual style's
        /// getters cast GetValue results to these types, so the type registered here and the cast
        /// there must agree.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");
        public static readonly StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CornerRadius");
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");
        public static readonly StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBackColor");
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        public static readonly StyleInfoProperty HoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");
    }

    /// <summary>
    /// Ties a <see cref="ContextMenuStripExVisualStyle"/> to its menu, which is repainted when the
    /// style changes.
    /// </summary>
    public class ContextMenuStripExStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// May be null; OnStyleChanged then only passes the change on to the base class.
        /// </summary>
        private readonly ContextMenuStripEx menu;

        public ContextMenuStripExStyleInfoIdentity(ContextMenuStripEx menu)
            : base(null, null)
        {
            this.menu = menu;
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles are given, so unset values are not inherited from another style
            // through this identity.
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (menu != null)
            {
                // Repaints the menu before the base class handles the change, so every property
                // change, even one that does not alter layout, leads to a redraw.
                menu.Invalidate();
            }
            base.OnStyleChanged(style, sip);
        }
    }
}

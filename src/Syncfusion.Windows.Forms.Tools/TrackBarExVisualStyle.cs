using System;
using System.Drawing;
using Syncfusion.Styles;
using System.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a visual style for TrackBarEx.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TrackBarExVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TrackBarExVisualStyle"/> class.
        /// </summary>
        public TrackBarExVisualStyle()
            : base(new TrackBarExStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackBarExVisualStyle"/> class.
        /// </summary>
        /// <param name="store">The TrackBarEx style info store.</param>
        public TrackBarExVisualStyle(TrackBarExStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackBarExVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The TrackBarEx identity.</param>
        public TrackBarExVisualStyle(TrackBarExStyleInfoIdentity identity)
            : base(identity, new TrackBarExStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackBarExVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The TrackBarEx identity.</param>
        /// <param name="store">The TrackBarEx style info store.</param>
        public TrackBarExVisualStyle(TrackBarExStyleInfoIdentity identity, TrackBarExStyleInfoStore store)
            : base(identity, store)
        {
        }

        private static TrackBarExVisualStyle defaultStyle = null;

        /// <summary>
        /// Gets the default style.
        /// </summary>
        public static TrackBarExVisualStyle DefaultStyle
        {
            get
            {
                // Built on first access and shared by every TrackBarExVisualStyle through
                // GetDefaultStyle, so changing a value on this instance changes the fallback for
                // all styles that have not set that value themselves.
                if (defaultStyle == null)
                {
                    // Creates the instance with a fresh store and no identity, so setting the
                    // defaults below does not refresh any control.
                    defaultStyle = new TrackBarExVisualStyle();

                    // These values are what a property returns when neither the style itself nor
                    // anything earlier supplies one; the normal and disabled back colors are the
                    // same here, so disabling changes only the track, buttons and slider.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.TrackBarColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.DisabledTrackBarColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.ButtonForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.HoverButtonForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.PressedButtonForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledButtonForeColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.ButtonBackColor = ColorTranslator.FromHtml("#F3F3F3"); ;
                    // Only the hover and pressed button backgrounds differ in hue from the rest of
                    // the palette; the other button states reuse the back color.
                    defaultStyle.HoverButtonBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.PressedButtonBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.DisabledButtonBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.SliderColor = ColorTranslator.FromHtml("#808080");
                    defaultStyle.HoverSliderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.PressedSliderColor = ColorTranslator.FromHtml("#C5C5C5");
                    defaultStyle.DisabledSliderColor = ColorTranslator.FromHtml("#D2D2D2");
                    // The divider is shown unless a style sets ShowDivider to false.
                    defaultStyle.ShowDivider = true;
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the back color of the trackbar.
        /// </summary>
        [System.ComponentModel.Description("Specifies the back color of the trackbar.")]
        [ThemeStudioAttribute]
        public Color BackColor
        {
            get
            {
                // GetValue falls back to DefaultStyle when this store has no value, so the cast
                // always sees a Color once the default has been filled in.
                return (Color)GetValue(TrackBarExStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the disabled back color of the trackbar.
        /// </summary>
        [System.ComponentModel.Description("Specifies the disabled back color of the trackbar.")]
        [ThemeStudioAttribute]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the trackbar color of the trackbar.
        /// </summary>
        [System.ComponentModel.Description("Specifies the trackbar color of the trackbar.")]
        [ThemeStudioAttribute]
        public Color TrackBarColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.TrackBarColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.TrackBarColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the disabled trackbar color of the trackbar.
        /// </summary>
        [System.ComponentModel.Description("Specifies the disabled trackbar color of the trackbar.")]
        [ThemeStudioAttribute]
        public Color DisabledTrackBarColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.DisabledTrackBarColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.DisabledTrackBarColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the button foreground color of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color ButtonForeColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.ButtonForeColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.ButtonForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the mouse-hover button foreground color of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color HoverButtonForeColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.HoverButtonForeColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.HoverButtonForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the pressed button foreground color of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color PressedButtonForeColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.PressedButtonForeColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.PressedButtonForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the disabled button foreground color of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color DisabledButtonForeColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.DisabledButtonForeColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.DisabledButtonForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the grip button background of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color ButtonBackColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.ButtonBackColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.ButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the mouse-hover button background of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color HoverButtonBackColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.HoverButtonBackColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.HoverButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the pressed button background of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color PressedButtonBackColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.PressedButtonBackColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.PressedButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the disabled button background of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color DisabledButtonBackColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.DisabledButtonBackColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.DisabledButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the sliding track bar color of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color SliderColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.SliderColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.SliderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the mouse-hover sliding track bar color of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color HoverSliderColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.HoverSliderColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.HoverSliderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the pressed sliding track bar color of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color PressedSliderColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.PressedSliderColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.PressedSliderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the disabled sliding track bar color of the trackbar.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public Color DisabledSliderColor
        {
            get
            {
                return (Color)GetValue(TrackBarExStyleInfoStore.DisabledSliderColorProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.DisabledSliderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the divider visibility of trackbar.
        /// </summary>
        [System.ComponentModel.Description("Specifies the divider visibility of trackbar.")]
        [ThemeStudioAttribute]
        public bool ShowDivider
        {
            get
            {
                // The cast to bool relies on DefaultStyle holding a value for ShowDivider;
                // removing that default line would leave the fallback without a bool to return.
                return (bool)GetValue(TrackBarExStyleInfoStore.ShowDividerProperty);
            }
            set
            {
                SetValue(TrackBarExStyleInfoStore.ShowDividerProperty, value);
            }
        }

        /// <summary>
        /// Returns an instance of StyleInfoSubObjectIdentity for sub-object associated with the style.
        /// </summary>
        /// <param name="sip">The style property.</param>
        /// <returns>An instance of StyleInfoSubObjectIdentity</returns>
        public override Syncfusion.Styles.StyleInfoSubObjectIdentity CreateSubObjectIdentity(Syncfusion.Styles.StyleInfoProperty sip)
        {
            // Sub-objects get a cached identity tied to this style and property.
            return new TrackBarExInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns>The default style.</returns>
        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
            // Supplies the shared lazily built default as the fallback for every unset property of
            // this style.
            return TrackBarExVisualStyle.DefaultStyle;
        }

        /// <summary>
        /// Designer serialization keeps only values held in this style's own store; values that
        /// come from DefaultStyle are not written out. The same rule applies to every
        /// ShouldSerialize method below.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeTrackBarColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.TrackBarColorProperty);
        }

        private bool ShouldSerializeDisabledTrackBarColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.DisabledTrackBarColorProperty);
        }

        private bool ShouldSerializeButtonForeColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.ButtonForeColorProperty);
        }

        private bool ShouldSerializeHoverButtonForeColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.HoverButtonForeColorProperty);
        }

        private bool ShouldSerializePressedButtonForeColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.PressedButtonForeColorProperty);
        }

        private bool ShouldSerializeDisabledButtonForeColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.DisabledButtonForeColorProperty);
        }

        private bool ShouldSerializeButtonBackColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.ButtonBackColorProperty);
        }

        private bool ShouldSerializeHoverButtonBackColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.HoverButtonBackColorProperty);
        }

        private bool ShouldSerializePressedButtonBackColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.PressedButtonBackColorProperty);
        }

        private bool ShouldSerializeDisabledButtonBackColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.DisabledButtonBackColorProperty);
        }

        private bool ShouldSerializeSliderColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.SliderColorProperty);
        }

        private bool ShouldSerializeHoverSliderColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.HoverSliderColorProperty);
        }

        private bool ShouldSerializePressedSliderColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.PressedSliderColorProperty);
        }

        private bool ShouldSerializeDisabledSliderColor()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.DisabledSliderColorProperty);
        }

        private bool ShouldSerializeShowDivider()
        {
            return Store.HasValue(TrackBarExStyleInfoStore.ShowDividerProperty);
        }
    }

    /// <summary>
    /// Identity that ties a style to one TrackBarEx so a style change redraws that control.
    /// </summary>
    public class TrackBarExStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private TrackBarEx trackBarEx;

        /// <summary>
        /// Both base arguments are null; the owning control is kept here instead and used only in
        /// OnStyleChanged.
        /// </summary>
        public TrackBarExStyleInfoIdentity(TrackBarEx trackbar) : base(null, null)
        {
            // May be null, in which case style changes cause no redraw.
            trackBarEx = trackbar;
        }

        /// <summary>
        /// Gets the collection of base styles of the style info.
        /// </summary>
        /// <param name="thisStyleInfo">The style info.</param>
        /// <returns>The collection of base styles.</returns>
        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
        {
            // Null means this identity adds no base styles, so lookups go straight from the
            // style's own store to the default style.
            return null;
        }

        /// <summary>
        /// Called when the style info is changed.
        /// </summary>
        /// <param name="style">The style info.</param>
        /// <param name="sip">The property of the style info.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Refresh runs synchronously, repainting the control before the base notification goes
            // out, so any handler of the base change sees the control already redrawn with the new
            // value.
            if (trackBarEx != null)
            {
                trackBarEx.Refresh();
            }
            // Called whether or not a control is attached, so the base change handling always
            // runs.
            base.OnStyleChanged(style, sip);
        }
    }

    /// <summary>
    /// Serializable with the protected deserialization constructor below, so stored style values
    /// can round-trip through the base store's serialization.
    /// </summary>
    [Serializable]
    public class TrackBarExStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Holds the TrackBarEx static data.
        /// </summary>
        private static StaticData staticData = null;

        /// <summary>
        /// Gets the static data of the TrackBarEx style info.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Returns the field without creating it; it is set once the static property ids of
                // this class have been initialized, since each of them calls GetStaticData().
                return TrackBarExStyleInfoStore.staticData;
            }
        }

        /// <summary>
        /// Gets static data.
        /// </summary>
        /// <returns>The static data of TrackBarEx.</returns>
        private static StaticData GetStaticData()
        {
            // Lazy, unsynchronized creation: two threads initializing the type at once could each
            // build a StaticData, but static initializers of one class run once, so the ids all
            // share the instance that initialization leaves here.
            if (staticData == null)
            {
                // The property ids below are static fields that call GetStaticData() in their
                // initializers, so this lazy creation runs before the first id is built;
                // StaticDataStore only reads the field and relies on those initializers having run
                // already.
                staticData = new StaticData(typeof(TrackBarExStyleInfoStore),
                    typeof(TrackBarExVisualStyle), false);
            }
            return staticData;
        }

        /// <summary>
        /// Identifies the BackColor.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Identifies the DisabledBackColor.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// Identifies the TrackBarColor.
        /// </summary>
        public static readonly StyleInfoProperty TrackBarColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "TrackBarColor");

        /// <summary>
        /// Identifies the DisabledTrackBarColor.
        /// </summary>
        public static readonly StyleInfoProperty DisabledTrackBarColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledTrackBarColor");

        /// <summary>
        /// Identifies the ButtonForeColor.
        /// </summary>
        public static readonly StyleInfoProperty ButtonForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ButtonForeColor");

        /// <summary>
        /// Identifies the HoverButtonForeColor.
        /// </summary>
        public static readonly StyleInfoProperty HoverButtonForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverButtonForeColor");

        /// <summary>
        /// Identifies the PressedButtonForeColor.
        /// </summary>
        public static readonly StyleInfoProperty PressedButtonForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedButtonForeColor");

        /// <summary>
        /// Identifies the DisabledButtonForeColor.
        /// </summary>
        public static readonly StyleInfoProperty DisabledButtonForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledButtonForeColor");

        /// <summary>
        /// Identifies the ButtonBackColor.
        /// </summary>
        public static readonly StyleInfoProperty ButtonBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ButtonBackColor");

        /// <summary>
        /// Identifies the HoverButtonBackColor.
        /// </summary>
        public static readonly StyleInfoProperty HoverButtonBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverButtonBackColor");

        /// <summary>
        /// Identifies the PressedButtonBackColor.
        /// </summary>
        public static readonly StyleInfoProperty PressedButtonBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedButtonBackColor");

        /// <summary>
        /// Identifies the DisabledButtonBackColor.
        /// </summary>
        public static readonly StyleInfoProperty DisabledButtonBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledButtonBackColor");

        /// <summary>
        /// Identifies the SliderColor.
        /// </summary>
        public static readonly StyleInfoProperty SliderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "SliderColor");

        /// <summary>
        /// Identifies the HoverSliderColor.
        /// </summary>
        public static readonly StyleInfoProperty HoverSliderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverSliderColor");

        /// <summary>
        /// Identifies the PressedSliderColor.
        /// </summary>
        public static readonly StyleInfoProperty PressedSliderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedSliderColor");

        /// <summary>
        /// Identifies the DisabledSliderColor.
        /// </summary>
        public static readonly StyleInfoProperty DisabledSliderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledSliderColor");

        /// <summary>
        /// Identifies the ShowDivider.
        /// </summary>
        public static readonly StyleInfoProperty ShowDividerProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(bool), "ShowDivider");

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackBarExStyleInfoStore"/> class.
        /// </summary>
        public TrackBarExStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackBarExStyleInfoStore"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected TrackBarExStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Adds nothing to its base; it exists so sub-objects of a TrackBarExVisualStyle get an
    /// identity of their own type.
    /// </summary>
    public class TrackBarExInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TrackBarExInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="owner">The style info.</param>
        /// <param name="sip">The style info properties.</param>
        public TrackBarExInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {

        }
    }

}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Drawing.Text;
using Syncfusion.Styles;
using System.Runtime.Serialization;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    #region SuperAcceleratorVisualStyle
    /// <summary>
    /// Represents the SuperAccelerator Visual Style
    /// </summary>
    /// <seealso cref="Syncfusion.Styles.VisualStyleBase" />
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SuperAcceleratorVisualStyle : VisualStyleBase
    {
        #region Private Members
        /// <summary>
        /// Created lazily by DefaultStyle and shared by every instance that falls back to it. There
        /// is no locking.
        /// </summary>
        private static SuperAcceleratorVisualStyle defaultStyle = null;
        #endregion Private Members

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SuperAcceleratorVisualStyle"/> class.
        /// </summary>
        public SuperAcceleratorVisualStyle()
            : base(new SuperAcceleratorStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SuperAcceleratorVisualStyle"/> class.
        /// </summary>
        /// <param name="store">The store.</param>
        public SuperAcceleratorVisualStyle(SuperAcceleratorStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SuperAcceleratorVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public SuperAcceleratorVisualStyle(SuperAcceleratorStyleInfoIdentity identity)
            : base(identity, new SuperAcceleratorStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SuperAcceleratorVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public SuperAcceleratorVisualStyle(SuperAcceleratorStyleInfoIdentity identity, SuperAcceleratorStyleInfoStore store)
            : base(identity, store)
        {
        }
                #endregion

        #region Public Members
        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>The default style.</value>
        public static SuperAcceleratorVisualStyle DefaultStyle
        {
            get
            {
                // The shared default is built and filled on first access only. Later calls return
                // the same object, so changing its properties changes the fallback for every style
                // using it.
                if (defaultStyle == null)
                {
                    defaultStyle = new SuperAcceleratorVisualStyle();
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#444444");
                    // A thickness of 0 means no border is drawn, even though a border colour is
                    // set.
                    defaultStyle.BorderThickness = 0;
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);

                }

                return defaultStyle;
            }

        }

        /// <summary>
        /// Gets or sets the color of the back.
        /// </summary>
        /// <value>The color of the back.</value>
        [Description("Specifies the back color of the SuperAccelerator.")]
        [ThemeStudioAttribute]
        public Color BackColor
        {
            get
            {
                // The value comes from this store if it is set here, otherwise from the base-style
                // and default chain. The cast unboxes it as a Color.
                return (Color)GetValue(SuperAcceleratorStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(SuperAcceleratorStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the fore.
        /// </summary>
        /// <value>The color of the fore.</value>
        [Description("Specifies the fore color of the SuperAccelerator.")]
        [ThemeStudioAttribute]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(SuperAcceleratorStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(SuperAcceleratorStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        /// <value>The color of the border.</value>
        [Description("Specifies the border color of the SuperAccelerator.")]
        [ThemeStudioAttribute]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(SuperAcceleratorStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(SuperAcceleratorStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness.
        /// </summary>
        /// <value>The border thickness.</value>
        [Description("Specifies the border thickness of the SuperAccelerator.")]
        [ThemeStudioAttribute]
        public int BorderThickness
        {
            get
            {
                // The stored property was registered as int, so the unboxing cast matches. A value
                // of another boxed type would fail here.
                return (int)GetValue(SuperAcceleratorStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(SuperAcceleratorStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        /// <value>The font.</value>
        [Description("Specifies the Font of the SupeeAccelerator.")]
        public Font Font
        {
            get
            {
                // When the global font-family override is active, each read returns a new Font. It
                // takes its family from FontHelper and its size and style from the stored font.
                // Callers get a different instance each time, and the stored value is never
                // replaced.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // The stored font is read twice, once for size and once for style. Both reads
                    // resolve through the same store and default chain.
                    return new Font(FontHelper.FontFamily, (GetValue(SuperAcceleratorStyleInfoStore.FontProperty) as Font).Size, (GetValue(SuperAcceleratorStyleInfoStore.FontProperty) as Font).Style);
                }
                else
                    return (Font)GetValue(SuperAcceleratorStyleInfoStore.FontProperty);
            }
            set
            {
                // Setting a value marks it as present in this store, which makes
                // ShouldSerializeFont return true.
                SetValue(SuperAcceleratorStyleInfoStore.FontProperty, value);
            }
        }
        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The sip.</param>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Nested values of this style are given an identity tied to this owner, so changes in
            // them can be traced back to it.
            return new SuperAcceleratorInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Properties not set in this store resolve to the shared DefaultStyle values.
            return SuperAcceleratorVisualStyle.DefaultStyle;
        }
        #endregion

        #region ShouldSerialize

        /// <summary>
        /// Only properties explicitly set in this store are written by the designer and serializer.
        /// Values inherited from the default style are left out, so later changes to the defaults
        /// still apply.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(SuperAcceleratorStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue(SuperAcceleratorStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return this.Store.HasValue(SuperAcceleratorStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeBorderThickness()
        {
            return this.Store.HasValue(SuperAcceleratorStyleInfoStore.BorderThicknessProperty);
        }

        private bool ShouldSerializeFont()
        {
            return this.Store.HasValue(SuperAcceleratorStyleInfoStore.FontProperty);
        }
        #endregion
    }
    #endregion SuperAcceleratorVisualStyle

    #region SuperAcceleratorStyleInfoIdentity
    /// <summary>
    /// Represents the SuperAcceleratorStyleInfoIdentity
    /// </summary>
    /// <seealso cref="Syncfusion.Styles.StyleInfoSubObjectIdentity" />
    public class SuperAcceleratorStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Held only; no member shown here reads it.
        /// </summary>
        SuperAccelerator superAccelerator;
        /// <summary>
        /// Initializes a new instance of the <see cref="SuperAcceleratorStyleInfoIdentity"/> class.
        /// </summary>
        /// <param name="_superAccelerator">The SuperAccelerator.</param>

        public SuperAcceleratorStyleInfoIdentity(SuperAccelerator _superAccelerator)
            : base(null, null)
        {
            // The base receives no owner and no property, so this identity is not nested under
            // another style.
            this.superAccelerator = _superAccelerator;
        }

        /// <summary>
        /// Gets the base styles.
        /// </summary>
        /// <param name="thisStyleInfo">The this style information.</param>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles means lookup goes straight from this style's own store to the default
            // style.
            return null;
        }

        /// <summary>
        /// Called when [style changed].
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Only forwards to the base; it adds no handling of its own.
            base.OnStyleChanged(style, sip);
        }
    }
    #endregion SuperAcceleratorStyleInfoIdentity

    #region SuperAcceleratorStyleInfoStore
    /// <summary>
    /// Represents the SuperAcceleratorStyleInfoStore
    /// </summary>
    /// <seealso cref="Syncfusion.Styles.VisualStyleInfoStore" />
    [Serializable]
    public class SuperAcceleratorStyleInfoStore : VisualStyleInfoStore
    {
        #region Private Members
        /// <summary>
        /// Shared by all stores of this type. It is created on the first GetStaticData call, made
        /// by the property field initialisers below.
        /// </summary>
        static StaticData staticData;
        #endregion Private Members

        #region StyleInfoProperty Members

        /// <summary>
        /// Returns the style infor property for BackColor.
        /// </summary>		
        [Browsable(false)]
        public static readonly StyleInfoProperty BackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Returns the style info property for ForeColor.
        /// </summary>		
        [Browsable(false)]
        public static readonly StyleInfoProperty ForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// A style info property for border color 
        /// </summary>
		[Browsable(false)]
        public static readonly StyleInfoProperty BorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        /// A style info property for border thickness 
        /// </summary>
		[Browsable(false)]
        public static readonly StyleInfoProperty BorderThicknessProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        /// <summary>
        /// A style info property for Font.
        /// </summary>
        [Browsable(false)]
        public static readonly StyleInfoProperty FontProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        #endregion StyleInfoProperty Members

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SuperAcceleratorStyleInfoStore"/> class.
        /// </summary>
        public SuperAcceleratorStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SuperAcceleratorStyleInfoStore"/> class.
        /// (Used for SERIALIZATION)
        /// </summary>
        protected SuperAcceleratorStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
#endregion Constructor

        #region Protected Members
        /// <summary>
        /// Static information of data store which is commonly applicable to all the instances of this style.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // Returns the same instance in which the static StyleInfoProperty fields were
            // registered, so every store resolves those properties by the same definitions.
            get { return staticData; }
        }
        #endregion

        #region Private Members

        private static StaticData GetStaticData()
        {
            // Lazy creation lets the first property initialiser create the data and the later ones
            // reuse it. This works because static field initialisers run in textual order on one
            // thread.
            if (staticData == null)
            {
                staticData = new StaticData(typeof(SuperAcceleratorStyleInfoStore), typeof(SuperAcceleratorVisualStyle), false);
            }
            return staticData;
        }
        #endregion

    }
    #endregion SuperAcceleratorStyleInfoStore

    #region SuperAcceleratorInfoSubObjectIdentity
    /// <summary>
    /// Represents the SuperAcceleratorInfoSubObjectIdentity
    /// </summary>
    /// <seealso cref="Syncfusion.Styles.CachedStyleInfoSubObjectIdentity" />
    public class SuperAcceleratorInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SuperAcceleratorInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sip">The sip.</param>
        public SuperAcceleratorInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }

        #endregion Constructor

    }
    #endregion
}

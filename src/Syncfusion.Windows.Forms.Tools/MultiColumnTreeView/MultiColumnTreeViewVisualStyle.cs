namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    #region using...
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Drawing;
    using Syncfusion.Styles;
    using Syncfusion.Windows.Forms;
    using Syncfusion.Windows.Forms.Tools;
    using Syncfusion.WinForms.Theme;
    #endregion .using

    /// <summary>
    /// Defines the appearance of a multicolumn tree view
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MultiColumnTreeViewVisualStyle : VisualStyleBase
    {
        #region Private Variables

        /// <summary>
        /// Holds an value for presents the default style.
        /// </summary>
        private static MultiColumnTreeViewVisualStyle defaultStyle;
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the class <see cref="MultiColumnTreeViewVisualStyle"/>.
        /// </summary>
        public MultiColumnTreeViewVisualStyle()
            : base(new MultiColumnTreeViewStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the class <see cref="MultiColumnTreeViewVisualStyle"/>.
        /// </summary>
        /// <param name="store">The store.</param>
        public MultiColumnTreeViewVisualStyle(MultiColumnTreeViewStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Initializes a new instance of the class <see cref="MultiColumnTreeViewVisualStyle"/>.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public MultiColumnTreeViewVisualStyle(MultiColumnTreeViewStyleInfoIdentity identity)
            : base(identity, new MultiColumnTreeViewStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the class <see cref="MultiColumnTreeViewVisualStyle"/>.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public MultiColumnTreeViewVisualStyle(MultiColumnTreeViewStyleInfoIdentity identity, MultiColumnTreeViewStyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets default style
        /// </summary>
        public static MultiColumnTreeViewVisualStyle DefaultStyle
        {
            get
            {
                // Built on the first read and kept for the life of the AppDomain. Every later read
                // returns this same instance, so changing a property on it changes what
                // GetDefaultStyle hands to every instance.
                if (MultiColumnTreeViewVisualStyle.defaultStyle == null)
                {
                    // The field is assigned before the properties below are filled in, so it is
                    // already non-null while those assignments run. Each assignment gives the
                    // default style's own store a value, so its ShouldSerialize methods return
                    // true for each property set here.
                    MultiColumnTreeViewVisualStyle.defaultStyle = new MultiColumnTreeViewVisualStyle();
                    // "#d2d2d2" parses to the opaque grey with R = G = B = 210 (0xd2 = 210). The
                    // disabled border below repeats it, so enabled and disabled borders look the
                    // same by default.
                    MultiColumnTreeViewVisualStyle.defaultStyle.BorderColor = ColorTranslator.FromHtml("#d2d2d2");
                    // BorderThickness is internal, so only code in this assembly can change this
                    // value, on this style or any other.
                    MultiColumnTreeViewVisualStyle.defaultStyle.BorderThickness = 1;
                    // "#FFFFFF" is opaque white (255, 255, 255). The disabled back colour below
                    // repeats it.
                    MultiColumnTreeViewVisualStyle.defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    MultiColumnTreeViewVisualStyle.defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#d2d2d2");
                    MultiColumnTreeViewVisualStyle.defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#FFFFFF");

                    // "#ababab" is the opaque grey with R = G = B = 171, darker than the 210
                    // border grey.
                    MultiColumnTreeViewVisualStyle.defaultStyle.LineColor = ColorTranslator.FromHtml("#ababab");
                    // Each sub-style takes the Default instance of its own StyleInfo class.
                    MultiColumnTreeViewVisualStyle.defaultStyle.TreeNodeAdvStyle = TreeNodeAdvStyleInfo.Default;
                    MultiColumnTreeViewVisualStyle.defaultStyle.TreeColumnAdvStyle = TreeColumnAdvStyleInfo.Default;
                    MultiColumnTreeViewVisualStyle.defaultStyle.TreeNodeAdvSubItemStyle = TreeNodeAdvSubItemStyleInfo.Default;
                }
                return MultiColumnTreeViewVisualStyle.defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets TreeNode Adv style.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public TreeNodeAdvStyleInfo TreeNodeAdvStyle
        {
            get 
            {
                // The cast accepts a TreeNodeAdvStyleInfo or null. A stored object of any other
                // type throws InvalidCastException.
                return (TreeNodeAdvStyleInfo)this.GetValue(MultiColumnTreeViewStyleInfoStore.TreeNodeAdvStyleProperty);
            }

            set
            {
                this.SetValue(MultiColumnTreeViewStyleInfoStore.TreeNodeAdvStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or set TreeColumn Adv style.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public TreeColumnAdvStyleInfo TreeColumnAdvStyle
        {
            get
            {
                // The cast accepts a TreeColumnAdvStyleInfo or null. Any other stored type throws
                // InvalidCastException.
                return (TreeColumnAdvStyleInfo)this.GetValue(MultiColumnTreeViewStyleInfoStore.TreeColumnAdvStyleProperty);
            }

            set
            {
                this.SetValue(MultiColumnTreeViewStyleInfoStore.TreeColumnAdvStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or set TreeNode Adv sub item style.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public TreeNodeAdvSubItemStyleInfo TreeNodeAdvSubItemStyle
        {
            get
            {
                // The cast accepts a TreeNodeAdvSubItemStyleInfo or null. Any other stored type
                // throws InvalidCastException.
                return (TreeNodeAdvSubItemStyleInfo)this.GetValue(MultiColumnTreeViewStyleInfoStore.TreeNodeAdvSubItemStyleProperty);
            }

            set
            {
                this.SetValue(MultiColumnTreeViewStyleInfoStore.TreeNodeAdvSubItemStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border thickness.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the border thickness of the TreeViewAdv.")]
        internal int BorderThickness
        {
            get
            {
                // This unboxes, so the stored object must be a boxed int exactly. A boxed long or
                // short throws InvalidCastException even when the number would fit.
                return (int)this.GetValue(MultiColumnTreeViewStyleInfoStore.BorderThicknessProperty);
            }

            set
            {
                // The property is typed int, so any value passed here is stored as a boxed int,
                // which the getter's unboxing accepts.
                this.SetValue(MultiColumnTreeViewStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value of <see cref="Color" /> type.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the border color of the TreeViewAdv.")]
        public Color BorderColor
        {
            get
            {
                // Unboxing to Color needs a boxed Color. A null or any other type throws, and the
                // same holds for every Color getter below.
                return (Color)this.GetValue(MultiColumnTreeViewStyleInfoStore.BorderColorProperty);
            }

            set
            {
                // The property is typed Color, so a value passed here is stored as a boxed Color
                // and the getter's unboxing accepts it.
                this.SetValue(MultiColumnTreeViewStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value of disable <see cref="Color" /> type.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the disabled border of the TreeViewAdv.")]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)this.GetValue(MultiColumnTreeViewStyleInfoStore.DisabledBorderColorProperty);
            }

            set
            {
                this.SetValue(MultiColumnTreeViewStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value of backcolor <see cref="Color" /> type.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the Normal BackColor of the TreeViewAdv.")]
        public Color BackColor
        {
            get
            {
                return (Color)this.GetValue(MultiColumnTreeViewStyleInfoStore.BackColorProperty);
            }

            set
            {
                this.SetValue(MultiColumnTreeViewStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value of <see cref="Color" /> type.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the Disabled BackColor of the TreeViewAdv.")]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)this.GetValue(MultiColumnTreeViewStyleInfoStore.DisabledBackColorProperty);
            }

            set
            {
                this.SetValue(MultiColumnTreeViewStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value of <see cref="Color" /> type.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the Line Color of the TreeViewAdv.")]
        public Color LineColor
        {
            get
            {
                return (Color)this.GetValue(MultiColumnTreeViewStyleInfoStore.LineColorProperty);
            }

            set
            {
                this.SetValue(MultiColumnTreeViewStyleInfoStore.LineColorProperty, value);
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Creates the identity for sub object.
        /// </summary>
        /// <param name="sip">The active style info property.</param>
        /// <returns>Return sub object style identity.</returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Returns a new identity on each call, tying the sub-object to this style as owner and
            // to the property sip.
            return new MultiColumnTreeViewInfoSubObjectIdentity(this, sip);
        }

        #endregion
        #region Protected Methods
        /// <summary>
        /// shows the default style.
        /// </summary>
        /// <returns>returns default style.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Every instance reports the one shared DefaultStyle, whatever store or identity it
            // was built with.
            return DefaultStyle;
        }
        #endregion
        #region Hide Property
        /// <summary>
        /// Returns true if border thickness has been modified
        /// </summary>
        /// <returns>return bool value</returns>
        private bool ShouldSerializeBorderThickness()
        {
            // Windows Forms looks up ShouldSerialize<Name> methods by name through reflection,
            // private ones included, so these methods decide what the designer writes even though
            // nothing here calls them. If a property is renamed without renaming its method, the
            // designer falls back to its own rule for that property. This returns true only when
            // this instance's store holds a BorderThickness of its own. A value taken from the
            // default style is not written.
            return this.Store.HasValue(MultiColumnTreeViewStyleInfoStore.BorderThicknessProperty);
        }

        /// <summary>
        /// Returns true if BackColor has been modified
        /// </summary>
        /// <returns>return bool value</returns>
        private bool ShouldSerializeBackColor()
        {
            // Same rule as for BorderThickness: true only when this store holds its own BackColor.
            return this.Store.HasValue(MultiColumnTreeViewStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Returns true if DisabledBackColor has been modified
        /// </summary>
        /// <returns>return bool value</returns>
        private bool ShouldSerializeDisabledBackColor()
        {
            // True only when DisabledBackColor was set on this instance, not when it comes from
            // the default style.
            return this.Store.HasValue(MultiColumnTreeViewStyleInfoStore.DisabledBackColorProperty);
        }

        /// <summary>
        /// returns true if border color modified
        /// </summary>
        /// <returns>return bool value</returns>
        private bool ShouldSerializeBorderColor()
        {
            // True only when this store holds its own BorderColor. The method name must keep
            // matching the property name.
            return this.Store.HasValue(MultiColumnTreeViewStyleInfoStore.BorderColorProperty);
        }

        /// <summary>
        /// returns true if disabled border color modified
        /// </summary>
        /// <returns>return bool value</returns>
        private bool ShouldSerializeDisabledBorderColor()
        {
            // True only when DisabledBorderColor was set on this instance.
            return this.Store.HasValue(MultiColumnTreeViewStyleInfoStore.DisabledBorderColorProperty);
        }

        /// <summary>
        /// returns true if treenodeadvstyle is modified
        /// </summary>
        /// <returns>return bool value</returns>
        private bool ShouldSerializeTreeNodeAdvStyle()
        {
            // The property is marked Content, so when this returns true the designer writes the
            // members of the sub-style rather than a new object. It returns false while only the
            // default style's TreeNodeAdvStyle applies.
            return this.Store.HasValue(MultiColumnTreeViewStyleInfoStore.TreeNodeAdvStyleProperty);
        }

        /// <summary>
        /// returns true if treecolumnadvstyle is modified.
        /// </summary>
        /// <returns>return bool value</returns>
        private bool ShouldSerializeTreeColumnAdvStyle()
        {
            // Same rule for the column sub-style: true only when this store has its own
            // TreeColumnAdvStyle.
            return this.Store.HasValue(MultiColumnTreeViewStyleInfoStore.TreeColumnAdvStyleProperty);
        }

        /// <summary>
        /// returns true if treenodeSUbItemAdvStyle is modified
        /// </summary>
        /// <returns>returns bool value</returns>
        private bool ShouldSerializeTreeNodeAdvSubItemStyle()
        {
            // Same rule for the sub-item sub-style: true only when this store has its own
            // TreeNodeAdvSubItemStyle.
            return this.Store.HasValue(MultiColumnTreeViewStyleInfoStore.TreeNodeAdvSubItemStyleProperty);
        }

        /// <summary>
        /// returns true if linecolor is modified
        /// </summary>
        /// <returns>returns bool value</returns>
        private bool ShouldSerializeLineColor()
        {
            // True only when LineColor was set on this instance.
            return this.Store.HasValue(MultiColumnTreeViewStyleInfoStore.LineColorProperty);
        }
        #endregion
    }

    #region Style Info

    /// <summary>
    /// Represents a store for appearance information of a multicolumn TreeView
    /// </summary>
    [Serializable]
    public class MultiColumnTreeViewStyleInfoStore : VisualStyleInfoStore
    {
        #region Private Variables
        /// <summary>
        /// Holds the StaticData of the <see cref="MultiColumnTreeViewStyleInfoStore"/> class.
        /// </summary>
        private static StaticData staticData;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnTreeViewStyleInfoStore"/> class.
        /// </summary>
        public MultiColumnTreeViewStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnTreeViewStyleInfoStore" /> class.
        /// </summary>
        /// <param name="info">The info to be serialized</param>
        /// <param name="context">The source for the serialized stream</param>
        protected MultiColumnTreeViewStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region "Overrides"

        /// <summary>
        /// Gets the static data of the <see cref="MultiColumnTreeViewStyleInfoStore"/> class.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Static initializers finish before the first instance is built, so GetStaticData
                // has already set this field by the time any instance reads it.
                return staticData;
            }
        }
        #endregion

        /// <summary>
        /// Gets the static data of the <see cref="MultiColumnTreeViewStyleInfoStore"/> class.
        /// </summary>
        /// <returns>Returns static data.</returns>
        private static Syncfusion.Styles.StaticData GetStaticData()
        {
            // The static readonly property fields below call this from their initializers. Those
            // initializers run in declaration order, so the first call creates the table and every
            // later call adds its property to the same table. The staticData field is declared
            // above them and has no initializer of its own. An initializer placed after the
            // property fields would run later and replace the table they were added to.
            if (staticData == null)
            {
                staticData = new Syncfusion.Styles.StaticData(typeof(MultiColumnTreeViewStyleInfoStore), typeof(MultiColumnTreeViewVisualStyle), false);
            }

            // The result stays in the static field, so the table is created once per AppDomain,
            // however many properties are added to it.
            return staticData;
        }
        #region Style info properties

        /// <summary>
        /// Identifies the MultiTreeView.LineColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.LineColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.LineColor property.
        /// </remarks>
        public static readonly StyleInfoProperty LineColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "LineColor");

        /// <summary>
        /// Identifies the MultiTreeView.TreeNodeAdvStyle property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.TreeNodeAdvStyle property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.TreeNodeAdvStyle property.
        /// </remarks>
        public static readonly StyleInfoProperty TreeNodeAdvStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(TreeNodeAdvStyleInfo), "TreeNodeAdvStyle");

        /// <summary>
        /// Identifies the MultiTreeView.TreeColumnAdvStyle property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.TreeColumnAdvStyle property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.TreeColumnAdvStyle property.
        /// </remarks>
        public static readonly StyleInfoProperty TreeColumnAdvStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(TreeColumnAdvStyleInfo), "TreeColumnAdvStyle");

        /// <summary>
        /// Identifies the MultiTreeView.TreeNodeAdvSubItemStyle property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.TreeNodeAdvSubItemStyle property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.TreeNodeAdvSubItemStyle property.
        /// </remarks>
        public static readonly StyleInfoProperty TreeNodeAdvSubItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(TreeNodeAdvSubItemStyleInfo), "TreeNodeAdvSubItemStyle");

        /// <summary>
        /// Identifies the MultiTreeView.BorderThickness property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.BorderThickness property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.BorderThickness property.
        /// </remarks>
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        /// <summary>
        /// Identifies the MultiTreeView.BorderColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.BorderColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.BorderColor property.
        /// </remarks>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        /// Identifies the MultiTreeView.DisabledBorderColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.DisabledBorderColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.DisabledBorderColor property.
        /// </remarks>
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        /// <summary>
        /// Identifies the MultiTreeView.BackColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.BackColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.BackColor property.
        /// </remarks>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Identifies the MultiTreeView.DisabledBackColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.DisabledBackColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.DisabledBackColor property.
        /// </remarks>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// Identifies the MultiTreeView.ArrowBorderColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.ArrowBorderColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.ArrowBorderColor property.
        /// </remarks>
        public static readonly StyleInfoProperty ArrowBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBorderColor");

        /// <summary>
        /// Identifies the MultiTreeView.ArrowBorderHoverColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.ArrowBorderHoverColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.ArrowBorderHoverColor property.
        /// </remarks>
        public static readonly StyleInfoProperty ArrowBorderHoverColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBorderHoverColor");

        /// <summary>
        /// Identifies the MultiTreeView.ArrowBorderPressedColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.ArrowBorderPressedColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.ArrowBorderPressedColor property.
        /// </remarks>
        public static readonly StyleInfoProperty ArrowBorderPressedColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBorderPressedColor");

        /// <summary>
        /// Identifies the MultiTreeView.ArrowBorderDisabledColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.ArrowBorderDisabledColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.ArrowBorderDisabledColor property.
        /// </remarks>
        public static readonly StyleInfoProperty ArrowBorderDisabledColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBorderDisabledColor");

        /// <summary>
        /// Identifies the MultiTreeView.ArrowBackColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.ArrowBackColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.ArrowBackColor property.
        /// </remarks>
        public static readonly StyleInfoProperty ArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBackColor");

        /// <summary>
        /// Identifies the MultiTreeView.ArrowBackHoverColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.ArrowBackHoverColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.ArrowBackHoverColor property.
        /// </remarks>
        public static readonly StyleInfoProperty ArrowBackHoverColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBackHoverColor");

        /// <summary>
        /// Identifies the MultiTreeView.ArrowBackPressedColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.ArrowBackPressedColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.ArrowBackPressedColor property.
        /// </remarks>
        public static readonly StyleInfoProperty ArrowBackPressedColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBackPressedColor");

        /// <summary>
        /// Identifies the MultiTreeView.ArrowBackDisabledColor property
        /// </summary>
        /// <remarks>
        /// This read-only public field documents the XML tag that should be used to persist the MultiTreeView.ArrowBackDisabledColor property in an XML file. It can also be used to access the
        /// underlying StyleInfoProperty of the MultiColumnTreeViewVisualStyle.ArrowBackDisabledColor property.
        /// </remarks>
        public static readonly StyleInfoProperty ArrowBackDisabledColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBackDisabledColor");
        #endregion .Style Info
    }
    #endregion StyleInfoStore

    #region CacheInfo

    /// <summary>
    /// Represents an identity of MultiColumnTreeViewStyleinfoStore.
    /// </summary>
    public class MultiColumnTreeViewInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnTreeViewInfoSubObjectIdentity" /> class.
        /// </summary>
        /// <param name="owner">Holds the style info base.</param>
        /// <param name="sip">Holds the style info property.</param>
        public MultiColumnTreeViewInfoSubObjectIdentity(Syncfusion.Styles.StyleInfoBase owner, Syncfusion.Styles.StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
    #endregion
}

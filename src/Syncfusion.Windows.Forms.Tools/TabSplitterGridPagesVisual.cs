/*
 * Defines the visual style for a tab splitter container. A style object keeps two nested
 * sub-styles, one for the splitter primitives and one for the tab pages, in a store of registered
 * properties. When a style has no store of its own, its constructor creates a fresh one. A shared
 * default style is built on first use with each sub-style taken from that sub-style's own default.
 * An identity object ties a style to a container, so that a style change refreshes the container.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using Syncfusion.Styles;
    using System;
    using System.ComponentModel;

#pragma warning disable 0618

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TabSplitterContainerVisualStyle: VisualStyleBase
    {
        /// <summary>
        /// Backing field for DefaultStyle; it stays null until that getter first runs.
        /// </summary>
        private static TabSplitterContainerVisualStyle defaultStyle;

        internal int GripWidth = 113;
        internal int GripHeight = 4;
        internal int SplitterHeight = 24;
        internal int ImagePadding = 5;

        #region Constructors

        /// <summary>
        /// Gives the style a new, empty store, so no value is set until one is assigned.
        /// </summary>
        public TabSplitterContainerVisualStyle()
            : base(new TabSplitterContainerStyleInfoStore())
        {
        }

        public TabSplitterContainerVisualStyle(TabSplitterContainerStyleInfoStore store) : base(store)
        {
        }

        /// <summary>
        /// Binds the style to an identity, which is notified when a value changes, and gives it a
        /// fresh store.
        /// </summary>
        public TabSplitterContainerVisualStyle(TabSplitterContainerStyleInfoIdentity identity) : base(identity, new TabSplitterContainerStyleInfoStore())
        {
            
        }

        public TabSplitterContainerVisualStyle(TabSplitterContainerStyleInfoIdentity identity, TabSplitterContainerStyleInfoStore store) : base(identity, store)
        {
            
        }

        #endregion

        /// <summary>
        /// Created on the first read and shared by every later caller. Both sub-styles are filled
        /// from their own defaults before the instance is returned.
        /// </summary>
        public static TabSplitterContainerVisualStyle DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new TabSplitterContainerVisualStyle();
                    defaultStyle.SplitterPrimitivesStyle = TabSplitterPrimitivesStyleInfo.DefaultStyle;
                    defaultStyle.TabPageStyle = SplitterPageStyleInfo.DefaultStyle;
                }
                return defaultStyle;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public TabSplitterPrimitivesStyleInfo SplitterPrimitivesStyle
        {
            get
            {
                // Reads the value from the store through its registered property and casts it to
                // the sub-style type.
                return (TabSplitterPrimitivesStyleInfo)this.GetValue(TabSplitterContainerStyleInfoStore.SplitterPrimitivesStyleProperty);
            }
            set
            {
                this.SetValue(TabSplitterContainerStyleInfoStore.SplitterPrimitivesStyleProperty, value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public SplitterPageStyleInfo TabPageStyle
        {
            get
            {
                return (SplitterPageStyleInfo)this.GetValue(TabSplitterContainerStyleInfoStore.TabPageStyleProperty);
            }
            set
            {
                this.SetValue(TabSplitterContainerStyleInfoStore.TabPageStyleProperty, value);
            }
        }

        /// <summary>
        /// Wraps each nested sub-style in an identity that records this style as its owner and the
        /// property that holds it.
        /// </summary>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new TabSplitterContainerInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Hands the shared DefaultStyle to the base class as this type's default.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return TabSplitterContainerVisualStyle.DefaultStyle;
        }

        private bool ShouldSerializeSplitterPrimitiveStyle()
        {
            return Store.HasValue(TabSplitterContainerStyleInfoStore.SplitterPrimitivesStyleProperty);
        }

        /// <summary>
        /// Returns true only when the store holds an explicit TabPageStyle value.
        /// </summary>
        private bool ShouldSerializeTabPageStyle()
        {
            return Store.HasValue(TabSplitterContainerStyleInfoStore.TabPageStyleProperty);
        }
    }

    /// <summary>
    /// Links a style to a TabSplitterContainer. It reports no base styles and has no parent
    /// identity, since it passes null for both to its base.
    /// </summary>
    public class TabSplitterContainerStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        TabSplitterContainer TabSplitterContainer;
        public TabSplitterContainerStyleInfoIdentity(TabSplitterContainer tabsplitterContainer) : base(null, null)
        {
            TabSplitterContainer = tabsplitterContainer;
        }

        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // The container may be null, in which case only the base notification runs.
            if (this.TabSplitterContainer != null)
            {
                this.TabSplitterContainer.Refresh();
            }
            base.OnStyleChanged(style, sip);
        }
    }
    /// <summary>
    /// Holds the two sub-style properties. Their metadata lives in one static registry that all
    /// instances share.
    /// </summary>
    [Serializable]
    public class TabSplitterContainerStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Created lazily by GetStaticData while the static property fields below are initialized.
        /// </summary>
        private static StaticData staticData;
        #region Constructors and Destructors

        public TabSplitterContainerStyleInfoStore()
        {
         
        }

#pragma warning disable 169

        protected TabSplitterContainerStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
#pragma warning restore 169
        #endregion

        #region Fields

        /// <summary>
        /// Each field registers its property in the shared registry, giving its value type and
        /// name. The first call to GetStaticData creates that registry.
        /// </summary>
        public static readonly StyleInfoProperty SplitterPrimitivesStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(TabSplitterPrimitivesStyleInfo), "SplitterPrimitivesStyle");
        public static readonly StyleInfoProperty TabPageStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(SplitterPageStyleInfo), "TabPageStyle");
        #endregion

        #region Properties

        /// <summary>
        /// Returns the registry that the property fields were registered in.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        #endregion

        #region Methods
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // The registry pairs this store type with TabSplitterContainerVisualStyle as the
                // style type it serves.
                staticData = new StaticData(typeof(TabSplitterContainerStyleInfoStore), typeof(TabSplitterContainerVisualStyle), false);
            }


            return staticData;
        }
        #endregion
    }

    public class TabSplitterContainerInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        public TabSplitterContainerInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip)
        {
        }
    }
}

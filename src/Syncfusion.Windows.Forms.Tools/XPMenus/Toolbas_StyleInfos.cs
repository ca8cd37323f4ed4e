/*
 * Defines the visual style for an XP toolbar as a container of two sub-styles, one for bar items
 * and one for combo box items, each stored as a value in an XPToolBarStyleInfoStore. The shared
 * DefaultStyle is assembled from the two sub-styles' own shared defaults. CreateSubObjectIdentity
 * gives each nested style an identity built from this owner and the property that holds it. The
 * store registers both sub-style properties in one lazily created StaticData.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

using Syncfusion.WinForms.Theme;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    #region XPToolBarVisualStyle

    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this style to show its sub-styles.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class XPToolBarVisualStyle : VisualStyleBase
    {
        #region Constructors

        /// <summary>
        /// The constructor overloads differ only in whether a fresh store is created and whether an
        /// identity is attached.
        /// </summary>
        public XPToolBarVisualStyle() : base(new XPToolBarStyleInfoStore()) { }

        public XPToolBarVisualStyle(XPToolBarStyleInfoStore store)
            : base(store)
        {
        }

        public XPToolBarVisualStyle(XPToolBarStyleInfoIdentity identity)
            : base(identity, new XPToolBarStyleInfoStore())
        {
        }

        public XPToolBarVisualStyle(XPToolBarStyleInfoIdentity identity, XPToolBarStyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion

        #region DefaultStyle

        /// <summary>
        /// Created on the first read of DefaultStyle and reused after that.
        /// </summary>
        private static XPToolBarVisualStyle defaultStyle;

        internal static XPToolBarVisualStyle DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new XPToolBarVisualStyle();
                    // Assigns the sub-styles' shared default instances rather than newly built
                    // ones.
                    defaultStyle.BarItemToolBarStyle = BarItemToolBarStyleInfo.DefaultStyle;
                    defaultStyle.ComboBoxBarItemToolBarStyle = ComboBoxBarItemToolBarStyleInfo.DefaultStyle;
                }
                return defaultStyle;
            }
        }
        #endregion

        /// <summary>
        /// Content visibility makes the designer serialize the sub-style's own settings instead of
        /// treating the property as a single value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        internal BarItemToolBarStyleInfo BarItemToolBarStyle
        {
            get
            {
                return (BarItemToolBarStyleInfo)GetValue(XPToolBarStyleInfoStore.BarItemToolBarStyleProperty);
            }
            set
            {
                SetValue(XPToolBarStyleInfoStore.BarItemToolBarStyleProperty, value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        internal ComboBoxBarItemToolBarStyleInfo ComboBoxBarItemToolBarStyle
        {
            get
            {
                return (ComboBoxBarItemToolBarStyleInfo)GetValue(XPToolBarStyleInfoStore.ComboBoxBarItemToolBarStyleProperty);
            }
            set
            {
                SetValue(XPToolBarStyleInfoStore.ComboBoxBarItemToolBarStyleProperty, value);
            }
        }

        /// <summary>
        /// Builds the identity for a nested style from this owner and the property sip that holds
        /// it, using the cached sub-object identity type below.
        /// </summary>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new XPToolBarStyleInfoSubObjectIdentity(this, sip);
        }

        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
    }
    #endregion

    #region XPToolBarStyleInfoIdentity

    /// <summary>
    /// Identity tied to the XPToolBar passed at construction; the owner and property it passes to
    /// the base are null.
    /// </summary>
    internal class XPToolBarStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private XPToolBar XPToolBar;

        #region Constructors

        public XPToolBarStyleInfoIdentity(XPToolBar xpToolBar) : base(null, null) { this.XPToolBar = xpToolBar; }

        #endregion

        #region Overrided
            
        /// <summary>
        /// Returns null for every style, so no base styles are reported.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }

        #endregion

    }

    #endregion

    #region XPToolBarStyleInfoStore

    [Serializable]
    internal class XPToolBarStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Registry of this store's two properties, created by GetStaticData when the first
        /// property field below is initialized.
        /// </summary>
        private static StaticData staticData;

        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(XPToolBarStyleInfoStore), typeof(XPToolBarVisualStyle), false);
            }
            return staticData;
        }
        
        public XPToolBarStyleInfoStore()
        {
        }

        #region Protected Constructor
        protected XPToolBarStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Both properties are typed as the sub-style classes, which is what the
        /// XPToolBarVisualStyle accessors cast the stored values to.
        /// </summary>
        internal readonly static StyleInfoProperty BarItemToolBarStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(BarItemToolBarStyleInfo), "BarItemToolBarStyle");

        internal readonly static StyleInfoProperty ComboBoxBarItemToolBarStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ComboBoxBarItemToolBarStyleInfo), "ComboBoxBarItemToolBarStyle");
        #endregion

    }

    #endregion
    #region XPToolBarStyleInfoSubObjectIdentity

    /// <summary>
    /// Adds no members, so its behavior comes entirely from CachedStyleInfoSubObjectIdentity; it
    /// gives nested toolbar styles a type of their own.
    /// </summary>
    internal class XPToolBarStyleInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        public XPToolBarStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
    #endregion
}

/*
 * Registers the typed settings of the drawer's visual style and supplies the objects that link a
 * style to its control. The store class declares one StyleInfoProperty handle per setting, all
 * created through a single lazily built StaticData shared by the type. NavigationDrawerVisualStyle
 * in the companion file reads and writes values through these handles. The drawer identity turns
 * each style change into a refresh of its drawer, and the sub-object identity ties a nested style
 * to its owning style and property.
 */
using System;
using System.Drawing;
using Syncfusion.Styles;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Identity attached to a drawer's style. It offers no base styles to inherit from, and it
    /// refreshes the drawer after a style value changes.
    /// </summary>
    public class NavigationDrawerVisualStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Control to refresh on change. It may be null, because the change handler checks for that
        /// before using it.
        /// </summary>
        private NavigationDrawer navigationDrawer;
        public NavigationDrawerVisualStyleInfoIdentity(NavigationDrawer NavigationDrawer)
            : base(null, null)
        {
            // Only the drawer is kept; the base identity receives nulls for both of its arguments.
            navigationDrawer = NavigationDrawer;
        }

        /// <summary>
        /// Returning null means no base styles are reported through this identity.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo StyleInfo)
        {
            return null;
        }

        /// <summary>
        /// Refreshes the drawer first, then lets the base class continue its change handling. A
        /// null drawer skips only the refresh.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (navigationDrawer != null)
            {
                navigationDrawer.Refresh();
            }
            base.OnStyleChanged(style, sip);
        }

    }

    /// <summary>
    /// The Serializable attribute, together with the protected constructor taking SerializationInfo
    /// and StreamingContext, lets the runtime formatter rebuild a store. That constructor hands all
    /// of its work to the base class.
    /// </summary>
    [System.Serializable]
    public class NavigationDrawerVisualStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Shared registry for every property below. It has no initializer, so it stays null until
        /// the first registration calls GetStaticData. Reading it in StaticDataStore forces the
        /// type's static initializers to run, so it is filled by then.
        /// </summary>
        private static StaticData staticData;
        public NavigationDrawerVisualStyleInfoStore()
        {
        }

        protected NavigationDrawerVisualStyleInfoStore(SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
            : base(info, context)
        {
        }

        /// <summary>
        /// Gives the base class the one registry shared by all instances of this store.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        /// <summary>
        /// Creates the registry for this store type and for NavigationDrawerVisualStyle on the
        /// first call, then returns the same instance on every later call. The static field
        /// initializers below depend on this, and each of them registers one named, typed property
        /// in declaration order.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(NavigationDrawerVisualStyleInfoStore), typeof(NavigationDrawerVisualStyle), false);
            }

            return staticData;
        }

        #region Property Registration
     
        /// <summary>
        /// Both fonts are stored as Font objects. The style class may replace the font family when
        /// it reads them.
        /// </summary>
        public static readonly StyleInfoProperty HeaderFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "HeaderFont");
        public static readonly StyleInfoProperty FooterFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "FooterFont");

        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");
        public static readonly StyleInfoProperty PanelBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PanelBackColor");
        public static readonly StyleInfoProperty DisabledPanelBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledPanelBackColor");
        public static readonly StyleInfoProperty HeaderBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HeaderBackColor");
        public static readonly StyleInfoProperty DisabledHeaderBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledHeaderBackColor");
        public static readonly StyleInfoProperty HeaderForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HeaderForeColor");
        public static readonly StyleInfoProperty DisabledHeaderForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledHeaderForeColor");
        public static readonly StyleInfoProperty FooterBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FooterBackColor");
        public static readonly StyleInfoProperty FooterHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FooterHoverBackColor");
        public static readonly StyleInfoProperty SelectedFooterBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedFooterBackColor");
        public static readonly StyleInfoProperty DisabledFooterBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledFooterBackColor");
        public static readonly StyleInfoProperty FooterForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FooterForeColor");
        public static readonly StyleInfoProperty DisabledFooterForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledFooterForeColor");
        public static readonly StyleInfoProperty FooterHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FooterHoverForeColor");
        public static readonly StyleInfoProperty SelectedFooterForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedFooterForeColor");
        public static readonly StyleInfoProperty FooterBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FooterBorderColor");
        public static readonly StyleInfoProperty DisabledFooterBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledFooterBorderColor");
        /// <summary>
        /// The only integer-typed setting. Every other registration from BackColor up to here is a
        /// Color.
        /// </summary>
        public static readonly StyleInfoProperty FooterBorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "FooterBorderThickness");

        /// <summary>
        /// Holds a whole NavigationDrawerItemStyleInfo object rather than a single color, font or
        /// number.
        /// </summary>
        public static readonly StyleInfoProperty ItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(NavigationDrawerItemStyleInfo), "ItemStyle");
       #endregion
    }

    /// <summary>
    /// Identity for nested style values, returned by
    /// NavigationDrawerVisualStyle.CreateSubObjectIdentity. It only forwards the owning style and
    /// the property to the cached base identity.
    /// </summary>
    public class NavigationDrawerInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        public NavigationDrawerInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip) { }
    }
}

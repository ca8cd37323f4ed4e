/*
 * Defines the style sub-object for the color tab control. It holds six colors: border, control
 * back color, tab item back color, selected item back color, fore color and selected fore color.
 * Each property reads or writes the store through its own StyleInfoProperty key, and all six keys
 * are registered in a single shared StaticData. GetDefaultStyle returns a lazily built
 * DefaultStyle whose six colors act as the base defaults. ShouldSerialize methods report whether a
 * value was set on this store, and Clone copies the values into a new store of the same type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.Serialization;
using Syncfusion.Diagnostics;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Lets a property grid show the six colors as expandable child rows of this object.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))] 
    public class ColorTabControlStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Starts with a new, empty store. Until colors are set on it, none is held locally.
        /// </summary>
        public ColorTabControlStyleInfo()
            : base(new ColorTabControlStyleInfoStore())
        {
        }

        public ColorTabControlStyleInfo(ColorTabControlStyleInfo style)
            : base(style.Store)
        {
        }

        public ColorTabControlStyleInfo(ColorTabControlStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Pairs the given identity with a new, empty store.
        /// </summary>
        public ColorTabControlStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new ColorTabControlStyleInfoStore())
        {
        }

        /// <summary>
        /// Uses both the identity and the store as passed in.
        /// </summary>
        public ColorTabControlStyleInfo(StyleInfoSubObjectIdentity identity, ColorTabControlStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Shared default instance for all ColorTabControlStyleInfo objects.
        /// </summary>
        private static ColorTabControlStyleInfo defaultStyle;

        public static ColorTabControlStyleInfo DefaultStyle
        {
            get
            {
                // Built on the first read only. All six colors are assigned before the object is
                // returned, and later reads return the same instance.
                if (defaultStyle == null)
                {
                    defaultStyle = new ColorTabControlStyleInfo();
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#cccccc");
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.SelectedItemBackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.ItemBackColor = ColorTranslator.FromHtml("#f3f3f3");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#505050");
                    defaultStyle.SelectedForeColor = ColorTranslator.FromHtml("#0173c7");
                }
                return defaultStyle;
            }
        }

        [Description("Specifies the BorderColor of ColorTabControl.")]
        [ThemeStudio]
        public Color BorderColor
        {
            // The cast to Color relies on BorderColorProperty being registered with typeof(Color).
            get { return (Color)GetValue(ColorTabControlStyleInfoStore.BorderColorProperty); }
            set { SetValue(ColorTabControlStyleInfoStore.BorderColorProperty, value); }
        }

        [Description("Specifies the back color of the ColorTabControl.")]
        [ThemeStudio]
        public Color BackColor
        {
            // The store keys the value by BackColorProperty, so this BackColor is separate from
            // any control's BackColor.
            get { return (Color)GetValue(ColorTabControlStyleInfoStore.BackColorProperty); }
            set { SetValue(ColorTabControlStyleInfoStore.BackColorProperty, value); }
        }

        [Description("Specifies the back color of the TabItem.")]
        [ThemeStudio]
        public Color ItemBackColor
        {
            // Item back color is a separate key from SelectedItemBackColor, so each can be set and
            // serialized on its own.
            get { return (Color)GetValue(ColorTabControlStyleInfoStore.ItemBackColorProperty); }
            set { SetValue(ColorTabControlStyleInfoStore.ItemBackColorProperty, value); }
        }


        [Description("Specifies the selected back color of the ColorTabControl.")]
        [ThemeStudio]
        public Color SelectedItemBackColor
        {
            get { return (Color)GetValue(ColorTabControlStyleInfoStore.SelectedItemBackColorProperty); }
            set { SetValue(ColorTabControlStyleInfoStore.SelectedItemBackColorProperty, value); }
        }


        [Description("Specifies the fore  color of the ColorTabControl.")]
        [ThemeStudio]
        public Color ForeColor
        {
            // Fore color and SelectedForeColor use different keys. The defaults give them
            // different values.
            get { return (Color)GetValue(ColorTabControlStyleInfoStore.ForeColorProperty); }
            set { SetValue(ColorTabControlStyleInfoStore.ForeColorProperty, value); }
        }


        [Description("Specifies the selected fore color of ColorTabControl.")]
        [ThemeStudio]
        public Color SelectedForeColor
        {
            get { return (Color)GetValue(ColorTabControlStyleInfoStore.SelectedForeColorProperty); }
            set { SetValue(ColorTabControlStyleInfoStore.SelectedForeColorProperty, value); }
        }

        #region StyleInfoSubObjectBase Members

        /// <summary>
        /// Supplies the shared default object to the base class for values this store does not
        /// hold.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
        #endregion

        /// <summary>
        /// True only when BorderColor was set on this store itself.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(ColorTabControlStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(ColorTabControlStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeSelectedForeColor()
        {
            return Store.HasValue(ColorTabControlStyleInfoStore.SelectedForeColorProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(ColorTabControlStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Same check for SelectedItemBackColor: a value must be held locally.
        /// </summary>
        private bool ShouldSerializeSelectedItemBackColor()
        {
            return Store.HasValue(ColorTabControlStyleInfoStore.SelectedItemBackColorProperty);
        }
        /// <summary>
        /// Reports whether ItemBackColor is held in this store.
        /// </summary>
        private bool ShouldSerializeItemBackColor()
        {
            return Store.HasValue(ColorTabControlStyleInfoStore.ItemBackColorProperty);
        }
    }
    /// <summary>
    /// Summary description for ColorTabControlStyleInfoStore.
    /// </summary>
    [Serializable]
    public class ColorTabControlStyleInfoStore : StyleInfoStore
    {
        public ColorTabControlStyleInfoStore()
        {
        }


        /// <summary>
        /// Deserialization constructor. The base constructor restores the stored values from info.
        /// </summary>
        protected ColorTabControlStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            ColorTabControlStyleInfo ocs = new ColorTabControlStyleInfo();
        }
        /// <summary>
        /// These six initializers run in text order, and each calls GetStaticData. The first call
        /// creates sd, and the rest register into it. sd is declared later without an initializer,
        /// so it keeps that value. Adding "= null" to it would discard the registrations.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderColor");
        public static readonly StyleInfoProperty SelectedItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "SelectedItemBackColor");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ForeColor");
        public static readonly StyleInfoProperty SelectedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "SelectedForeColor");
        public static readonly StyleInfoProperty ItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ItemBackColor");

        private static StaticData sd;
        /// <summary>
        /// Returns the StaticData that the property initializers above have already filled.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return sd;
            }
        }

        #region Clone

        /// <summary>
        /// Creating the derived store type first keeps the clone a ColorTabControlStyleInfoStore.
        /// CopyTo then copies the held values.
        /// </summary>
        public override object Clone()
        {
            StyleInfoStore isi;

            isi = new ColorTabControlStyleInfoStore();

            CopyTo(isi);
            return isi;
        }

        #endregion

        /// <summary>
        /// Creates the StaticData once, linking this store to ColorTabControlStyleInfo, and returns
        /// that single instance afterwards.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (sd == null)
            {
                sd = new StaticData(typeof(ColorTabControlStyleInfoStore), typeof(ColorTabControlStyleInfo),false);
            }

            return sd;
        }
    }
}

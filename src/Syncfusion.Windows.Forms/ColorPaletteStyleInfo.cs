/*
 * Defines a style sub-object that holds two palette item colors, a selected-state border color and
 * a normal border color, and the property store behind it. Each getter and setter reads or writes
 * the store through a StyleInfoProperty key, and each key is registered once in the store's shared
 * StaticData. GetDefaultStyle gives the base class a lazily built DefaultStyle that carries the
 * default colors. The ShouldSerialize methods report whether the store holds its own value, and
 * Clone builds a fresh store of the same type and copies the values into it.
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
    /// ExpandableObjectConverter lets a property grid show SelectedBorderColor and BorderColor as
    /// child rows under this object.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))] 
    public class ColorPaletteStyleInfo : StyleInfoSubObjectBase
    {
        public ColorPaletteStyleInfo()
            : base(new ColorPaletteStyleInfoStore())
        {
        }

        public ColorPaletteStyleInfo(ColorPaletteStyleInfo style)
            : base(style.Store)
        {
        }

        public ColorPaletteStyleInfo(ColorPaletteStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Pairs the given identity with a new, empty store.
        /// </summary>
        public ColorPaletteStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new ColorPaletteStyleInfoStore())
        {
        }

        public ColorPaletteStyleInfo(StyleInfoSubObjectIdentity identity, ColorPaletteStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// One shared default object for every ColorPaletteStyleInfo, returned by GetDefaultStyle.
        /// </summary>
        private static ColorPaletteStyleInfo defaultStyle;

        public static ColorPaletteStyleInfo DefaultStyle
        {
            get
            {
                // Built only on first access, and every later call returns the same instance.
                // Changing its colors therefore changes the default seen by all instances.
                if (defaultStyle == null)
                {
                    defaultStyle = new ColorPaletteStyleInfo();
                    defaultStyle.SelectedBorderColor = ColorTranslator.FromHtml("#0067b0");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#d2d2d2");
                }
                return defaultStyle;
            }
        }

        [Description("Specifies the pressed back color of the ColorItem.")]
        [ThemeStudio]
        public Color SelectedBorderColor
        {
            // The cast holds because SelectedBorderColorProperty is registered with typeof(Color)
            // in the store.
            get { return (Color)GetValue(ColorPaletteStyleInfoStore.SelectedBorderColorProperty); }
            set { SetValue(ColorPaletteStyleInfoStore.SelectedBorderColorProperty, value); }
        }

        [Description("Specifies the border color of the ColorItem.")]
        [ThemeStudio]
        public Color BorderColor
        {
            get { return (Color)GetValue(ColorPaletteStyleInfoStore.BorderColorProperty); }
            set { SetValue(ColorPaletteStyleInfoStore.BorderColorProperty, value); }
        }


        #region StyleInfoSubObjectBase Members

        /// <summary>
        /// Hands the shared DefaultStyle to the base class as this sub-object's default values.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
        #endregion

        /// <summary>
        /// True only when this store holds an explicitly set SelectedBorderColor value.
        /// </summary>
        private bool ShouldSerializeSelectedPaletteBorderColor()
        {
            return Store.HasValue(ColorPaletteStyleInfoStore.SelectedBorderColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(ColorPaletteStyleInfoStore.BorderColorProperty);
        }
    }
    /// <summary>
    /// Summary description for ColorPaletteStyleInfoStore.
    /// </summary>
    [Serializable]
    public class ColorPaletteStyleInfoStore : StyleInfoStore
    {
        public ColorPaletteStyleInfoStore()
        {
        }


        /// <summary>
        /// Serialization constructor: the base call restores the stored values from info.
        /// </summary>
        protected ColorPaletteStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            ColorPaletteStyleInfo ocs = new ColorPaletteStyleInfo();
        }
        /// <summary>
        /// Static initializers run in text order, so the first call to GetStaticData creates sd and
        /// the later calls register into that same object. sd has no initializer of its own, so it
        /// keeps that value. Giving it an initializer such as "= null" would wipe it after the
        /// properties were registered.
        /// </summary>
        public static readonly StyleInfoProperty SelectedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "SelectedBorderColor");
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderColor");

        private static StaticData sd;
        /// <summary>
        /// By the time any instance exists, the static property initializers have already filled sd
        /// through GetStaticData.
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
        /// A new ColorPaletteStyleInfoStore is created first, so the clone keeps this derived type,
        /// and CopyTo then fills it with this store's values.
        /// </summary>
        public override object Clone()
        {
            StyleInfoStore isi;

            isi = new ColorPaletteStyleInfoStore();

            CopyTo(isi);
            return isi;
        }

        #endregion

        /// <summary>
        /// Creates the StaticData once, linking this store type to ColorPaletteStyleInfo. Later
        /// calls return that same instance.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (sd == null)
            {
                sd = new StaticData(typeof(ColorPaletteStyleInfoStore), typeof(ColorPaletteStyleInfo),false);
            }

            return sd;
        }
    }
}

/*
 * Defines the style sub-object for the color list: the back and fore colors of a selected list
 * item and the border color of the palette swatch shown in an item. Getters and setters go through
 * the property store using three StyleInfoProperty keys, all created in one shared StaticData. The
 * lazily built DefaultStyle supplies starting colors through GetDefaultStyle. ShouldSerialize
 * methods test whether the store itself holds a value, and Clone copies values into a fresh store
 * of the same type.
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
    /// With this converter a property grid can expand the object to show its three color
    /// properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))] 
    public class ColorListStyleInfo : StyleInfoSubObjectBase
    {
        public ColorListStyleInfo()
            : base(new ColorListStyleInfoStore())
        {
        }

        public ColorListStyleInfo(ColorListStyleInfo style)
            : base(style.Store)
        {
        }

        public ColorListStyleInfo(ColorListStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Gives the new empty store the supplied identity.
        /// </summary>
        public ColorListStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new ColorListStyleInfoStore())
        {
        }

        public ColorListStyleInfo(StyleInfoSubObjectIdentity identity, ColorListStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Single default instance shared by every ColorListStyleInfo and handed out by
        /// GetDefaultStyle.
        /// </summary>
        private static ColorListStyleInfo defaultStyle;

        public static ColorListStyleInfo DefaultStyle
        {
            get
            {
                // Created on first read only. All three colors are set before it is returned, so
                // callers never see a partly filled default.
                if (defaultStyle == null)
                {
                    defaultStyle = new ColorListStyleInfo();
                    defaultStyle.SelectedItemBackColor = ColorTranslator.FromHtml("#e6f2fa");
                    defaultStyle.SelectedItemForeColor = ColorTranslator.FromHtml("#505050");
                    defaultStyle.PaletteBorderColor = ColorTranslator.FromHtml("#d2d2d2");
                }
                return defaultStyle;
            }
        }

        [Description("Specifies the pressed back color of the list item in selected state.")]
        [ThemeStudio]
        public Color SelectedItemBackColor
        {
            // GetValue returns an object, and the cast to Color is valid because the key is
            // registered with typeof(Color).
            get { return (Color)GetValue(ColorListStyleInfoStore.SelectedItemBackColorProperty); }
            set { SetValue(ColorListStyleInfoStore.SelectedItemBackColorProperty, value); }
        }

        [Description("Specifies the border color of the color palette in list item.")]
        [ThemeStudio]
        public Color PaletteBorderColor
        {
            get { return (Color)GetValue(ColorListStyleInfoStore.PaletteBorderColorProperty); }
            set { SetValue(ColorListStyleInfoStore.PaletteBorderColorProperty, value); }
        }

        [Description("Specifies the pressed fore color of the ListItem in selected state.")]
        [ThemeStudio]
        public Color SelectedItemForeColor
        {
            get { return (Color)GetValue(ColorListStyleInfoStore.SelectedItemForeColorProperty); }
            set { SetValue(ColorListStyleInfoStore.SelectedItemForeColorProperty, value); }
        }

        #region StyleInfoSubObjectBase Members

        /// <summary>
        /// Gives the base class the shared default object, which supplies colors this store does
        /// not hold.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        #endregion

        private bool ShouldSerializeSelectedItemBackColor()
        {
            // Returns true only when SelectedItemBackColor was set directly on this store.
            return Store.HasValue(ColorListStyleInfoStore.SelectedItemBackColorProperty);
        }

        private bool ShouldSerializeSelectedItemForeColorProperty()
        {
            return Store.HasValue(ColorListStyleInfoStore.SelectedItemForeColorProperty);
        }

        private bool ShouldSerializePaletteBorderColorProperty()
        {
            return Store.HasValue(ColorListStyleInfoStore.PaletteBorderColorProperty);
        }
    }
    /// <summary>
    /// Summary description for ColorListStyleInfoStore.
    /// </summary>
    [Serializable]
    public class ColorListStyleInfoStore : StyleInfoStore
    {
        public ColorListStyleInfoStore()
        {
        }


        /// <summary>
        /// Deserialization path: the base constructor reads the stored values from info.
        /// </summary>
        protected ColorListStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            ColorListStyleInfo ocs = new ColorListStyleInfo();
        }
        /// <summary>
        /// Each of these three initializers calls GetStaticData, and they run top to bottom. The
        /// first call creates sd, and the next two add their properties to it. Because sd has no
        /// initializer, it is not reset afterwards.
        /// </summary>
        public static readonly StyleInfoProperty SelectedItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "SelectedItemBackColor");
        public static readonly StyleInfoProperty SelectedItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "SelectedItemForeColor");
        public static readonly StyleInfoProperty PaletteBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PaletteBorderColor");

        private static StaticData sd;
        /// <summary>
        /// Returns the StaticData that the property initializers created, which is already set
        /// before any instance is built.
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
        /// Building a ColorListStyleInfoStore rather than a base store keeps the clone's type, and
        /// CopyTo transfers the values.
        /// </summary>
        public override object Clone()
        {
            StyleInfoStore isi;

            isi = new ColorListStyleInfoStore();

            CopyTo(isi);
            return isi;
        }

        #endregion

        /// <summary>
        /// Lazily creates the one StaticData that ties this store to ColorListStyleInfo, then
        /// returns the same object on every later call.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (sd == null)
            {
                sd = new StaticData(typeof(ColorListStyleInfoStore), typeof(ColorListStyleInfo),false);
            }

            return sd;
        }
    }
}

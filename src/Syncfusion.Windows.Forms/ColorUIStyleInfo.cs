/*
 * Declares the property store for the color UI control: a font, back and fore colors, and three
 * nested style sub-objects for the palette, the tab control and the list. All six are registered
 * in one StaticData. ColorUIControlStyleInfoIdentity is the identity type bound to that
 * StaticData. It keeps a reference to the control, reports no base styles, and passes style-change
 * notifications to its base. ColorUIControlInfoSubObjectIdentity only forwards its owner and
 * property to its cached base.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.Serialization;
using Syncfusion.Diagnostics;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Summary description for ColorUIControlStyleInfoStore.
    /// </summary>
    [Serializable]
    public class ColorUIControlStyleInfoStore : VisualStyleInfoStore
    {
        public ColorUIControlStyleInfoStore()
        {
        }


        protected ColorUIControlStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        /// <summary>
        /// Each initializer calls GetStaticData in text order. The first creates staticData, and
        /// the rest register into it. staticData has no initializer, so it is not reset afterwards.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ForeColor");
        /// <summary>
        /// These three properties hold whole style sub-objects, typed as the palette, tab and list
        /// style classes, rather than single values.
        /// </summary>
        public static readonly StyleInfoProperty ColorPaletteStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ColorPaletteStyleInfo), "ColorPaletteStyle");
        public static readonly StyleInfoProperty ColorTabControlStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ColorTabControlStyleInfo), "ColorTabControlStyle");
        public static readonly StyleInfoProperty ColorListStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ColorListStyleInfo), "ColorListStyle");

        private static StaticData staticData;
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }
        
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Unlike the sub-object stores, this StaticData is paired with the identity type
                // ColorUIControlStyleInfoIdentity instead of a style info class.
                staticData = new StaticData(typeof(ColorUIControlStyleInfoStore), typeof(ColorUIControlStyleInfoIdentity),false);
            }

            return staticData;
        }
    }

     public class ColorUIControlInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
        {
            public ColorUIControlInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) 
                : base(owner, sip)
            { 
            }
        }


    /// <summary>
    ///ColorUIControlStyleInfoIdentity
    /// </summary>
    public class ColorUIControlStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private ColorUIControl colorUI;
        /// <summary>
        /// Passes null for both base arguments, so no owner style or owning property is given to
        /// the base.
        /// </summary>
        public ColorUIControlStyleInfoIdentity(ColorUIControl colorUIControl) 
            : base(null, null)
        {
            this.colorUI = colorUIControl;
        }

        /// <summary>
        /// Returns null instead of an array of styles, so no base styles are supplied for this
        /// style.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        /// <summary>
        /// Adds nothing and only forwards the change to the base implementation.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }

}

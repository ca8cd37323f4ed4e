/*
 * Declares the style properties that SplitButtonAdvVisualStyle reads and writes, and supplies the
 * StaticData that holds them. Every property field is created through GetStaticData, which builds
 * the StaticData on its first call and returns the same object afterwards, so all properties come
 * from one shared table. StaticDataStore hands out that table, and the protected constructor lets
 * a serialized store be rebuilt from SerializationInfo.
 */
using System;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    [Serializable]
    public class SplitButtonAdvStyleInfoStore : VisualStyleInfoStore
    {
        private static StaticData staticData;

        public SplitButtonAdvStyleInfoStore()
        {
        }

        protected SplitButtonAdvStyleInfoStore(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        protected override StaticData StaticDataStore
        {
            get
            {
                // Reading this static field first runs the type's static initialization, in which
                // the property initializers below call GetStaticData, so the field is already
                // filled when read here.
                return SplitButtonAdvStyleInfoStore.staticData;
            }
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(SplitButtonAdvStyleInfoStore), typeof(SplitButtonAdvVisualStyle), false);
            }

            return staticData;
        }

        #region StyleInfoProperty

        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Font ), "Font");

        public static readonly StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CornerRadius");

        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderColor");

        public static readonly StyleInfoProperty PressedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedBorderColor");

        public static readonly StyleInfoProperty FocusedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "FocusedBorderColor");

        public static readonly StyleInfoProperty HoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverBorderColor");

        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledBorderColor");

        /// <summary>
        /// These two entries hold nested style objects rather than plain values;
        /// SplitButtonAdvVisualStyle exposes them as SplitDropDownButtonStyle and SplitButtonStyle.
        /// </summary>
        public static readonly StyleInfoProperty DropDownButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(SplitDropDownButtonStyleInfo), "DropDownButtonStyle");

        public static readonly StyleInfoProperty ButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(SplitButtonStyleInfo), "ButtonStyle");

        public static readonly StyleInfoProperty DropDownStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ContextMenuStripExVisualStyle), "DropDownStyle");

        #endregion
    }



    /// <summary>
    /// Identity given to nested style objects of a SplitButtonAdvVisualStyle, created by its
    /// CreateSubObjectIdentity override; it adds nothing to the cached base identity.
    /// </summary>
    public class SplitButtonAdvInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        public SplitButtonAdvInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}

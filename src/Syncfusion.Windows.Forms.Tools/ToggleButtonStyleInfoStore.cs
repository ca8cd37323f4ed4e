using Syncfusion.Styles;
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// This class provides a means for retrieving the StyleInfoProperty instances 
    /// for this StyleInfoStore object to property get and set values. It also 
    /// exposes the StyleInfoProperty instances as static (Shared in VB) properties.      
    /// </summary>
    [Serializable]
    public class ToggleButtonStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// One property table per type, filled as the static fields below are set and returned by
        /// StaticDataStore.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// The constructor can initialize VisualStar style info from the visual style manager.
        /// </summary>
        public ToggleButtonStyleInfoStore()
        {
        }

        /// <summary>
        /// Used by runtime deserialization of this [Serializable] store; it must keep this exact
        /// signature.
        /// </summary>
        protected ToggleButtonStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// GetStaticData method retrieving StaticData.
        /// </summary>
        /// <returns></returns>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Returns the shared table filled by GetStaticData during static field setup; no
                // new table is built here.
                return staticData;
            }
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // The first static field set up runs this, so every property below is registered
                // in the same table, in declaration order.
                staticData = new StaticData(typeof(ToggleButtonStyleInfoStore), typeof(ToggleButtonVisualStyle), false);
            }
            return staticData;
        }

        /// <summary>
        /// StyleInfoProperty dependency initialization for Font.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        /// StyleInfoProperty dependency initialization for CornerRadius.
        /// </summary>
        internal static readonly StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CornerRadius");


        /// <summary>
        /// StyleInfoProperty dependency initialization for BorderThickness.
        /// </summary>
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        /// <summary>
        /// StyleInfoProperty dependency initialization for ActiveBorderColor.
        /// </summary>
        public static readonly StyleInfoProperty ActiveBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveBorderColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for ActiveHoverBorderColor.
        /// </summary>
        public static readonly StyleInfoProperty ActiveHoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveHoverBorderColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for InActiveBorderColor.
        /// </summary>
        public static readonly StyleInfoProperty InActiveBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InActiveBorderColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for InActiveHoverBorderColor.
        /// </summary>
        public static readonly StyleInfoProperty InActiveHoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InActiveHoverBorderColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for DisabledBorderColor.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for ActiveBackColor.
        /// </summary>
        public static readonly StyleInfoProperty ActiveBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveBackColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for ActiveHoverBackColor.
        /// </summary>
        public static readonly StyleInfoProperty ActiveHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveHoverBackColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for InActiveBackColor.
        /// </summary>
        public static readonly StyleInfoProperty InActiveBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InActiveBackColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for InActiveHoverBackColor.
        /// </summary>
        public static readonly StyleInfoProperty InActiveHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InActiveHoverBackColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for DisabledBackColor.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for ActiveForeColor.
        /// </summary>
        public static readonly StyleInfoProperty ActiveForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveForeColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for ActiveHoverForeColor.
        /// </summary>
        public static readonly StyleInfoProperty ActiveHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveHoverForeColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for InActiveForeColor.
        /// </summary>
        public static readonly StyleInfoProperty InActiveForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InActiveForeColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for InActiveHoverForeColor.
        /// </summary>
        public static readonly StyleInfoProperty InActiveHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InActiveHoverForeColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for DisabledForeColor.
        /// </summary>
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

        /// <summary>
        /// StyleInfoProperty dependency initialization for  Slider Image.
        /// </summary> 
        public static readonly StyleInfoProperty SliderStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ToggleButtonSliderStyleInfo), "SliderStyle");
    }
}

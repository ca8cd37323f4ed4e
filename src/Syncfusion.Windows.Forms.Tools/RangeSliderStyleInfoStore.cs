using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the class that stores data of the RangeSlider's appearance.
    /// </summary>
    [Serializable]
    public class RangeSliderStyleInfoStore : VisualStyleInfoStore
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the RangeSliderStyleInfoStore class.
        /// </summary>
        public RangeSliderStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RangeSliderStyleInfoStore class with serialized data.
        /// </summary>
        /// <param name="info">Serialization object that contains the information required to serialize the RangeSliderStyleInfoStore.</param>
        /// <param name="context">Structure that contains the source and destination of the serialized stream.</param>
        protected RangeSliderStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Members
        /// <summary>
        /// This is shared by every store instance. It holds the property table that the static
        /// StyleInfoProperty fields below register into.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// The base store looks up property slots through this. It must be non-null, which holds
        /// because the static field initializers below call GetStaticData first.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        /// <summary>
        /// This is lazily created on first use by the static field initializers. Those run in
        /// textual order, so the order of the properties below fixes their registration order.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
                staticData = new StaticData(typeof(RangeSliderStyleInfoStore), typeof(RangeSliderVisualStyle), false);
            return staticData;
        }
        #endregion
        #region RangeSlider StyleInfoProperty

        /// <summary>
        /// Represents the Font property for this store.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        /// Represents the ChannelColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty ChannelColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ChannelColor");
        
        /// <summary>
        /// Represents the DisabledChannelColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty DisabledChannelColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledChannelColor");
       
        /// <summary>
        /// Represents the ForeColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Represents the DisabledForeColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

        /// <summary>
        /// Represents the RangeColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty RangeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "RangeColor");

        /// <summary>
        /// Represents the DisabledRangeColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty DisabledRangeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledRangeColor");

        /// <summary>
        /// Represents the TickColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty TickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TickColor");

        /// <summary>
        /// Represents the DisabledTickColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty DisabledTickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledTickColor");
        

        /// <summary>
        /// Represents the ThumbColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty ThumbColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ThumbColor");

        /// <summary>
        /// Represents the PressedThumbColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty PressedThumbColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedThumbColor");

        /// <summary>
        /// Represents the DisabledThumbColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty DisabledThumbColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledThumbColor");

        /// <summary>
        /// Represents the ThumbHoverColor property for this store.
        /// </summary>
        public static readonly StyleInfoProperty ThumbHoverColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ThumbHoverColor");
        #endregion
    }
}

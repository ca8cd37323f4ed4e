using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Declaration of the store and its properties, methods and events.
    /// </summary>
    [Serializable]
    public class StatusStripExButtonStyleInfoStore : VisualStyleInfoStore
    {
        #region Fields
        /// <summary>
        /// One StaticData holds the property registrations shared by every store of this type.
        /// </summary>
        static Syncfusion.Styles.StaticData staticData;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the StatusStripExButtonStyleInfoStore class.
        /// </summary>
        public StatusStripExButtonStyleInfoStore()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the StatusStripExButtonStyleInfoStore class.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext</param>
        protected StatusStripExButtonStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Overridden properties

        /// <summary>
        /// Gets the StaticData for the current instance.
        /// </summary>
        /// <value>The StaticData.</value>
        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            // Returns the same registry the properties below were added to. By the time an
            // instance exists, static field initializers have run, so the value is not null.
            get { return staticData; }
        }

        /// <summary>
        /// Must run before any property below is registered, because each static initializer calls
        /// it in turn.
        /// </summary>
        private static Syncfusion.Styles.StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // The first argument ties the registry to this store, and the second to the style
                // class whose members expose it. The third flag is passed as false.
                staticData = new Syncfusion.Styles.StaticData(typeof(StatusStripExButtonStyleInfoStore), typeof(StatusStripExButtonStyleInfo), false);
            }
            return staticData;
        }
        #endregion

        #region Style Info Properties
        /// <summary>
        /// Specifies the StyleInfoProperty for the HoverBackColor. This field is read-only.
        /// </summary>
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverBackColor");
        /// <summary>
        /// Specifies the StyleInfoProperty for PressedBackColor. This field is read-only.
        /// </summary>
        public static readonly StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedBackColor");
        /// <summary>
        /// Specifies the StyleInfoProperty for the ArrowColor. This field is read-only.
        /// </summary>
        public static readonly StyleInfoProperty ArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ArrowColor");
        /// <summary>
        /// Specifies the StyleInfoProperty for the HoverArrowColor. This field is read-only.
        /// </summary>
        public static readonly StyleInfoProperty HoverArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverArrowColor");
        /// <summary>
        /// Specifies the StyleInfoProperty for the DisabledArrowColor. This field is read-only.
        /// </summary>
        public static readonly StyleInfoProperty DisabledArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledArrowColor");

        #endregion
    }
}

namespace Syncfusion.Windows.Forms
{
    using System;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Security.Policy;
    using System.Windows.Forms;
    using Syncfusion.Styles;

    /// <summary>
    /// Represents a storage class for the ScrollBarStyleInfo class.
    /// </summary>
    [System.Serializable]
    public class ScrollBarStyleInfoStore : StyleInfoStore
    {
        /// <summary>
        /// Variable which holds information abt the style property objects.
        /// </summary>
        private static StaticData sd;

        /// <inheritdoc cref="ScrollBarStyleInfoStore"/>
        public ScrollBarStyleInfoStore()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollBarStyleInfoStore"/> class.
        /// </summary>
        /// <param name="info">Parameter holding serialization properties</param>
        /// <param name="context">Parameter holding streaming context</param>
        protected ScrollBarStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the static data associated with this style store.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // sd is assigned only by GetStaticData, which each property field below calls while
            // the class's static fields initialize. This getter returns that shared instance and
            // never creates one itself.
            get { return sd; }
        }

        /// <summary>
        /// Create new copy of store.
        /// </summary>
        /// <returns>Copied store.</returns>
        public override object Clone()
        {
            // Builds the concrete store type rather than a base store, so the copy carries the
            // same property set as ScrollBarStyleInfoStore.
            StyleInfoStore store = new ScrollBarStyleInfoStore();
            // CopyTo fills the fresh store from this one, and the returned store is a separate
            // object from this store.
            CopyTo(store);
            return store;
        }

        /// <summary>
        /// Gets the static data store.
        /// </summary>
        ///
        private static StaticData GetStaticData()
        {
            // The first property field to initialize creates the StaticData, and every later field
            // reuses it, so all of this store's properties register with one instance in
            // declaration order. Keep sd without an initializer. Static initializers run in
            // textual order, so one placed after the property fields would overwrite the instance
            // they filled.
            if (sd == null)
            {
                // Pairs the store type with ScrollBarStyleInfo, the style type it serves. The
                // gripper store passes true here too, while ScrollerVisualStyleInfoStore passes
                // false.
                sd = new StaticData
(typeof(ScrollBarStyleInfoStore), typeof(ScrollBarStyleInfo), true);
            }

            return sd;
        }

        /// <summary>
        /// Specifies the color of the up arrow in ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonBackColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonBackColor");

        /// <summary>
        /// Specifies the color of the up arrow on hover state in ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonHoverBackColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonHoverBackColor");

        /// <summary>
        /// Specifies the color of the up arrow on mouse press in ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonPressedBackColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonPressedBackColor");

        /// <summary>
        /// Specifies the fore color of the up arrow  in ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonForeColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonForeColor");

        /// <summary>
        /// Specifies the fore color of the up arrow on hover state  in ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonHoverForeColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonHoverForeColor");

        /// <summary>
        /// Specifies the fore color of the up arrow on  mouse press in ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonPressedForeColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonPressedForeColor");

        /// <summary>
        /// Specifies the back ground color of the scroll bar in ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ScrollBarBackColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ScrollBarBackColorProperty");

        /// <summary>
        /// Specifies the thumb color of the ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ThumbColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ThumbColor");

        /// <summary>
        /// Specifies the thumb   hover color of the ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ThumbHoverColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ThumbHoverColor");

        /// <summary>
        /// Specifies the thumb pressed color of the ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ThumbPressedColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ThumbPressedColor");

        /// <summary>
        /// Specifies the thumb width  of the ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ThumbWidthProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(int), "ThumbWidth");

        /// <summary>
        /// Specifies the border color of the ScrollBar arrow button.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonBorderColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonBorderColor");

        /// <summary>
        /// Specifies the border color of the ScrollBar arrow button on hover state.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonHoverBorderColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonHoverBorderColor");
        /// <summary>
        /// Specifies the border color of the ScrollBar arrow button on disable state.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonDisabledBorderColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonDisabledBorderColor");

        /// <summary>
        /// Specifies the border color of the ScrollBar arrow button on pressed  state.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonPressedBorderColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonPressedBorderColor");


        /// <summary>
        /// Specifies the border color of the ScrollBar thumb.
        /// </summary>
        public static readonly StyleInfoProperty ThumbBorderColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ThumbBorderColor");

        /// <summary>
        /// Specifies the border color of the ScrollBar thumb on hover state.
        /// </summary>
        public static readonly StyleInfoProperty ThumbHoverBorderColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ThumbHoverBorderColor");

        /// <summary>
        /// Specifies the border color of the ScrollBar thumb on pressed  state.
        /// </summary>
        public static readonly StyleInfoProperty ThumbPressedBorderColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ThumbPressedBorderColor");

        /// <summary>
        /// Specifies the border color of the ScrollBar thumb on disabled  state.
        /// </summary>
        public static readonly StyleInfoProperty ThumbDisabledBorderColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ThumbDisabledBorderColor");

        /// <summary>
        /// Specifies the thumb color when disabled of the ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ThumbDisabledColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ThumbDisabledColor");

        /// <summary>
        /// Specifies the fore color of the arrow button when disable in ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonDisabledForeColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonDisabledForeColor");

        /// <summary>
        /// Specifies the BackColor of the arrow button when disabled in ScrollBar.
        /// </summary>
        public static readonly StyleInfoProperty ArrowButtonDisabledBackColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowButtonDisabledBackColor");
    }
}

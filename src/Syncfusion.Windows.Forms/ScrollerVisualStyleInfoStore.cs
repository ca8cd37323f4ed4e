namespace Syncfusion.Windows.Forms
{
    using System;
    using System.Runtime.Serialization;
    using Syncfusion.Styles;

    /// <summary>
    /// Represents a storage class for the ScrollerVisualStyle class.
    /// </summary>
    [Serializable]
    public class ScrollerVisualStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Specifies the staticData value.
        /// </summary>
        private static StaticData staticData;

        /// <inheritdoc cref="ScrollerVisualStyleInfoStore"/>
        public ScrollerVisualStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollerVisualStyleInfoStore"/> class.
        /// </summary>
        /// <param name="info">Specifies information object.</param>
        /// <param name="context">Specifies streaming context.</param>
        protected ScrollerVisualStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <inheritdoc/>
        protected override StaticData StaticDataStore
        {
            // Filled by GetStaticData as the property fields below initialize. The getter never
            // creates it.
            get { return staticData; }
        }

        /// <summary>
        /// Specifies the horizontal scrollbar settings.
        /// </summary>
        public static readonly StyleInfoProperty HorizontalScrollBarStyleProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(ScrollBarStyleInfo), "HorizontalScrollBarStyle");

        /// <summary>
        /// Specifies the vertical scrollbar settings.
        /// </summary>
        public static readonly StyleInfoProperty VerticalScrollBarStyleProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(ScrollBarStyleInfo), "VerticalScrollBarStyle");

        /// <summary>
        /// Specifies the sizeGrip  settings.
        /// </summary>
        public static readonly StyleInfoProperty SizeGripStyleProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(ScrollBarSizeGripStyleInfo), "SizeGripStyle");

        /// <summary>
        /// Get data stored in ScrollerVisualStyle&gt; store.
        /// </summary>
        /// <returns>staticData.</returns>
        protected static StaticData GetStaticData()
        {
            // The first of the three property fields to initialize creates the instance and the
            // other two reuse it, so all three register in one StaticData. Being protected, it is
            // also reachable from derived stores.
            if (staticData == null)
            {
                // Pairs the store with ScrollerVisualStyle and passes false, where the scroll bar
                // and gripper stores pass true.
                staticData = new StaticData(typeof(ScrollerVisualStyleInfoStore), typeof(ScrollerVisualStyle), false);
            }

            return staticData;
        }
    }
}

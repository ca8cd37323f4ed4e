namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;
    using System.Runtime.Serialization;
    using Syncfusion.Styles;

    /// <summary>
    /// Container for all property values.
    /// </summary>
    [System.Serializable]
    public class EditableTabStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Initializes a new instance of the EditableTabStyleInfoStore class.
        /// </summary>
        public EditableTabStyleInfoStore()
			: base()
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="EditableTabStyleInfoStore"/> class with the specified SerializationInfo and StreamingContext.
        /// </summary>
        /// <param name="info">The serialized data.</param>
        /// <param name="context">The serialization context.</param>
        protected EditableTabStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the static data store.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // The field is filled when the static property fields below are initialized, which is
            // before any instance can exist to read it.
            get { return staticData; }
        }

        /// <summary>
        /// One metadata table shared by all stores of this type; it holds the registered ForeColor
        /// and BackColor properties.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Lazy creation is required because the static readonly property fields call this during
        /// type initialization, possibly before this field would otherwise be assigned.
        /// </summary>
        private static StaticData GetStaticData()
        {
            // Static initializers run in one thread under type initialization, so this check
            // cannot race.
            if (staticData == null)
                staticData = new StaticData(typeof(EditableTabStyleInfoStore), typeof(EditableTabStyleInfo), false);

            // Both property registrations must go to this one instance so that they belong to the
            // same table.
            return staticData;
        }
        
        /// <summary>
        /// Specifies the Foreground color value of tab header maintained in StyleInfoProperty.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Specifies the Back color value of tab header maintained in StyleInfoProperty.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
    }
}

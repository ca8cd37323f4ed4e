using Syncfusion.Styles;
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Drop down style Info Store.
    /// </summary>
    [Serializable()]
    public class DropDownStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Indicates the background color of the dropdown items in the normal state.
        /// </summary>
        public static readonly StyleInfoProperty ItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color),"ItemBackColor");



        /// <summary>
        /// Indicates the background color of the dropdown items in the selected state.
        /// </summary>
        public static readonly StyleInfoProperty SeletedItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color),"SelectedItemBackColor");


        /// <summary>
        /// Indicates the fore color of the dropdown items in the normal state.
        /// </summary>
        public static readonly StyleInfoProperty ItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color),"ItemForeColor");

        /// <summary>
        /// Indicates the fore color of the dropdown items in the selected state.
        /// </summary>
        public static readonly StyleInfoProperty SelectedItemForeColorProperty =GetStaticData().CreateStyleInfoProperty(typeof(Color),"SelectedItemForeColor");


        /// <summary>
        /// Indicates the color of the border of the dropdown.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");


        /// <summary>
        /// Shared property table for this store; it is created by the first field initializer that
        /// calls GetStaticData.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownStyleInfoStore"/> class.
        /// </summary>
        public DropDownStyleInfoStore()
        {}


        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownStyleInfoStore"/> class.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> object that holds the serialized object data of the object to be deserialized.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext"/> structure that holds the source and destination of the serialized stream associated with the object to be deserialized.</param>
        protected DropDownStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        /// <summary>
        /// Gets the static data store.
        /// </summary>
        /// <value>The static data store.</value>
        protected override StaticData StaticDataStore
        {
            // Valid only after the static field initializers have run, which happens before any
            // instance is constructed.
            get { return staticData; }
        }

        /// <summary>
        /// Gets the static data.
        /// </summary>
        /// <returns></returns>
        private static StaticData GetStaticData()
        {
            // The static property fields call this during type initialization, so it has to create
            // the table on first use rather than rely on the field being set.
            if (staticData == null)
            {
                // Links this store to DropDownStyleInfo so registered properties map onto that
                // style type.
                staticData = new StaticData(typeof(DropDownStyleInfoStore), typeof(DropDownStyleInfo), false);
            }

            // All property registrations share this single table, so their order follows the order
            // of the field declarations.
            return staticData;
        }
        
      
    }
}

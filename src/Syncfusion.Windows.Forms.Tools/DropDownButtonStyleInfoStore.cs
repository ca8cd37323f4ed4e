using System;
using System.Runtime.Serialization;
using System.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Serializable together with the protected deserialization constructor, so style values can be
    /// saved and restored through the runtime serializer.
    /// </summary>
    [Serializable]
    public class DropDownButtonStyleInfoStore : VisualStyleInfoStore
    {

        #region Constructor

        public DropDownButtonStyleInfoStore()
            : base()
        { }
        #endregion

        #region Protected members

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownButtonStyleInfoStore"/> class with serialized data.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected DropDownButtonStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        /// <summary>
        /// Defines a static data store that holds default values to all CLR properies.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // The base class reads property metadata and defaults through this property, so every
            // instance of the store shares one StaticData.
            get 
            { 
                return staticData; 
            }
        }
        #endregion

        private static StaticData staticData;

        /// <summary>
        /// Called by each static field initialiser below, so the first call creates the StaticData
        /// and the rest reuse it; the fields must stay in this class for that to hold.
        /// </summary>
        private static StaticData GetStaticData()
	    {
		 
            if (staticData == null)
	        {
                // Binds the store type to DropDownButtonStyleInfo, the style type whose properties
                // these descriptors describe.
                staticData = new StaticData(typeof(DropDownButtonStyleInfoStore), typeof(DropDownButtonStyleInfo), false);
	        }
            return staticData;
	    }

        /// <summary>
        /// Defines a SIP that represents the DropDownButtonColor CLR property.
        /// </summary>
        public readonly static StyleInfoProperty DropDownButtonColorProperty = GetStaticData().
    CreateStyleInfoProperty(typeof(Color), "DropDownButtonColor");

        /// <summary>
        /// Defines a SIP that represents the HoverDropDownButtonColor CLR property.
        /// </summary>
        public readonly static StyleInfoProperty HoverDropDownButtonColorProperty = GetStaticData().
    CreateStyleInfoProperty(typeof(Color), "HoverDropDownButtonColor");

        /// <summary>
        /// Defines a SIP that represents the PressedDropDownButtonColor CLR property.
        /// </summary>
        public readonly static StyleInfoProperty PressedDropDownButtonColorProperty = GetStaticData().
    CreateStyleInfoProperty(typeof(Color), "PressedDropDownButtonColor");

        /// <summary>
        /// Defines a SIP that represents the DropDownButtonBackColor CLR property.
        /// </summary>
        public readonly static StyleInfoProperty DropDownButtonBackColorProperty = GetStaticData().
    CreateStyleInfoProperty(typeof(Color), "DropDownButtonBackColor");

        /// <summary>
        /// Defines a SIP that represents the HoverDropDownButtonBackColor CLR property.
        /// </summary>
        public readonly static StyleInfoProperty HoverDropDownButtonBackColorProperty = GetStaticData().
    CreateStyleInfoProperty(typeof(Color), "HoverDropDownButtonBackColor");

        /// <summary>
        /// Defines a SIP that represents the PressedDropDownButtonBackColor CLR property.
        /// </summary>
        public readonly static StyleInfoProperty PressedDropDownButtonBackColorProperty = GetStaticData().
    CreateStyleInfoProperty(typeof(Color), "PressedDropDownButtonBackColor");
    }


}

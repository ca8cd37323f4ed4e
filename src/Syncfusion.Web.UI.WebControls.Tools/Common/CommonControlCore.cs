/*
 * Abstract serializable control core. It adds a configurable image base URL and turns image names
 * into full paths against it. It exposes the base item look collection as a
 * CommonItemLookCollection and serves the item tree as an IIndexingProvider when asked. Its own
 * fields take part in custom serialization through SerializeHelper, layered after the base class
 * in both directions.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
    using System;
    using System.Web.UI;
    using System.ComponentModel;
	using System.Security.Permissions;
    using System.Runtime.Serialization;

    using Syncfusion.Web.UI.WebControls;
    using Syncfusion.Web.UI.WebControls.Shared;
    using Syncfusion.Web.UI.WebControls.Shared.Common;
    using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

    [Serializable]
    internal abstract class CommonControlCore: ControlCore, ISerializable
    {
        /// <summary>
        /// Matches the DefaultValue attribute on ImageBaseURL.
        /// </summary>
        private string m_sImageBaseURL = "images";


        public CommonControlCore()
        : base()
        {
        }

		
		
        /// <summary>
        /// The base constructor restores inherited state first. Then only the fields declared on
        /// CommonControlCore are read, with CoreUtilities delegates resolving and converting the
        /// stored types.
        /// </summary>
        protected CommonControlCore(SerializationInfo info, StreamingContext context):
			base(info, context)
        {
            SerializeHelper.DeserializeFieldsForType(this,
                typeof(CommonControlCore),
				info, context,
                new SerializeHelper.GetDeserializedTypeDelegate(CoreUtilities.SerializationHelperGetDeserializedType),
                new SerializeHelper.ConvertDeserializedObjectDelegate(CoreUtilities.SerializationHelperConvertDeserializedObjectDelegate));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Runs after the base writes its data, matching the order the deserialization
            // constructor reads it back.
            SerializeHelper.SerializeFieldsForType(this, typeof(CommonControlCore), info, context,
                new SerializeHelper.ConvertToSerializableDelegate(CoreUtilities.SerializationHelperConvertToSerializableDelegate));
        }



        [
            Browsable(false)
        ]
        internal CommonItemLookCollection ItemLookCollection
        {
            get {
                // The cast throws InvalidCastException if the base collection is not a
                // CommonItemLookCollection.
                return (CommonItemLookCollection)base.ItemLookCollection;
            }
        }

        /// <summary>
        /// Get/Set a base url for static resource such as images, scripts, etc.
        /// </summary>
        [
            Bindable(true),
            Browsable(true),
            DefaultValue("images"),
            CategoryEx(CategoryExAttribute.ECategory.Appearance),
            Description("Specifies an image to use inside the object.")
        ]
        public string ImageBaseURL 
        {
            get {
                return m_sImageBaseURL;
            }
            set {
                m_sImageBaseURL = value;
            }
        }

		public override object GetService(Type typeService)
		{			
			object objService = null;
			// Both tests must hold: the request must be exactly IIndexingProvider, and ItemTree's
			// runtime type must implement it. Every other request falls through to the base
			// lookup.
			if(typeof(IIndexingProvider) == typeService && typeof(IIndexingProvider).IsAssignableFrom(ItemTree.GetType()))
			{ 
				objService = ItemTree;
			}
			else
			{
				objService = base.GetService(typeService);
			}

			return objService;
		}
		
		// Return a full path of an image file given only its name
		internal string GetImageFullPath(string sImagePath)
		{
			string sImageFullPath = String.Empty;

			// A name that Utilities.IsStringEmpty reports as empty yields String.Empty, not the
			// bare base URL.
			if(! Utilities.IsStringEmpty(sImagePath))
			{
				string sImageBaseURL = ImageBaseURL;
				// For example, with the default base "images", the name is passed with "images" to
				// Utilities.MakeImageURL, which builds the path.
				sImageFullPath = Utilities.MakeImageURL(sImageBaseURL, sImagePath);
			}
	
			return(sImageFullPath);
		}

    }
}

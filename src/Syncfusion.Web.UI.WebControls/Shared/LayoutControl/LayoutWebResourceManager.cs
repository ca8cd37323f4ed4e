using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl
{
	/// <summary>
	/// A web(asp.net) resource manager to handle the LayoutControl script and  image resources.
	/// </summary>
	public class LayoutWebResourceManager : WebResourceManager
	{
		/// <summary>
		/// Enumeration Additional LayoutControl Theme Images - July 2007
		/// </summary>
		 internal enum LayoutResourceFiles
        {
            /// <summary>
            /// MIN and Black share the value 4, so either name selects the Black image root.
            /// </summary>
            MIN = 4,
            Black = 4,
            Office2007Blue = 5,
            Office2007Black = 6,
            Office2007Silver = 7,
			Vista = 8,
			MAX = 9
        }

		private const string c_sDefaultScriptResourceRoot = @"Syncfusion.Web.UI.WebControls.Shared.Layout.Scripts";
		private const string c_sDefaultImageResourceRoot = @"Syncfusion.Web.UI.WebControls.Shared.Layout.Images";
		private const string c_sDefaultCSSResourceRoot = @"Syncfusion.Web.UI.WebControls.Shared.Layout.CSS";
		
	
		private const string c_sBlackImageResourceRoot = @"Syncfusion.Web.UI.WebControls.Shared.Layout.Images.Black";
		private const string c_sVistaImageResourceRoot = @"Syncfusion.Web.UI.WebControls.Shared.Layout.Images.Vista";
        private const string c_sOffice2007BlueImageResourceRoot = @"Syncfusion.Web.UI.WebControls.Shared.Layout.Images.Office2007Blue";
		private const string c_sOffice2007BlackImageResourceRoot = @"Syncfusion.Web.UI.WebControls.Shared.Layout.Images.Office2007Black";
		private const string c_sOffice2007SilverImageResourceRoot = @"Syncfusion.Web.UI.WebControls.Shared.Layout.Images.Office2007Silver";
		

		/// <summary>
		/// Colud construct with Host Control
		/// </summary>
		public LayoutWebResourceManager(WebControl ctrlHost) : base (ctrlHost)
		{
			// Specify the assembly and location where these resources are found.
			SetResourceAssemblyType( EResourceScope.EmbeddedSpecific, this.GetType() );

            // Specify the default locations where resources are found.
			SetResourceRoot(EResourceFileType.Scripts,EResourceScope.EmbeddedSpecific, c_sDefaultScriptResourceRoot);
			SetResourceRoot(EResourceFileType.Images,EResourceScope.EmbeddedSpecific, c_sDefaultImageResourceRoot);
            // The CSS root is registered under the Min file type.
            SetResourceRoot(EResourceFileType.Min, EResourceScope.EmbeddedSpecific, c_sDefaultCSSResourceRoot);
			
			//Set the embedded themes resource root for Layout control
			SetResourceRoot((int)LayoutResourceFiles.Black, EResourceScope.EmbeddedSpecific, c_sBlackImageResourceRoot);
			SetResourceRoot((int)LayoutResourceFiles.Vista, EResourceScope.EmbeddedSpecific, c_sVistaImageResourceRoot);
			SetResourceRoot((int)LayoutResourceFiles.Office2007Black, EResourceScope.EmbeddedSpecific, c_sOffice2007BlackImageResourceRoot);
			SetResourceRoot((int)LayoutResourceFiles.Office2007Blue, EResourceScope.EmbeddedSpecific, c_sOffice2007BlueImageResourceRoot);
			SetResourceRoot((int)LayoutResourceFiles.Office2007Silver, EResourceScope.EmbeddedSpecific, c_sOffice2007SilverImageResourceRoot);                        
		}

		/// <summary>
		/// Set all Image resource to this embedded location.
		/// </summary>
		/// <param name="asCommonImages"></param>
		public void SetResourceImageData(string[] asCommonImages)
		{			
			HTMLKeyValuePairsStorage imageDataKeys = new HTMLKeyValuePairsStorage();
			// Add Toolbar Images
			foreach(string sResourceName in asCommonImages)
			{
				// Names are stored with a null value, so only the key and the embedded scope are
				// recorded.
				imageDataKeys.Add(sResourceName, null, EResourceScope.EmbeddedSpecific);
			}	
			// This replaces the image storage as a whole with the names given in this call.
			SetStorageByType(EResourceFileType.Images, imageDataKeys);
		}
	
		/// <summary>
        /// Registers the Script set and loads the enumeration values
		/// </summary>
		/// <remarks>
        /// These are sorted by most used control to least used control that uses the script.
		/// </remarks>
		public void RegisterScriptSet()
		{
			// The script flags are combined with |=, so the Ajax resources are added to the
			// defaults rather than replacing them.
			EResourceScript descriptionScriptEnums = DefaultScriptResources;
			descriptionScriptEnums |= AjaxControlResources ;
			RegisterCommonScriptSet(descriptionScriptEnums);

			// Describe files needed
			RegisterClientScriptResource("layout.js", EResourceScope.EmbeddedSpecific);
		    	
		}
	}
}

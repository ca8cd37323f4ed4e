/*
 * Sets up resource handling for a control that hosts a gallery. The constructor fixes the script
 * set, the resource assembly and the CSS root, and SetResourceImageData later supplies the image
 * names.
 */
using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.WebControls;


namespace Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl
{
	public class GalleryViewWebResourceManager : WebResourceManager
	{
		private const string c_sDefaultCSSResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.GalleryView.Css";


		public GalleryViewWebResourceManager(WebControl crlHost)
			: base(crlHost)
		{
			RegisterCommonScriptSet(EResourceScript.JQuery);

			SetResourceAssemblyType(EResourceScope.Min, typeof(GalleryViewWebResourceManager));
			// The resource root for the Min file type and scope is c_sDefaultCSSResourceRoot.
			SetResourceRoot(EResourceFileType.Min, EResourceScope.Min, c_sDefaultCSSResourceRoot);
		}

		/// <summary>
		/// Each name is added with a null value and the EmbeddedSpecific scope, and the store is
		/// then passed as the Images storage. A null array throws when the loop starts.
		/// </summary>
		public void SetResourceImageData(string[] asCommonImages)
		{
			HTMLKeyValuePairsStorage loStore = new HTMLKeyValuePairsStorage();
			foreach (string lImage in asCommonImages)
			{
				loStore.Add(lImage, null, EResourceScope.EmbeddedSpecific);
			}
			SetStorageByType(EResourceFileType.Images, loStore);
		}
	}
}

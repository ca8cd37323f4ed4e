/*
 * Sets up a page-bound resource manager for the toolbar so that scripts, stylesheets and images
 * are looked up as local resources under three fixed roots. It also lets a caller register a list
 * of shared image names as the image storage.
 */
#region Using directives

using System.Web;
using System.Web.UI;
using System.Drawing;

using Syncfusion.Web.UI.WebControls.Tools.Common;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	public class ToolBarResourceManager : WebResourceManager
	{
		#region Constants

		private const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.ToolBar.Scripts";
		private const string c_sDefaultCSSResourceRoot    = "Syncfusion.Web.UI.WebControls.Tools.ToolBar.CSS";
		private const string c_sDefaultImagesResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.ToolBar.Images";
		
		#endregion

		#region RegistResources:

		public ToolBarResourceManager(Page pgPage) : base(pgPage)
		{
			// The local scope is tied to this instance's runtime type, and the three roots that
			// follow are all set for that same local scope.
			SetResourceAssemblyType(EResourceScope.Local, GetType());
			SetResourceRoot(EResourceFileType.Javascript, EResourceScope.Local, c_sDefaultScriptResourceRoot);
			SetResourceRoot(EResourceFileType.CSS, EResourceScope.Local, c_sDefaultCSSResourceRoot);
			SetResourceRoot(EResourceFileType.Image, EResourceScope.Local, c_sDefaultImagesResourceRoot);
		}

		public void SetResourceImageData(string[] asCommonImages)
		{
			// Each image name becomes a key with a null value in local scope, and the filled
			// storage is handed over for the image type only after every name is added.
			HTMLKeyValuePairsStorage stStorage = new HTMLKeyValuePairsStorage();
			// Populate the storage with data: image name as the key
			foreach (string sImage in asCommonImages)
			{
				stStorage.Add(sImage, null, EResourceScope.Local);
			}
			// Set the storage for the image resources.
			SetStorageByType(EResourceFileType.Image, stStorage);
		}
		#endregion
	} // end ToolBarResourceManager class
}

/*
 * Configures web resource lookup for the menu. The constructor registers this type's assembly for
 * the Syncfusion scope and sets the embedded-resource root names for CSS, scripts and images.
 */
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuWebResourceManager.
	/// </summary>
	internal class MenuWebResourceManager : WebResourceManager
	{
		private const string c_sDefaultCSSResourceRoot	 = "Syncfusion.Web.UI.WebControls.Tools.Menus.CSS";
		private const string c_sDefaultScriptResourceRoot= "Syncfusion.Web.UI.WebControls.Tools.Menus.Scripts";
		private const string c_sDefaultImageResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Menus.Images";


		public MenuWebResourceManager (Page page) : base (page)
		{
			SetResourceAssemblyType (EResourceScope.Syncfusion, GetType ());
			SetResourceRoot (EResourceFileType.CSS, EResourceScope.Syncfusion, c_sDefaultCSSResourceRoot);
			SetResourceRoot (EResourceFileType.Script, EResourceScope.Syncfusion, c_sDefaultScriptResourceRoot);
			SetResourceRoot (EResourceFileType.Image,  EResourceScope.Syncfusion, c_sDefaultImageResourceRoot);
		}

		
		/// <summary>
		/// Registers each given image name as a key with a null value in a new storage, in array
		/// order, then sets that storage as the image storage.
		/// </summary>
		public void SetResourceImageData (string[] asCommonImages)
		{
			HTMLKeyValuePairsStorage storeCommonImgs	= new HTMLKeyValuePairsStorage ();

			foreach (string sImage in asCommonImages)
			{
				storeCommonImgs.Add (sImage, null, EResourceScope.Syncfusion);
			}
			
			SetStorageByType (EResourceFileType.Image, storeCommonImgs);
		}
	}
}

/*
 * Points the group bar's resource lookup at this assembly for the GlobalGloss scope, with separate
 * resource roots for CSS, scripts and images. The image list can then be replaced with a given set
 * of image names.
 */
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	internal class GroupBarWebResourceManager : WebResourceManager
	{
		#region Defaults
		private const string c_sDefaultCSSResourceRoot		= "Syncfusion.Web.UI.WebControls.Tools.GroupBar.CSS";
		private const string c_sDefaultScriptResourceRoot	= "Syncfusion.Web.UI.WebControls.Tools.GroupBar.Scripts";
		private const string c_sDefaultImageResourceRoot	= "Syncfusion.Web.UI.WebControls.Tools.GroupBar.Images";
		#endregion

		public GroupBarWebResourceManager(WebControl ctrlHost) : base(ctrlHost)
		{
			// The assembly type is set from this class's own type, so resources are looked up in
			// the assembly that contains it.
			SetResourceAssemblyType(EResourceScope.GlobalGloss, GetType());
			SetResourceRoot(EResourceFileType.CSS,EResourceScope.GlobalGloss,c_sDefaultCSSResourceRoot);
			SetResourceRoot(EResourceFileType.Script,EResourceScope.GlobalGloss,c_sDefaultScriptResourceRoot);
			SetResourceRoot(EResourceFileType.Image,EResourceScope.GlobalGloss,c_sDefaultImageResourceRoot);
		}

		/// <summary>
		/// Builds a new storage that holds each image name with a null value under GlobalGloss
		/// scope, and sets it as the image storage. Duplicate names are passed to Add as they are.
		/// </summary>
		public void SetResourceImageData(string[] asCommonImages)
		{
			HTMLKeyValuePairsStorage aTempStorage = new HTMLKeyValuePairsStorage();
			foreach(string sImage in asCommonImages)
				aTempStorage.Add(sImage,null,EResourceScope.GlobalGloss);
			SetStorageByType(EResourceFileType.Image,aTempStorage);
		}
	}
}

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// This web resource manager is capable of working with CSS and script.<br/>
	/// It loads the .css and .js files into the page only once if you have multiple controls on the page.<br/>
	/// For more details <see cref="WebResourceManager"/>
	/// </summary>
	internal class MenuWebResourceManager : WebResourceManager
	{
		#region Member static variables

		private const string		c_sDefaultCSSResourceRoot		=	"Syncfusion.Web.UI.WebControls.Tools.Menus.CSS";
		private const string		c_sDefaultScriptResourceRoot	=	"Syncfusion.Web.UI.WebControls.Tools.Menus.Scripts";
		private const	string		c_sDefaultImageResourceRoot		=	"Syncfusion.Web.UI.WebControls.Tools.Menus.Images";
		#endregion

		#region Construction

		/// <summary>
		///	Constructor
		/// </summary>
		/// <param name="ctrlHost">Host control</param>
		public MenuWebResourceManager(WebControl ctrlHost, BrowserCapabilities bcBrowserCaps)
			: base(ctrlHost, bcBrowserCaps)
		{
			// Resources are looked up in the assembly that holds this class, under the three roots
			// set below.
			SetResourceAssemblyType(EResourceScope.Table, this.GetType());

			// Each root is a namespace prefix for embedded resources; style sheets, scripts and
			// images each have their own.
			SetResourceRoot(EResourceFileType.StyleSheet,	EResourceScope.Table, c_sDefaultCSSResourceRoot);
			SetResourceRoot(EResourceFileType.Script,		EResourceScope.Table, c_sDefaultScriptResourceRoot);
			SetResourceRoot(EResourceFileType.Image,		EResourceScope.Table, c_sDefaultImageResourceRoot);

		}

		#endregion

		#region

        /// <summary>
        /// Sets the resource image data.
        /// </summary>
        /// <param name="asCommonImages">As common images.</param>
        public void	SetResourceImageData(string [] asCommonImages)
        {
           
            // Every name is stored with a null value and table scope, and the finished set
            // replaces whatever image storage was set before.
            HTMLKeyValuePairsStorage	hkpsImages	=	new HTMLKeyValuePairsStorage();
            // A null array throws here; an empty array leaves an empty image list in place.
            foreach (string sValue in asCommonImages)
            {
                hkpsImages.Add(sValue, null, EResourceScope.Table);
            }
            SetStorageByType(EResourceFileType.Image, hkpsImages);
        }
		#endregion
	}
}

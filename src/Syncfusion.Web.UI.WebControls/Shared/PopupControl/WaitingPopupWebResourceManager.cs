/*
 * Sets up a resource manager for a host web control so that the waiting popup's scripts and images
 * come from embedded resources under two fixed roots. After construction, callers pass image names
 * to SetResourceImageData, which gathers them into a new storage and registers it for the Images
 * file type.
 */
namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl 
{
	using System.Web;
	using System.Web.UI;
    using System.Web.UI.WebControls;
	using System.Security.Permissions;
	using System.Resources;
	
	using Syncfusion.Web.UI.WebControls.Shared.Common;

    /// <summary>
    /// Sets up the embedded script and image resources used by the waiting popup
    /// </summary>
    public class WaitingPopupWebResourceManager : WebResourceManager
    {

        // Private vars
        private const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.PopupControlContainer.Scripts";
        private const string c_sDefaultImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.PopupControlContainer.Images";
        


        public WaitingPopupWebResourceManager(WebControl ctrlHost)
            : base(ctrlHost)
        {
            // GetType returns the runtime type, so a subclass registers its own type here rather
            // than this class.
            this.SetResourceAssemblyType(EResourceScope.EmbeddedSpecific, this.GetType());
            this.SetResourceRoot(EResourceFileType.Scripts, EResourceScope.EmbeddedSpecific, c_sDefaultScriptResourceRoot);
            this.SetResourceRoot(EResourceFileType.Images, EResourceScope.EmbeddedSpecific, c_sDefaultImageResourceRoot);
          
        }

        public void SetResourceImageData(string[] asCommonImages)
        {
            HTMLKeyValuePairsStorage storageImages = new HTMLKeyValuePairsStorage();

            // A null array throws here, and an empty array leaves an empty storage.
            foreach (string sImage in asCommonImages)
            {
                // Each name is stored with a null value and the embedded-specific scope, matching
                // the roots set in the constructor.
                storageImages.Add(sImage, null, EResourceScope.EmbeddedSpecific);
            }

            // Each call builds a fresh storage, so names from earlier calls are not carried into
            // this one.
            this.SetStorageByType(EResourceFileType.Images, storageImages);

        }

    }
}

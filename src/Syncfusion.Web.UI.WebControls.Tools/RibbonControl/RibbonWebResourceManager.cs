using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.RibbonControl
{
    /// <summary>
    /// Represents the class that configure the ribbon control.
    /// </summary>
    public class RibbonWebResourceManager : WebResourceManager
    {
        #region Constant

        /// <summary>
        /// Root namespace under which the ribbon's embedded style sheets are looked up in this
        /// assembly.
        /// </summary>
        private const string c_sDefaultCSSResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Ribbon.Css";

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the RibbonWebResourceManager class.
        /// </summary>
        /// <param name="crlHost">Registers and outputs JavaScript references, also inserts CSS-formatted content.</param>
        public RibbonWebResourceManager(WebControl crlHost)
            : base(crlHost)
        {
            //Register common scripts set
            base.RegisterCommonScriptSet(EResourceScript.Cultures);
            //All scripts are located in the same resource assembly
            base.SetResourceAssemblyType(EResourceScope.Common, typeof(RibbonWebResourceManager));

            //set resource root directories
            base.SetResourceRoot(EResourceFileType.CSS, EResourceScope.Common, c_sDefaultCSSResourceRoot);
        }
        #endregion

        #region public Methods

        /// <summary>
        /// Method to set type of ribbon images.
        /// </summary>
        /// <param name="asCommonImages">Represents an array of string.</param>
        public void SetResourceImageData(string[] asCommonImages)
        {
            // Each call builds a new storage and replaces the image entries, so images from an
            // earlier call are not kept.
            HTMLKeyValuePairsStorage imageEntries = new HTMLKeyValuePairsStorage();
            // A null array throws here; an empty array sets an empty image list.
            foreach (string hostName in asCommonImages)
                imageEntries.Add(hostName, null, EResourceScope.Host);
            base.SetStorageByType(EResourceFileType.Image, imageEntries);
        }

        #endregion
    }
}

/*
 * Sets up the ButtonAdv control's resources for a host web control. The constructor registers the
 * jQuery common script set, points the Min scope at this assembly, and sets a fixed CSS resource
 * root. SetResourceImageData later replaces the image storage with the given image names.
 */
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl
{
    /// <summary>
    /// Class: ButtonAdvWebResourceManager
    /// </summary>
    public class ButtonAdvWebResourceManager : WebResourceManager
    {
        #region Constant Default

        /// <summary>
        /// Embedded resource root for the Min-scope CSS files, passed to SetResourceRoot in the
        /// constructor.
        /// </summary>
        private const string c_sDefaultCSSResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.Css";
        
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor: ButtonAdvWebResourceManager
        /// </summary>
        /// <param name="crlHost">Host control</param>
        public ButtonAdvWebResourceManager(WebControl crlHost)
            : base(crlHost)
        {
            RegisterCommonScriptSet(EResourceScript.JQuery);

            SetResourceAssemblyType(EResourceScope.Min, typeof(ButtonAdvWebResourceManager));

            SetResourceRoot(EResourceFileType.Min, EResourceScope.Min, c_sDefaultCSSResourceRoot);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Set Image Data.
        /// </summary>
        /// <param name="asCommonImages">Image Collection</param>
        public void SetResourceImageData(string[] asCommonImages)
        {
            // A new storage is built on every call, so images from an earlier call are not merged
            // in. A null array throws in the foreach, and an empty array still sets an empty
            // storage.
            HTMLKeyValuePairsStorage tempCommonImageStorage = new HTMLKeyValuePairsStorage();

            foreach (string sImg in asCommonImages)
            {
                tempCommonImageStorage.Add(sImg, null, EResourceScope.EmbeddedSpecific);
            }

            SetStorageByType(EResourceFileType.Images, tempCommonImageStorage);
        }

        #endregion
    }
}

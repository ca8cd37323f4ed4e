/*
 * Registers the captcha control's client scripts with the shared web resource manager when a host
 * control is created. Startup scripts are loaded from this class's own assembly.
 */
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.CaptchaControl
{
    #region[CaptchaWebResourceManager]
    public class CaptchaWebResourceManager : WebResourceManager
    {
        private const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Captcha.Scripts";

        /// <summary>
        /// Default Captcha JS name
        /// </summary>
        public const string DefaultCaptchaScriptLink = "AudioCaptcha.js";

        /// <summary>
        /// Initializes a new instance of the CaptchaWebResourceManager class.
        /// </summary>
        /// <param name="ctrlHost">Control referencing the WebResourceManager </param>
        public CaptchaWebResourceManager(WebControl ctrlHost) : base(ctrlHost)
		{
            // Registers the common script set for the captcha control under its enumerated
            // resource key.
            base.RegisterCommonScriptSet(EResourceScript.Tools_CaptchaControl);
            // Startup script resources are looked up in the assembly that contains this type.
            base.SetResourceAssemblyType(EResourceScope.RegisterStartupScript, typeof(CaptchaWebResourceManager));
		}
    }
    #endregion[CaptchaWebResourceManager]
}

/*
 * Holds constant names used by the captcha control: its audio script file name and a client object
 * id key.
 */
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Web;

namespace Syncfusion.Web.UI.WebControls.Tools.Captcha
{
    internal class CaptchaConstants
    {
        public const string DefaultCaptchaScriptLink = "AudioCaptcha.js";
        public const string ClientObjectId = "ClientObjId";
    }
}

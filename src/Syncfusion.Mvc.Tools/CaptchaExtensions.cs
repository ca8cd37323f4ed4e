/*
 * Extension entry point that lets a controller action return the captcha AJAX response for the
 * posted CaptchaParams.
 */
namespace Syncfusion.Mvc.Tools
{
    using System.Web;
    using System.Web.Mvc;

    public static class CaptchaExtensions
    {
        /// <summary>
        /// Captchas the actions.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public static ActionResult CaptchaActions(this CaptchaParams parameters)
        {                        
            return new CaptchaActionResult(parameters);
        }
    }
}

using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared;
using Syncfusion.Mvc.Tools;

namespace MvcExample.Controllers
{
    /// <summary>
    /// One action and view per helper; the captcha's refresh and answer check are posted here too.
    /// </summary>
    public class HomeController : Controller
    {
        public ActionResult Index() { return View(); }
        public ActionResult GalleryView() { return View(); }
        public ActionResult GenericDropDown() { return View(); }
        public ActionResult MaskEdit() { return View(); }
        public ActionResult Numeric() { return View(); }
        public ActionResult Percent() { return View(); }
        public ActionResult WaitingPopup() { return View(); }
        public ActionResult Slider() { return View(); }
        public ActionResult Dialog() { return View(); }
        public ActionResult Button() { return View(); }
        public ActionResult Ribbon() { return View(); }
        public ActionResult Rating() { return View(); }
        public ActionResult UploadBox() { return View(); }
        public ActionResult Captcha() { return View(); }

        /// <summary>
        /// A new challenge for the captcha, and whether the answer sent fits the old one.
        /// </summary>
        [HttpPost]
        public ActionResult CaptchaRefresh(CaptchaParams parameters)
        {
            return parameters.CaptchaActions();
        }

        /// <summary>
        /// The captcha's hidden field (the encrypted challenge) and the answer typed beside it.
        /// </summary>
        [HttpPost]
        public ActionResult CaptchaCheck(string captcha, string answer)
        {
            return Content(CaptchaService.IsValid(captcha, answer ?? string.Empty, false) ? "valid" : "invalid");
        }

        /// <summary>
        /// The number posted back; one that is no number comes back with its binding error beside the box.
        /// </summary>
        [HttpPost]
        public ActionResult Numeric(double? quantity)
        {
            ViewBag.Received = quantity;
            return View();
        }

        [HttpPost]
        public ActionResult Upload(IEnumerable<HttpPostedFileBase> files)
        {
            int count = 0;
            foreach (HttpPostedFileBase file in files ?? new HttpPostedFileBase[0])
                if (file != null) count++;
            return Content(count + " file(s) received");
        }
    }
}

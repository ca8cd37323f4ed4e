using System;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.UploadControl;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl.Pages
{
    /// <summary>
    /// A page to contain the Upload Progress out of all data that is 
    /// part of the frames that do server callbacks.
    /// </summary>
    public class UploadProgressPage : Page
    {

        /// <summary>
        /// Create the HTML required.
        /// </summary>
        public string GetUploadProgressPageHTML()
        {
            // The page's HTML comes entirely from UploadRenderer, with this page passed as its
            // context.
            UploadRenderer renderer = new UploadRenderer(this);
            string page = renderer.GetProgressPageHTML();

            return page;
        }
    }
}

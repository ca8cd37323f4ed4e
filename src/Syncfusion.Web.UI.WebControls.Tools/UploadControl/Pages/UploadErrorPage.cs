/*
 * Serves a fixed HTML error page for the upload process. Render inserts the template ahead of any
 * existing page controls.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl.Pages
{
	#region UploadErrorPage class

	public class UploadErrorPage : Page
	{
		// Error page HTML template
		private const string c_sErrorPageHtml =	@"
            <html>
                <head>
                    <title>Upload Progress Page</title>
                </head>
                <body>
					<h1>Some errors in upload process</h1>
				</body>
			</html>
            ";
	
		protected override void Render(HtmlTextWriter writer)
		{
			// This runs on every Render call, so each call adds another copy of the template.
			Controls.AddAt(0,new LiteralControl(c_sErrorPageHtml));
			base.Render(writer);
		}

	}

	#endregion UploadErrorPage class
}

using System;
using System.Web;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	/// <summary>
	/// The module the upload controls need (registered in the site's web.config under
	/// system.web/httpModules): a request posting a form with files is run again through an
	/// <see cref="UploadWorkerRequest"/>, which reads the files into the request's
	/// <see cref="UploadContext"/> as they arrive, and hands the page the rest of the form.
	/// </summary>
	public class UploadModule : IHttpModule
	{
		private const string c_sMultipart = "multipart/form-data";

		/// <summary>
		/// The worker request of the current request: an <see cref="UploadWorkerRequest"/> when the
		/// module runs the request.
		/// </summary>
		public static HttpWorkerRequest Worker
		{
			get
			{
				IServiceProvider provider = HttpContext.Current;
				return provider == null ? null : provider.GetService(typeof(HttpWorkerRequest)) as HttpWorkerRequest;
			}
		}

		public void Init(HttpApplication application)
		{
			application.BeginRequest += new EventHandler(OnBeginRequest);
		}

		public void Dispose()
		{
		}

		private void OnBeginRequest(object sender, EventArgs e)
		{
			HttpApplication application = (HttpApplication)sender;
			HttpWorkerRequest worker = Worker;
			// The request run by the upload worker comes here too: it goes on as it is.
			if (worker == null || worker is UploadWorkerRequest || !IsUploadRequest(application.Request))
				return;

			UploadWorkerRequest uploadWorker = new UploadWorkerRequest(worker);
			// The body is read now, while this request's context is current, so that the upload
			// registers under its post-back ID.
			uploadWorker.GetKnownRequestHeader(HttpWorkerRequest.HeaderContentLength);
			try
			{
				uploadWorker.ProcessRequest();
				uploadWorker.WaitForEndOfRequest();
			}
			finally
			{
				uploadWorker.Context.DeleteUploadedFiles();
			}
			// The request was answered by its second run.
			application.CompleteRequest();
		}

		private static bool IsUploadRequest(HttpRequest request)
		{
			return string.Equals(request.HttpMethod, "POST", StringComparison.OrdinalIgnoreCase) &&
				request.ContentType != null &&
				request.ContentType.StartsWith(c_sMultipart, StringComparison.OrdinalIgnoreCase);
		}
	}
}

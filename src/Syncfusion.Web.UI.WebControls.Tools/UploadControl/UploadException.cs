/*
 * Exception type for upload failures, deriving from HttpException and optionally carrying an HTTP
 * status code.
 */
using System.Web;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	public class UploadException : HttpException
	{
		public UploadException( int httpCode, string message )
			: base( httpCode, message )
		{
		}

		public UploadException( string message )
			: base( message )
		{
		}
	}
}

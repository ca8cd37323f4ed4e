using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	/// <summary>
	/// Class extended from HtmlInputFile it is used 
	/// for rendering virtual ID for input file control
	/// </summary>
	public class UploadHtmlInputFile : HtmlInputFile
	{
		/// <summary>
		/// At run time the name comes from the upload form context, so it differs from UniqueID.
		/// </summary>
		public override string Name 
		{
			get	
			{
				//get file ID for runtime
				if(Utilities.IsDesignTime() == true)
				{
					return UniqueID;
				}
				// The first five characters of UniqueID are dropped, so UniqueID must be at least
				// five long.
				return(UploadFormContext.Current.GenerateFileID(UniqueID.Substring(5,UniqueID.Length - 5)));
			}
			set{base.Name = value;}
		}
	}
}

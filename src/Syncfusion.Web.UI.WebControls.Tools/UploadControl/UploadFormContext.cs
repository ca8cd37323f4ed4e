/*
 * Keeps one instance per HTTP request in HttpContext.Items, created on first access to Current.
 * Each instance holds a postback ID built from a new GUID passed through RemoveServiceSymbols.
 */
using System;
using System.Web;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	public class UploadFormContext
	{
        private  const string c_sFormContext = "UploadControl_File_FormContext";

		private string m_sPostBackID = "";
		public string PostBackID
		{
			get { return m_sPostBackID; }
			set { m_sPostBackID = value; }
		}

		public static string GenerateUniqueKey()
		{
			System.Guid g = System.Guid.NewGuid();
			string s = Utilities.RemoveServiceSymbols(g.ToString()); 
			return s;
		}

		public static UploadFormContext Current
		{
			get
			{
				// Requires HttpContext.Current; the instance lives only as long as the request's
				// Items.
				UploadFormContext context = HttpContext.Current.Items[c_sFormContext] as UploadFormContext;
				if (context == null) 
				{
					context = new UploadFormContext();
					HttpContext.Current.Items[c_sFormContext] = context;
				}
				return context;
			}
		}

		public UploadFormContext()
		{
			// Each new instance gets a fresh ID, which the setter can later replace.
			PostBackID = GenerateUniqueKey();
		}
	}
}

/*
 * Holds a static string helper for the shared web controls.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;


namespace Syncfusion.Web.UI.WebControls.Shared
{
	[System.ComponentModel.ToolboxItem(false)]
	public class Utils
	{
		// Strip colon to avoid double colon on labels.
		internal static string StripColon(string str)
		{
			string strRet = str;
			// A null input is returned as null; otherwise every colon is removed, so "Name:"
			// becomes "Name".
			if (strRet != null)
			{
				strRet = strRet.Replace(":", "");
			}
			
			return strRet;
		}
		
	}
}

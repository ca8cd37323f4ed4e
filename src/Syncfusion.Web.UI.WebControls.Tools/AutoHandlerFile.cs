/*
 * Answers auto-complete requests: ProcessRequest reads the typed prefix (SrchKey) and the control
 * id (ACID) from the query string, and SendResponse finds that control's data set, key column and
 * item limit in the application cache under the id plus DataSource, KeyField and MaxItem. Matching
 * rows become drop-down rows whose rendered HTML is written back followed by the id; when no data
 * set is cached nothing is written.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.IO;
using System.Text;

/// <summary>
/// Summary description for AutoHandlerFile.
/// </summary>
namespace Syncfusion.Web.UI.WebControls.Tools
{
	public class AutoHandlerFile :IHttpHandler
	{
		#region DataMemeber

		private DataTable dataTable;
		/// <summary>
		/// Written by both query readers, so after ProcessRequest it holds the control id;
		/// SendResponse filters on its own key parameter instead.
		/// </summary>
		private string key = "";
		#endregion

		#region Constructor

		public AutoHandlerFile()
		{
		}
		#endregion

		#region Http Handler precess method

		public void ProcessRequest(HttpContext htc)
		{

			string strKey = GetInputKey(htc);
			string strACID = GetControlID(htc);
			SendResponse(htc,strKey,strACID);
		}
		#endregion

		#region HttpHandlerUtilities


		public bool IsReusable
		{
			get
			{
				return true;
			}
		}

		#endregion

		#region Send response to client.


		/*Comparing the entered keys with data source that is belongs to textbox and sending to client for display*/

		/// <Summary>
		/// Send a response to jscript to populate hte drop down table
		/// </Summary>
		public void SendResponse(HttpContext ctx,string key,string autoControlID)
		{

   			AutoCompleteTextBox autoControl = new AutoCompleteTextBox();

		//This is taken for maximum item count 
		int iItemCount=0;

		string skeyMatch="";

		string DataSource = autoControlID + "DataSource";
		string KeyField = autoControlID + "KeyField";
		string Max = autoControlID + "MaxItem";

		// The KeyField entry names the column that is both filtered and shown; a missing entry
		// makes ToString throw here.
		string ent = ctx.Cache[KeyField].ToString();

		//To DataSet
		object cachedData=(DataSet)ctx.Cache[DataSource];
		// Convert.ToInt32 turns a missing entry into 0, which the loop below treats as no limit.
		int maximumCount = System.Convert.ToInt32(ctx.Cache[Max]);

		autoControl.DropDownTableCreation();

		//Check the DataSource is Dataset or not
		if(cachedData is DataSet)
		{

			dataTable = new DataTable();
			//get data from memory
			DataSet dsm = (DataSet)cachedData;
			dataTable=dsm.Tables[0];

			//Select the matching rows and send to client
			DataTable TableToScan=dsm.Tables[0];
			// For prefix o'b% and column Name the filter is " Name like 'o''b[%]%'", so only rows
			// starting with that literal text match; a null prefix gives like '%'.
			DataRow[] foundRowsM = TableToScan.Select(" " +  ent +  " like '" + EscapeFilterValue(key) + "%'");
			
			int countK=0;
			//Select values based on the keyColumn using "Like"
			foreach (DataRow drK in foundRowsM)
			{
				// Ids Actr0, Actr1 and so on follow the match index; once the limit is reached,
				// rows are still counted but no longer added.
				String K = "Actr" + countK;
				String KTD = K + "TD";
				if (maximumCount == 0)
				{
					skeyMatch = drK["" + ent + ""].ToString();
					autoControl.DropDownRowCreation(skeyMatch,K,KTD);
				}
				else if(iItemCount < maximumCount)
				{
					skeyMatch = drK["" + ent + ""].ToString();
					autoControl.DropDownRowCreation(skeyMatch,K,KTD);
					iItemCount +=1;
				}
				countK+=1;

			}



				StringWriter sw = new StringWriter();
				HtmlTextWriter tw = new HtmlTextWriter(sw);
				autoControl.itemCollectionTable.RenderControl(tw);
				
					StringBuilder sb=new StringBuilder();
					// The control id is appended directly after the table markup, with no
					// separator.
					sb.Append(tw.InnerWriter.ToString());
					sb.Append(autoControlID);
					ctx.Response.Write(sb);

			}
		}
		/// <Summary>
		/// Escapes a value so that it is matched literally inside a like filter
		/// </Summary>
		private static string EscapeFilterValue(string value)
		{
			if (value == null)
				return value;
			StringBuilder escaped = new StringBuilder(value.Length);
			foreach (char c in value)
			{
				switch (c)
				{
					case '\'':
						escaped.Append("''");
						break;
					case '*':
					case '%':
					case '[':
					case ']':
						escaped.Append('[').Append(c).Append(']');
						break;
					default:
						escaped.Append(c);
						break;
				}
			}
			return escaped.ToString();
		}
		/// <Summary>
		/// Get Input key entered in Textbox
		/// </Summary>
		private string GetInputKey(HttpContext ctx)
		{
			key = ctx.Request.QueryString["SrchKey"];
			return key;
		}
		/// <Summary>
		/// Get Control ID from Request
		/// </Summary>
		private string GetControlID(HttpContext ctx)
		{
			key = ctx.Request.QueryString["ACID"];
			return key;
		}

		#endregion
	}
}

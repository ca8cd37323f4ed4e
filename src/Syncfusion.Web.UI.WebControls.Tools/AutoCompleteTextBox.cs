using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A text box that offers the values of a key column as the user types. The data set, its key
	/// field and the item limit are kept in the application cache under the box's client ID; the
	/// client script asks the auto-complete handler (AutoHandlerFile) for the rows that start with
	/// the typed text, and shows the table it answers under the box.
	/// </summary>
	[ToolboxData( "<{0}:AutoCompleteTextBox runat=\"server\"></{0}:AutoCompleteTextBox>" )]
	[Designer( typeof( AutoCompleteTextBoxDesigner ) )]
	[ControlBuilder( typeof( AutoCompleteTextBoxControlBuilder ) )]
	[ValidationProperty( "Text" )]
	public class AutoCompleteTextBox : TextBox
	{
		private const string c_sScriptResource = "Syncfusion.Web.UI.WebControls.Tools.AutoComplete.Scripts.AutoComplete.js";

		/// <summary>
		/// The table of matches the handler builds, one row a match.
		/// </summary>
		public HtmlTable itemCollectionTable;

		private object m_oDataSource;

		public AutoCompleteTextBox()
		{
			AutoCompleteType = AutoCompleteType.Disabled;
		}

		/// <summary>
		/// The data set whose first table is searched.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public object DataSource
		{
			get { return m_oDataSource; }
			set { m_oDataSource = value; }
		}

		[DefaultValue( "" ), Category( "Data" )]
		public string DataSourceID
		{
			get { return (string)ViewState["DataSourceID"] ?? string.Empty; }
			set { ViewState["DataSourceID"] = value; }
		}

		[DefaultValue( "" ), Category( "Data" )]
		public string DataMember
		{
			get { return (string)ViewState["DataMember"] ?? string.Empty; }
			set { ViewState["DataMember"] = value; }
		}

		/// <summary>
		/// The column whose values are offered.
		/// </summary>
		[DefaultValue( "" ), Category( "Data" )]
		public string KeyField
		{
			get { return (string)ViewState["KeyField"] ?? string.Empty; }
			set { ViewState["KeyField"] = value; }
		}

		/// <summary>
		/// The most matches offered; 0 offers them all.
		/// </summary>
		[DefaultValue( 0 ), Category( "Behavior" )]
		public int MaxItem
		{
			get { object o = ViewState["MaxItem"]; return o == null ? 0 : (int)o; }
			set { ViewState["MaxItem"] = value; }
		}

		/// <summary>
		/// The URL of the auto-complete handler, relative to the application.
		/// </summary>
		[DefaultValue( "~/AutoHandlerFile.axd" ), Category( "Behavior" )]
		public string HandlerUrl
		{
			get { return (string)ViewState["HandlerUrl"] ?? "~/AutoHandlerFile.axd"; }
			set { ViewState["HandlerUrl"] = value; }
		}

		/// <summary>
		/// Starts an empty table of matches.
		/// </summary>
		public void DropDownTableCreation()
		{
			itemCollectionTable = new HtmlTable();
			itemCollectionTable.ID = "ActrTable";
			itemCollectionTable.CellPadding = 0;
			itemCollectionTable.CellSpacing = 0;
			itemCollectionTable.Attributes["class"] = "AutoCompleteTable";
		}

		/// <summary>
		/// Adds a match to the table: a row and a cell with the given IDs, holding the value.
		/// </summary>
		public void DropDownRowCreation( string sValue, string sRowID, string sCellID )
		{
			HtmlTableRow row = new HtmlTableRow();
			row.ID = sRowID;
			HtmlTableCell cell = new HtmlTableCell();
			cell.ID = sCellID;
			cell.InnerText = sValue;
			row.Cells.Add( cell );
			itemCollectionTable.Rows.Add( row );
		}

		protected override void OnPreRender( EventArgs e )
		{
			base.OnPreRender( e );
			DataSet data = m_oDataSource as DataSet;
			if( data != null && Page != null )
			{
				Cache cache = Page.Cache;
				cache.Insert( ClientID + "DataSource", data );
				cache.Insert( ClientID + "KeyField", KeyField );
				cache.Insert( ClientID + "MaxItem", MaxItem );
			}
			if( Page != null )
			{
				Page.ClientScript.RegisterClientScriptResource( typeof( AutoCompleteTextBox ), c_sScriptResource );
			}
		}

		protected override void AddAttributesToRender( HtmlTextWriter writer )
		{
			base.AddAttributesToRender( writer );
			writer.AddAttribute( "onkeyup", "SF_AutoComplete(this, event, '" + ResolveUrl( HandlerUrl ) + "', '" + ClientID + "');" );
		}

	}
}

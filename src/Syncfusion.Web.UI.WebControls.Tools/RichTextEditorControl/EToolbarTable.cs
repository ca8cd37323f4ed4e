namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// determines which tool button is specified by the user to be handles by the RichTextEditor
	/// </summary>
	internal enum EToolbarTable
	{
		#region Declaration
		/// <summary>
		/// Table buttons. Add new ones before Max.
		/// </summary>
		Min,					// start.
		InsertTable = Min,		// insert table.
		InsertTableRow,			// insert table row.
		InsertTableCell,		// insert table cell.
		DeleteTableRow,			// delete table row.		
		DeleteTableCell,		// delete table cell.
		SplitTableCell,			// split table cell.
		MergeTableCell,			// merge table cells.
		ShowTableBorder,		// show table border.
		
		Max						// end.
		#endregion
	}
}

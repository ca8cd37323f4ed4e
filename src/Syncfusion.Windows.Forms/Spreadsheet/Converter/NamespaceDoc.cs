namespace Syncfusion.Windows.Forms.Spreadsheet.Converter
{
	/// <summary>
	/// Summary description for NamespaceDoc.
	/// </summary>
	internal class NamespaceDoc  
	{
		public NamespaceDoc()
		{
			
		}
	}
}

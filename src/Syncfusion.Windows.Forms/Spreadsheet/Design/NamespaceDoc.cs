namespace Syncfusion.Windows.Forms.Spreadsheet.Design
{
	/// <summary>
	/// This class provide the XML summary markup similiar to AssemblyInfo.cs does.
	/// </summary>
	/// <remarks>
	/// <para>XML summary markup is helpfull to bring up the annotation while working in Intellisense.</para>
	/// </remarks>
	class NamespaceDoc
	{
	}

}

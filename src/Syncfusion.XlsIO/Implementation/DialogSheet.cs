using System.IO;
using Syncfusion.XlsIO.Implementation.XmlSerialization;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.XlsIO.Implementation
{
	/// <summary>
	/// Represents a Dialog sheet in the workbook.
	/// </summary>
	internal class DialogSheet
	{
		#region Fields

		/// <summary>
		/// The stream is stored by reference and never opened, copied or disposed here, so the
		/// caller keeps ownership and must keep it readable until it is consumed.
		/// </summary>
		private Stream m_preservedStream;

		/// <summary>
		/// Set once in the constructor with no setter, so the name is fixed for the life of the
		/// sheet; null is accepted unchecked.
		/// </summary>
		private string m_sheetName;
		WorksheetDataHolder holder;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DialogSheet"/> class.
		/// </summary>
		/// <param name="sheetName">Name of the sheet.</param>
		public DialogSheet(string sheetName)
		{
			m_sheetName = sheetName;
		}


		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the preserved stream.
		/// </summary>
		/// <value>The preserved stream.</value>
		internal Stream PreservedStream
		{
			get { return m_preservedStream; }
			set { m_preservedStream = value; }
		}
		internal string SheetName
		{
			get { return m_sheetName; }
		}

		/// <summary>
		/// Null until assigned; callers must check before use.
		/// </summary>
		internal WorksheetDataHolder DataHolder
		{
			get { return this.holder; }
			set { this.holder = value; }
		}
		#endregion
	}
}

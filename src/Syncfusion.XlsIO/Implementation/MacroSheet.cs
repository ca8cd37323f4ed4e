using System.IO;
using Syncfusion.XlsIO.Implementation.XmlSerialization;
using Syncfusion.XlsIO.Parser.Biff_Records;
namespace Syncfusion.XlsIO.Implementation
{
	/// <summary>
	/// Represents a macro sheet in the workbook.
	/// </summary>
	internal class MacroSheet
	{
		#region Fields

		/// <summary>
		/// Fixed at construction and exposed read-only through Value, so a sheet cannot change kind
		/// after it is created.
		/// </summary>
		private bool m_value;
        /// <summary>
        /// Held by reference only; this class never reads, rewinds or disposes it, so position and
        /// lifetime stay with whoever assigned it.
        /// </summary>
        private Stream m_preservedStream;
		/// <summary>
		/// Only the constructor writes the name and nothing validates it, so a null or empty name
		/// is kept as given.
		/// </summary>
		private string m_sheetName;
		WorksheetDataHolder holder;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MacroSheet"/> class.
		/// </summary>
		/// <param name="sheetName">Name of the sheet.</param>
		/// <param name="value">if set to <c>true</c> is macro-sheet.</param>
		internal MacroSheet(string sheetName,
			bool value)
		{
			m_sheetName = sheetName;
			m_value = value;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the value indicating whether this sheet is macro-sheet.
		/// </summary>
		/// <value>if set to <c>true</c> is macro-sheet.</value>
		internal bool Value
		{
			get { return m_value; }
		}

		/// <summary>
		/// Gets or sets the preserved stream.
		/// </summary>
		/// <value>The preserved stream.</value>
		internal Stream PreservedStream
		{
			get { return m_preservedStream; }
			set { m_preservedStream = value; }
		}

		/// <summary>
		/// Gets the name of the sheet.
		/// </summary>
		/// <value>Name of the sheet.</value>
		internal string SheetName
		{
			get { return m_sheetName; }
		}

		/// <summary>
		/// Starts as null and is only set from outside, so readers must handle the unassigned case.
		/// </summary>
		internal WorksheetDataHolder DataHolder
		{
			get { return holder; }
			set { holder = value; }
		}
		#endregion
	}
}

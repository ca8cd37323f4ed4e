using System;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.XlsIO.Implementation
{
	/// <summary>
	/// Holds event information for cell value changes.
	/// </summary>
	public class CellValueChangedEventArgs : EventArgs
	{
		#region Fields

		/// <summary>
		/// Old value.
		/// </summary>
		public object OldValue
		{
			// No constructor fills these properties, so each one stays null until it is assigned.
			get;
			set;
		}

		/// <summary>
		/// New value.
		/// </summary>
		public object NewValue
		{
			get;
			set;
		}

		/// <summary>
		/// Range name.
		/// </summary>
		public IRange Range
		{
			get;
			set;
		}
		#endregion
	}
}

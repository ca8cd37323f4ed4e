using System;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.XlsIO.Implementation.Collections
{
	/// <summary>
	/// Argument for events which are connected with moving tab sheets (e.g. changing a TabIndex value).
	/// </summary>
	public sealed class TabSheetMovedEventArgs : EventArgs
	{
		#region Fields
		#endregion

		#region Constuctors

		/// <summary>
		/// Private, so outside code must use the constructor that takes the old and the new tab
		/// index.
		/// </summary>
		private TabSheetMovedEventArgs()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TabSheetMovedEventArgs"/> class.
		/// </summary>
		/// <param name="oldIndex">The old index.</param>
		/// <param name="newIndex">The new index.</param>
		public TabSheetMovedEventArgs(int oldIndex, int newIndex)
		{
		}
		#endregion
	}
}

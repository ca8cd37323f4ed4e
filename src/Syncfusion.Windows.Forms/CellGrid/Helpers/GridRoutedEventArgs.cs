using System;

namespace Syncfusion.Windows.Forms.CellGrid.Helpers
{
	/// <summary>
	/// Base event raised by GridControl
	/// </summary>
	public class GridRoutedEventArgs : EventArgs
	{
		/// <summary>
		/// Gets an empty GridRoutedEventArgs instance.
		/// </summary>
		public static GridRoutedEventArgs Empty
		{
			// Returns a new instance on each call rather than a shared one, so callers cannot
			// affect one another through it.
			get{return new GridRoutedEventArgs();}
		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public GridRoutedEventArgs()
		{}

		/// <summary>
		/// Initializes a new instance of GridRoutedEventArgs class.
		/// </summary>
		public GridRoutedEventArgs(object source)
		{}
	}

	/// <summary>
	/// A class containing the cancel property that allows to cancel the event firing when set to true.
	/// </summary>
	public class GridCancelRoutedEventArgs : GridRoutedEventArgs
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public GridCancelRoutedEventArgs()
			: base()
		{}

		/// <summary>
		/// Initializes a new instance of GridCancelRoutedEventArgs class.
		/// </summary>
		public GridCancelRoutedEventArgs(object source):
			base(source)
		{}

		/// <summary>
		/// Defaults to false, so the event goes ahead unless a handler sets it.
		/// </summary>
		public bool Cancel{get; set;}
	}
}

namespace Syncfusion.Windows.Forms.CellGrid.Helpers
{
	using System;

	/// <summary>
	/// A basic GridControl EventArgs.
	/// </summary>
	public class GridEventArgs: EventArgs
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public GridEventArgs()
		{}
	}

	/// <summary>
	/// A basic GridControl EventArgs class that allows canceling.
	/// </summary>
	public class GridCancelEventArgs : EventArgs
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public GridCancelEventArgs()
		{}

		/// <summary>
		/// GridCancelEventArgs Constructor.
		/// </summary>
		public GridCancelEventArgs(bool cancel)
		{
			// The parameterless constructor leaves Cancel false.
			this.Cancel=cancel;
		}
		/// <summary>
		/// Returns whether to cancel event.
		/// </summary>
		public bool Cancel{get; set;}
	}
}

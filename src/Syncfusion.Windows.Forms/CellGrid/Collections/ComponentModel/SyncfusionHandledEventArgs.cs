namespace Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel
{
	/// <summary>
	/// Event data with a Handled flag a handler sets when it has dealt with the event, so the
	/// default action is skipped.
	/// </summary>
	public class SyncfusionHandledEventArgs : System.EventArgs
	{
		public SyncfusionHandledEventArgs()
		{
		}

		public SyncfusionHandledEventArgs(bool handled)
		{
			this.Handled = handled;
		}

		/// <summary>
		/// Gets or sets whether the event was handled.
		/// </summary>
		public bool Handled { get; set; }
	}
}

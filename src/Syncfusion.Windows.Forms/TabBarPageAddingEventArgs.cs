namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Event Argument for TabBarSplitterControlAdded Event
	/// </summary>
	public class TabBarPageAddingEventArgs : Syncfusion.ComponentModel.SyncfusionCancelEventArgs
	{
		/// <summary>
		/// Setting Cancel from a handler stops the page from being added.
		/// </summary>
		public TabBarPageAddingEventArgs()
		{
			
		}
	}
}

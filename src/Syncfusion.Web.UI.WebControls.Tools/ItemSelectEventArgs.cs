using System;


namespace Syncfusion.Web.UI.WebControls.Tools
{
	
#region ItemSelectEventArgs
	/// <summary>
	/// Class object will pass the value of the picked element.
	/// </summary>
	public class ItemSelectEventArgs : System.EventArgs 
	{
		private string SelectedItem = string.Empty;
		/// <summary>
		/// Creates an instance for ItemSelectEventAgrs with a string that gives an indication of which list item is selected.
		/// </summary>
		/// <param name="key">The text of the user entered list item that is selected.</param>
		public ItemSelectEventArgs(string key)
		{
			SelectedItem = key;
		}

		/// <summary>
		/// Gets the text of the list item that is selected.
		/// </summary>
		public string SelectedValue
		{
			get { return SelectedItem; }
		}
		
	
	}
	#endregion
}

using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Contains information about the ProgressBar.RequestedText event.
	/// </summary>
	public class ProgressBarValueChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Starts as null; a handler supplies the text to show.
		/// </summary>
		private string text;
		/// <summary>
		/// Starts as false; a handler sets it to mark that it supplied the text.
		/// </summary>
		private bool handled;
		
		/// <summary>
		/// Sets or gets the text.
		/// </summary>
		public string Text 
		{
			get{ return text;}
			set{text= value;}
		}		

		/// <summary>
		/// Sets or gets a value indicating whether the event is handled.
		/// </summary>
		public bool Handled
		{
			get{ return handled;}
			set{ handled = value;}
		}
		/// <summary>
		/// Initializes a new instance of the ProgressBarValueChangedEventArgs class.
		/// </summary>
		public ProgressBarValueChangedEventArgs()
		{
			
		}
	}
}

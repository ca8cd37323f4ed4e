using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{
	/// it is a SpellCheckCompletedEventArgs which is used for the SpellCheckCompleted event arguments. 
	/// can able to get the property of the event arguments. 
	public class SpellCheckCompletedEventArgs : EventArgs
    {
		/// it is a SpellCheckCompletedEventArgs constructor 
		/// Used to show the MessageBox the spell check is completed.  
        public SpellCheckCompletedEventArgs()
		{
			// Callers that want no message box must clear this flag in their handler, since every
			// new instance starts with it set.
			ShowMessageBox = true;
		}

		/// Gets or sets whether the MessageBox is shown when the spell check is completed.
		/// true by default. 
        public bool ShowMessageBox{ get; set; }
    }
}

/*
 * Carries data for two drop-down input events: one gives a handler the user's typed text and
 * receives back, through ChoiceList, the entries to show, and the other reports text the user
 * entered freely. Each takes its text once in the constructor and exposes it read-only.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{
#region ACUserChoiceListEventArgs
	/// <summary>
	///  Event used to fill list of input show in the drop down
	/// </summary>
	public class ACUserChoiceListEventArgs : System.EventArgs 
	{
		/// <summary>
		/// Stays null until a handler assigns it, because the class never creates a list itself.
		/// </summary>
		private System.Collections.IList choiceList;
		/// <summary>
		/// The constructor always overwrites this initial value, so a null key gives a null Key.
		/// </summary>
		private string key=string.Empty;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="key">User text</param>
		public ACUserChoiceListEventArgs(string key)
		{
			this.key=key;
		}

		/// <summary>
		/// Choice List
		/// </summary>
		public System.Collections.IList ChoiceList
		{
			get
			{
				return this.choiceList;
			}
			set
			{
				this.choiceList=value;
			}
		}
		/// <summary>
		/// User input key
		/// </summary>
		public string Key
		{
			get
			{
				return key;
			}
		}
	}
	#endregion


	#region ACFreeFormEntryEventArgs
     public class ACFreeFormEntryEventArgs : System.EventArgs
     {
         /// <summary>
         /// Set only by the constructor.
         /// </summary>
         private string FreeForm = string.Empty;
	    public ACFreeFormEntryEventArgs(string key)
	    {
			FreeForm=key;
	    }
	public string FreeFormText
	{
		
	   get
	     {
		   return FreeForm;
	     }
	}
     }
     #endregion
}

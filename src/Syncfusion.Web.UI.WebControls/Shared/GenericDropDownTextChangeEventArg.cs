using System;
using Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// This class is used as the event arguments
	/// when handling text change events.
	/// </summary>
	public class GenericDropDownTextChangeEventArg : EventArgs
	{
		/// <summary>
		/// The drop-down that raised the event; it is stored as passed and may be null.
		/// </summary>
		private GenericDropDown m_gddHost;

		private string m_sOldText = "";

		/// <summary>
		/// This constructor is used when generating
		/// a text change event.
		/// </summary>
		/// <param name="gddHost">host of this event.</param>
		/// <param name="sOldText">text before the change.</param>
		public GenericDropDownTextChangeEventArg(GenericDropDown gddHost,string sOldText)
		{
			m_gddHost = gddHost;

			// The value passed in replaces the empty-string default, so OldText can be null.
			m_sOldText = sOldText;
		}
		#region implementation of properties and methods
		/// <summary>
		/// Gets the old text that is about to be changed.
		/// </summary>
		public string OldText
		{
			get
			{
				return m_sOldText;
			}
		}
		/// <summary>
		/// Gets the generic dropdown that generates the 
		/// text change event.
		/// </summary>
		public GenericDropDown GenericDropDown
		{
			get
			{
				return m_gddHost;
			}
		}
		#endregion Implementation of properties and methods
	}
}

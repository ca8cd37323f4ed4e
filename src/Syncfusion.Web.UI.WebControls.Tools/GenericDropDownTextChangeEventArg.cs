using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Summary description for TextEvent.
	/// </summary>
	public class GenericDropDownTextChangeEventArg : EventArgs
	{
		private GenericDropDown m_gddHost = null;
		private string m_sOldText = "";

		/// <summary>
		/// Only the old text is carried; the new text is read from the GenericDropDown property.
		/// </summary>
		public GenericDropDownTextChangeEventArg( GenericDropDown gddHost , 
			string sOldText )
		{
			m_gddHost = gddHost;
			m_sOldText = sOldText;
		}

		/// <summary>
		/// Old text value
		/// </summary>
		public string OldText
		{
			get
			{
				return( m_sOldText );
			}
		}

		/// <summary>
		/// GenericDropDown object
		/// </summary>
		public GenericDropDown GenericDropDown
		{
			get
			{
				return( m_gddHost );
			}
		}
	}
}

/*
 * Carries a callback's argument string to event handlers; the value is fixed at construction and
 * read back unchanged, null included.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	using System;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public class CallbackEventArgs : EventArgs
	{
		private string m_sEventArgument = null;

		public CallbackEventArgs(string sEventArgument)
		{
			m_sEventArgument = sEventArgument;
		}

		public string CallbackArgument
		{
			get
			{
				return m_sEventArgument;
			}
		}
	}
}

/*
 * Carries a callback argument string that is set once at construction and read back unchanged.
 * Deriving from CancelEventArgs gives a handler the inherited Cancel flag as well.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	using System.Web.UI;
	using System.ComponentModel;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public class CancellableCallbackEventArgs : CancelEventArgs
	{
		private string m_sEventArgument = null;

		public CancellableCallbackEventArgs(string sEventArgument)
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

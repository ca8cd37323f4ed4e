using System;
using System.Web.UI;
using System.ComponentModel;
namespace Syncfusion.Web.UI.WebControls.Shared
{

	/// <summary>
	/// Defines the object that is passed as the argument to a Callback event handler.
	/// </summary>

	public class CallbackEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the argument exactly as it was passed in; it is never changed after construction,
		/// and a null argument stays null.
		/// </summary>
		String m_sEventArgument;

		/// <summary>
		/// Constructor with event arguments
		/// </summary>
		public CallbackEventArgs ( String sEventArgument )
		{
			m_sEventArgument = sEventArgument;
		}

		/// <summary>
		/// The event argument that is passed to the OnCallbackXXX events from the javascript 
		/// performCallback method. 
		/// </summary>
		public String CallbackArgument
		{
			get
			{
				return m_sEventArgument;
			}
		}

	}
	#region CancellableCallbackEventArgs

	/// <summary>
	/// Defines the object that is passed as the argument to a Cancellable Callback event handler.
	/// </summary>

	public class CancellableCallbackEventArgs : CancelEventArgs
	{
		/// <summary>
		/// Same stored argument as CallbackEventArgs, but the base CancelEventArgs adds a Cancel
		/// flag that handlers can set.
		/// </summary>
		String m_sEventArgument;

		/// <summary>
		/// Constructor with event arguments
		/// </summary>
		public CancellableCallbackEventArgs ( String sEventArgument )
		{
			m_sEventArgument = sEventArgument;
		}

		/// <summary>
		/// The event argument that is passed to the OnCallbackXXX events from the javascript 
		/// performCallback method. 
		/// </summary>
		public String CallbackArgument
		{
			get
			{
				return m_sEventArgument;
			}
		}

	}
	#endregion CancellableCallbackEventArgs	
}

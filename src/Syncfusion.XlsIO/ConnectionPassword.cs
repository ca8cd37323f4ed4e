namespace Syncfusion.XlsIO
{
	using System;

	/// <summary>
	/// Event argument for ConnectionNeedPassword events.
	/// </summary>
	public class ConnectionPassword: EventArgs
	{

		/// <summary>
		/// Gets or sets new password value.
		/// </summary>
		/// <value>New password value.</value>
		public string PasswordToConnectDB
		{
			// Stays null until a handler assigns the password.
			get;
			set;
		}
	}
}

/*
 * Holds a reference to an IAutoFormat host and offers a static helper that lists a host's format
 * names behind a leading "None" choice.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools.Common 
{

	internal class AutoFormatImpl 
	{
		#region Members

		private IAutoFormat			m_iAutoFormatHost;

		#endregion

		#region Construcors

		public AutoFormatImpl(IAutoFormat iHost) 
		{
			m_iAutoFormatHost = iHost;
		}

		#endregion

		#region Properties

		public IAutoFormat AutoFormatControl 
		{
			get 
			{
				return m_iAutoFormatHost;
			}
		}
		#endregion

		#region Static Methods

		public static string[] GetAutoFormats(IAutoFormat iAutoFormat) 
		{
			string[] arrResult = null;
			// A null or empty AutoFormats yields null rather than a one-item list; {"Blue","Gray"}
			// gives {"None","Blue","Gray"}.
			if (iAutoFormat.AutoFormats != null && iAutoFormat.AutoFormats.Length > 0) 
			{
				arrResult = new string[iAutoFormat.AutoFormats.Length + 1];
				arrResult[0] = "None";
				Array.Copy(iAutoFormat.AutoFormats, 0, arrResult, 1, iAutoFormat.AutoFormats.Length);
			}
			
			return arrResult;
		}

		#endregion
	}
}

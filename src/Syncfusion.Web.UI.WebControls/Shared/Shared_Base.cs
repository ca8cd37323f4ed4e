/*
 * Defines the color click event data and AutoFormatImpl. The event data is a read-only pair of
 * selected and previous color strings, fixed at construction. AutoFormatImpl is the shared base
 * that keeps the IAutoFormat host and builds the AutoFormat name list offered at design time.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.Web;
using System.Web.Script.Serialization;
using System.Runtime.CompilerServices;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	#region EventArgs
	public class ColorClickEventArgs
	{
		#region Private Fields
		string sel_col;
		string prev_col;
		#endregion
		#region Constructor
		public ColorClickEventArgs(string Selected_Color, string Previous_Color)
		{
			sel_col = Selected_Color;
			prev_col = Previous_Color;
		}

		public string SelectedColor
		{
			get
			{
				return sel_col;
			}
		}

		public string PreviousColor
		{
			get
			{
				return prev_col;
			}
		}
		#endregion
	}

	#endregion
}
namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
	#region AutoFormatImpl
	public class AutoFormatImpl
	{
		private IAutoFormat m_iAutoFormatHost;

		public AutoFormatImpl(IAutoFormat iHost)
		{
			m_iAutoFormatHost = iHost;
		}

		public IAutoFormat AutoFormatControl
		{
			get
			{
				return m_iAutoFormatHost;
			}
		}

		/// <summary>
		/// Returns null when the host's list is null or empty. Otherwise it returns a copy that is
		/// one entry longer with "None" first; for example, three names give four entries.
		/// </summary>
		public static string[] GetAutoFormats(IAutoFormat iAutoFormat)
		{
			string[] arrAutoFormats = null;
			if (iAutoFormat.AutoFormats != null  &&  iAutoFormat.AutoFormats.Length > 0)
			{
				arrAutoFormats = new string[iAutoFormat.AutoFormats.Length + 1];
				arrAutoFormats[0] = "None";
				Array.Copy(iAutoFormat.AutoFormats, 0, arrAutoFormats, 1, iAutoFormat.AutoFormats.Length);
			}
			return arrAutoFormats;
		}
	}
	#endregion
}

using System;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.ComponentModel;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// A mouse event that a handler can cancel.
	/// </summary>
	public class CancelMouseEventArgs : SyncfusionCancelEventArgs
	{
		private readonly MouseEventArgs mouseEventArgs;

		public CancelMouseEventArgs( MouseEventArgs mouseEventArgs )
		{
			this.mouseEventArgs = mouseEventArgs;
		}

		/// <summary>
		/// The mouse event.
		/// </summary>
		public MouseEventArgs MouseEventArgs
		{
			get
			{
				return mouseEventArgs;
			}
		}
	}

	/// <summary>
	/// The culture a control now uses, and why it changed.
	/// </summary>
	public class CultureChangedEventArgs : EventArgs
	{
		private readonly CultureInfo culture;
		private readonly CultureChangedReason reason;

		public CultureChangedEventArgs( CultureInfo culture, CultureChangedReason reason )
		{
			this.culture = culture;
			this.reason = reason;
		}

		public CultureInfo Culture
		{
			get
			{
				return culture;
			}
		}

		public CultureChangedReason Reason
		{
			get
			{
				return reason;
			}
		}
	}
}

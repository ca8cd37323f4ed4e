/*
 * Event data for a tab selection change. Handlers can read and write Cancel, so any of them can
 * raise a flag for the event's raiser to read back. Index can be read anywhere but set only inside
 * this assembly.
 */
using System;
using System.Runtime.InteropServices;

namespace Syncfusion.iOS.TabView
{
	/// <include file='../../docs/iOS/TabView/Convert.xml' path='Comments/Class[@Name="SelectionChangingEventArgs"]/*' />
	[ComVisible(false)]
	public class SelectionChangingEventArgs : EventArgs
	{
		#region fields

		/// <summary>
		/// Stays false until a handler sets Cancel.
		/// </summary>
		private bool cancel;
		/// <summary>
		/// Stays 0 until code in this assembly sets Index, and its range is not checked here.
		/// </summary>
		private int index;

		#endregion

		#region properties

		/// <include file='../../docs/iOS/TabView/SelectionChangingEventArgs.xml' path='Comments/Property[@Name="Cancel"]/*' />
		public bool Cancel
		{
			set
			{
				cancel = value;
			}
			get
			{
				return cancel;
			}
		}

		/// <include file='../../docs/iOS/TabView/SelectionChangingEventArgs.xml' path='Comments/Property[@Name="Index"]/*' />
		public int Index
		{
			// Because this setter is internal, handlers outside the assembly can read Index but
			// not change it.
			internal set
			{
				index = value;
			}
			get
			{
				return index;
			}
		}
		#endregion
	}
}

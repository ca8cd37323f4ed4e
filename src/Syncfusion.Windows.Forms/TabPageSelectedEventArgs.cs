using System;
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// EventArgs class that has arguments which is fired during TabPageSelected events.
	/// </summary>
	public class TabPageSelectedEventArgs : EventArgs
	{
		/// <summary>
		/// protected field that represents the InternalTab instance which is selected.
		/// </summary>
		protected TabBarPage m_InternalTab;

		private Point m_Location;

		/// <summary>
		/// Property to return the InternalTab page that is selected.
		/// </summary>
		public TabBarPage Tab
		{
			get
			{
				return this.m_InternalTab;
			}
		}

		/// <summary>
		/// Gets the location present in the TabBar control.
		/// </summary>
		public Point Location
		{
			get
			{
				return m_Location;
			}
		}

		/// <summary>
		/// Initializes the TabPage with the control and the point passed to it.
		/// </summary>
		/// <param name="ctrl">Represent the InternalTab instance.</param>
		/// <param name="location">TabBar Location</param>
		public TabPageSelectedEventArgs(TabBarPage ctrl, Point location)
		{
			this.m_InternalTab = ctrl;
			this.m_Location = location;
		}
	}
}

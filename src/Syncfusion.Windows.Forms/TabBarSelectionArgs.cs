using System;
using System.Windows.Forms;
using System.Drawing;
namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Event argument class for Tabbar events.
	/// </summary>
	public class TabBarSelectionArgs:EventArgs
	{
		/// <summary>
		/// Values are set once in the constructor and never change afterwards.
		/// </summary>
		private MouseButtons m_Buttons;
		private InternalTab m_InternalTab;

		/// <summary>
		/// Represents the mouse button pressed by the user
		/// </summary>
		public MouseButtons Button
		{
			get
			{
				return m_Buttons;
			}
		}

		/// <summary>
		/// Represents the InternalTab to which this event is associated with.
		/// </summary>
		public InternalTab InternalTab
		{
			get
			{
				return m_InternalTab;
			}
		}

		/// <summary>
		/// m_Bounds field represents the bounds of TabBar which is present in the event args.
		/// </summary>
		private Rectangle m_Bounds = Rectangle.Empty;

		/// <summary>
		/// This property represents the bounds of InternalTab that is represented in the event args class.
		/// </summary>
		public Rectangle Bounds
		{
			get
			{
				return m_Bounds;
			}
		}

		/// <summary>
		/// Initializes a instance of TabBarSelectionArgs class.
		/// </summary>
		/// <param name="page">InternalTab</param>
		/// <param name="bounds">Bounds of Internal Tab</param>
		/// <param name="button">Mouse button that is pressed by the user</param>
		public TabBarSelectionArgs(InternalTab page, Rectangle bounds,MouseButtons button)
		{
			m_InternalTab = page;
			m_Bounds = bounds;
			m_Buttons = button;
		}

	}
}

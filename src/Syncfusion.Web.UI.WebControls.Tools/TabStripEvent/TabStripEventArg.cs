/*
 * Event data that carries the TabStripItem an event concerns; Tab stays null until whoever raises
 * the event assigns it.
 */
using System;
using System.Web;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripEvent
{
	public class TabStripEventArg : EventArgs
	{
		TabStripItem tab = null;

		public TabStripEventArg()
		{
		}

		public TabStripItem Tab
		{
			get{ return this.tab; }
			set { this.tab = value; }
		}
	}
}

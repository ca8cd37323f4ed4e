/*
 * Base event data for tree node events, holding the affected node, which the setter can replace.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	public class TreeViewNodeEventArgs : System.EventArgs
	{
		private TreeViewNode	m_tvnNode;

		public TreeViewNodeEventArgs(TreeViewNode tvnNode)
		{
			m_tvnNode			= tvnNode;
		}

		public TreeViewNode Node
		{
			get {return m_tvnNode;}
			set	{m_tvnNode = value;}
		}
	}
}

/*
 * Event-argument classes for tree node events, each built on TreeViewNodeEventArgs, which carries
 * the affected node. A rename adds the node's previous text, a selection adds which mouse buttons
 * were pressed, and a drop adds the node's former parent and former tree.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region TreeViewNodeRenamedEventArgs

	public class TreeViewNodeRenamedEventArgs : TreeViewNodeEventArgs
	{
		#region Node (Property)

		private string m_sOldText				= "";

		#endregion

		public TreeViewNodeRenamedEventArgs(TreeViewNode tvnNode, string sOldText) : base(tvnNode)
		{
			m_sOldText			= sOldText;
		}

		public string OldText
		{
			get {return m_sOldText;}
			set {m_sOldText = value;}
		}
	}

	#endregion

	#region TreeViewNodeSelectEventArgs

	public class TreeViewNodeSelectEventArgs : TreeViewNodeEventArgs
	{
		#region Node (Property)

		private TreeViewMouseButtonPressed	m_argMouseButtonPressed;

		#endregion

		public TreeViewNodeSelectEventArgs(TreeViewNode tvnNode) : base(tvnNode)
		{
			// A fresh TreeViewMouseButtonPressed starts with Left and Right both false. The
			// property has no setter, so the flags are set on the returned object.
			m_argMouseButtonPressed = new TreeViewMouseButtonPressed();
		}

		public TreeViewMouseButtonPressed MouseButtonPressed
		{
			get {return m_argMouseButtonPressed;}
		}
	}

	#endregion

	#region TreeViewNodeDroppedEventArgs

	public class TreeViewNodeDroppedEventArgs : TreeViewNodeEventArgs
	{
		#region Node (Property)

		private TreeViewNode m_tvnOldParentNode;
		private TreeView m_tvOldTreeView;

		#endregion

		#region Constructors (2)

		/// <summary>
		/// This constructor leaves OldParentNode and OldTreeView null until they are set through
		/// their properties.
		/// </summary>
		public TreeViewNodeDroppedEventArgs(TreeViewNode tvnNode) : base(tvnNode)
		{
		}

		public TreeViewNodeDroppedEventArgs(TreeViewNode tvnNode, TreeViewNode tvnOldParentNode, TreeView tvOldTreeView) : base(tvnNode)
		{
			m_tvnOldParentNode	= tvnOldParentNode;
			m_tvOldTreeView		= tvOldTreeView;
		}

		#endregion

		public TreeViewNode OldParentNode
		{
			get {return m_tvnOldParentNode;}
			set {m_tvnOldParentNode = value;}
		}

		public TreeView OldTreeView
		{
			get {return m_tvOldTreeView;}
			set {m_tvOldTreeView = value;}
		}
	}

	#endregion
}

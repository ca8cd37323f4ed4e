using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees
{
	#region TreeViewNodeRenamedEventArgs
	/// <summary>
	/// This the eventArgs class for renaming a node
	/// </summary>

	public class TreeViewNodeRenamedEventArgs : EventArgs
	{
		#region private initializers
		
		/// <summary>
		/// Holds the renamed node together with its text before the rename, so that handlers can
		/// compare the old and new values.
		/// </summary>
		private TreeViewNode node;
		private string oldText;

		#endregion
		#region constructors and destructors

		/// <summary>
		/// The default constructor
		/// </summary>
		public TreeViewNodeRenamedEventArgs()
		{
		}

		#endregion

		#region public methods
		
		/// <summary>
		/// This Property gets/sets the node which has been renamed
		/// </summary>
		

		public TreeViewNode Node
		{
			get
			{
				return node;
			}
			set
			{
				node=value;
			}
		}

		/// <summary>
		/// This gets/sets the old text of the node that has been renamed
		/// </summary>
		public string OldText
		{
			get
			{
				return oldText;
			}
			set
			{
				oldText=value;
			}
		}
		#endregion


	}



	#endregion

	#region TreeViewNodeEventArgs
	
	/// <summary>
	/// This is the basic eventArgs class for any event handled by the TreeView.
	/// but in this only the node in which the event has ocurred has been contained 
	/// </summary>
	
	
	public class TreeViewNodeEventArgs : EventArgs
	{
		/// <summary>
		/// Carries only the node involved in the event. Both properties can be set freely after
		/// construction.
		/// </summary>
		private TreeViewNode node;

		public TreeViewNodeEventArgs()
		{
		}

		/// <summary>
		/// This property gets/sets the node on which the event has occured
		/// </summary>
		
		public TreeViewNode Node
		{
			get
			{
				return node;
			}
			set
			{
				node=value;
			}
		}

	}
	#endregion

}

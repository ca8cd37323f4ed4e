namespace Syncfusion.Windows.Forms.Tools
{
	using System;
	/// <summary>
	/// The event arguments for a <see cref="TreeNodeAdv"/>.
	/// </summary>
	public class TreeViewAdvNodeEventArgs : EventArgs
	{
#region Fields

		private TreeNodeAdv node;
#endregion

		#region Constructor

		/// <summary>
		/// Creates a new <see cref="TreeViewAdvNodeEventArgs"/>
		/// </summary>
		/// <param name="node">The <see cref="TreeNodeAdv"/> the event belongs to</param>
		public TreeViewAdvNodeEventArgs(TreeNodeAdv node)
		{
			// The node is stored as given; null is not rejected here.
			this.node = node;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns the <see cref="TreeNodeAdv"/> the event belongs to.
		/// </summary>
		public TreeNodeAdv Node
		{
			// Read-only, so every handler for one raised event sees the same node.
			get { return node; }
		}

		#endregion
	}
}

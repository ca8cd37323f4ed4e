using System;
using System.Collections;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
	#region class ToolBarItemTree

	/// -----------------------------------------------------------------------------
	/// <summary>
	/// Implements hierarchical tree
	/// </summary>
	/// -----------------------------------------------------------------------------
	[Serializable()]
	public class ToolBarItemTree : Syncfusion.Web.UI.WebControls.Tools.Common.IndexedItemTree
	{		
		#region private fields

		/// <summary>
		/// Created once in the constructor and returned by Items, so the tree always works on this
		/// same collection.
		/// </summary>
		ToolBarItemCollection m_icItems;

		#endregion

		#region Constructors...

		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the ToolBarItemTree class.
		/// </summary>
		/// <param name="iHost">Container</param>
		/// -----------------------------------------------------------------------------
		public ToolBarItemTree(IItemHost iHost):base()
		{									
			// The collection is bound to the host that is passed in, so every tree has its own
			// item list.
			m_icItems = new ToolBarItemCollection(iHost);
		}
		#endregion


		#region Properties...

		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Returns the list of toolbar items
		/// </summary>
		/// <returns>System.Collections.IList</returns>
		/// -----------------------------------------------------------------------------
		public override System.Collections.IList Items
		{
			get
			{
				return m_icItems;
			}
		}
		#endregion


		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Recalculates the Index property of all tree nodes.
		/// </summary>
		/// -----------------------------------------------------------------------------
		public override void ReIndex()
		{
			// Reindexes the top level through the base class, then walks down each top-level node
			// so nested nodes get their Index recalculated too.
			base.ReIndex();
						
			// Every entry in Items is cast to HierarchyNode. An entry of any other type throws
			// InvalidCastException.
			foreach(HierarchyNode hn in this.Items)
				hn.ReIndexRecursive();

		}
	}
	#endregion
}

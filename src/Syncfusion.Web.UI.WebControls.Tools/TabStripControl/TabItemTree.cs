namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	using System;
	using System.Collections;

	using Syncfusion.Web.UI.WebControls.Tools.Common;
	/// <summary>
	/// Maintains a collection of items structured in hierarchy 
	/// </summary>
	[Serializable()]
	public class TabItemTree : IndexedItemTree
	{
		/// <summary>
		/// RootPanel property
		/// </summary>
		private TabPanel m_tpPanel = null;
		/// <summary>
		/// Gets or sets The the root panel.
		/// </summary>
		/// <value>A TabPanel object.</value>
		public TabPanel RootPanel
		{
			get
			{
				return m_tpPanel;
			}
			set
			{
				m_tpPanel = value;
				// Replacing the root panel rebuilds the index at once, so lookups never run
				// against the previous panel's items.
				this.ReIndex();
			}
		}
		/// <summary>
		/// Initializes a new instance of TabItemTree
		/// </summary>
		/// <param name="iHost">The host object for the tree</param>
		public TabItemTree( IItemHost iHost ) : base()
		{
			// Create root panel
			m_tpPanel = this.CreateRootPanel( iHost );
		}
		/// <summary>
		/// Factory method to create a root panel
		/// </summary>
		/// <param name="iHost">The host for the panel</param>
		/// <returns>A new instance of TabPanel class</returns>
		protected virtual TabPanel CreateRootPanel( Syncfusion.Web.UI.WebControls.Tools.Common.IItemHost iHost )
		{
			// The root panel is created in the constructor before any ReIndex runs, which is why
			// the constructor assigns the field directly instead of using the setter.
			TabPanel result = new TabPanel( iHost );
			// Required custom class for the root panel
			result.PanelCSSClass = Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabDefaults.ControlRootPanelCSSClass;
			return result;
		}
		/// <summary>
		/// Gets the content of the tree.
		/// </summary>
        public override System.Collections.IList Items
		{
			get
			{
				// Items are always read from the current RootPanel; if RootPanel was set to null
				// this throws NullReferenceException.
				return this.RootPanel.Items;
			}
		}
		/// <summary>
		/// Gets an item by property value and comparison delegate
		/// </summary>
		/// <param name="oValue">The value to compare to</param>
		/// <param name="fnCompare">The delegate to use for comparison</param>
		/// <returns>The node found by the root panel, or null if none matches</returns>
		public override Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode GetItemBySearchCriteria( object oValue, Syncfusion.Web.UI.WebControls.Tools.Common.ItemPropertyCompareDelegate fnCompare )
		{
			Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode hnResult = 
				this.RootPanel.GetItemBySearchCriteria( oValue, fnCompare );
			return hnResult;
		}
		/// <summary>
		/// Determines whether there is such a node in the tree
		/// </summary>
		/// <param name="node">The node to look for</param>
		/// <returns>True if found otherwise returns false</returns>
		public override bool Contains( Syncfusion.Web.UI.WebControls.Tools.Common.IHierarchyNode node )
		{
			return this.RootPanel.Contains( node );
		}
		/// <summary>
		/// Recalculates the indexes of the items by going though them again
		/// </summary>
		public override void ReIndex()
		{
			// The base index is rebuilt first and the root panel's recursive pass runs after it,
			// so nested panels are indexed as well.
			base.ReIndex();
			TabNode rpRoot = this.RootPanel;
			// Do recursive reindexing
			rpRoot.ReIndexRecursive();
		}
	}
}

/*
 * Holds the group bar's item hierarchy under one root panel, and that panel's sub-nodes are the
 * top-level items. Searching, membership checks and reindexing each walk those top-level nodes and
 * hand the work to each node's own recursive method.
 */
using System;
using System.Collections;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	[Serializable]
	public class GroupBarItemTree : IndexedItemTree
	{
		#region Members
		private GroupBarPanel	m_gbpRootPanel;
		#endregion
 
		#region Accessors
		public GroupBarPanel	RootPanel
		{
			get {return m_gbpRootPanel;}
		}
		#endregion

		/// <summary>
		/// The root panel starts expanded and with scrolling on, so the top level of items is shown
		/// and can scroll.
		/// </summary>
		public GroupBarItemTree(Common.IItemHost iHost)
		{
			m_gbpRootPanel = new GroupBarPanel(iHost);
			m_gbpRootPanel.ControlPanelCSSClass = "ControlRootPanelCSSClass";
			m_gbpRootPanel.Expanded = true;
			m_gbpRootPanel.ScrollingEnabled = true;
		}

		/// <summary>
		/// Top-level nodes are searched in order and the first non-null match is returned. The
		/// result is null when there are no items or when nothing matches.
		/// </summary>
		public override IHierarchyNode GetItemBySearchCriteria(object oValue, ItemPropertyCompareDelegate fnCompare)
		{
			IHierarchyNode gbiRes = null;
			foreach(HierarchyNode nodeRoot in Items)
			{
				gbiRes = nodeRoot.GetItemBySearchCriteria(oValue,fnCompare);
				if(gbiRes != null)
					break;
			}
			return gbiRes;
		}
	
		public override bool Contains(IHierarchyNode node)
		{
			bool bRes = false;
			foreach(HierarchyNode nodeRoot in Items)
			{
				bRes = nodeRoot.Contains(node);
				if(bRes)
					break;
			}
			return bRes;
		}

 		#region IItemTree Members
		public override IList Items
		{
			get 
			{
				return RootPanel.SubNodes;
			}
		}

		#endregion

		/// <summary>
		/// The base reindex runs first, and then each top-level subtree is renumbered recursively.
		/// </summary>
		public override void ReIndex()
		{
			base.ReIndex ();
			foreach(HierarchyNode nodeRoot in Items)
			{
				nodeRoot.ReIndexRecursive();
			}
		}
	}
}

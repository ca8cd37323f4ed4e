using System;
using System.Collections;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.TabStripControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A panel of tabs: the top level of a tab strip, or the sub tabs of a tab.
	/// </summary>
	[Serializable]
	public class TabPanel : TabNode
	{
		private TabItemCollection m_ticItems;
		private string m_sPanelCSSClass = TabPanelDefaults.PanelCSSClass;

		public TabPanel() : this(null)
		{
		}

		public TabPanel(IItemHost iHost) : base(iHost)
		{
			m_ticItems = new TabItemCollection(this);
		}

		/// <summary>
		/// The tabs of the panel.
		/// </summary>
		public TabItemCollection Items
		{
			get { return m_ticItems; }
		}

		public override IList SubNodes
		{
			get { return m_ticItems; }
			set
			{
				m_ticItems.Clear();
				foreach (TabStripItem tsiItem in value)
				{
					m_ticItems.Add(tsiItem);
				}
			}
		}

		/// <summary>
		/// Whether the panel is the top level of its strip.
		/// </summary>
		public bool IsRoot
		{
			get { return null == ParentNode; }
		}

		/// <summary>
		/// The tab whose sub tabs the panel holds; null for the top level.
		/// </summary>
		public TabStripItem ParentItem
		{
			get { return ParentNode as TabStripItem; }
		}

		public string PanelCSSClass
		{
			get { return m_sPanelCSSClass; }
			set { m_sPanelCSSClass = value; }
		}

		/// <summary>
		/// The layout of the panel's tabs: its tab's child layout, or one inherited from the tabs
		/// above it, or the strip's.
		/// </summary>
		public TabLayout GetInheritChildItemsLayout()
		{
			for (TabStripItem tsiItem = ParentItem; null != tsiItem; tsiItem = tsiItem.ParentNode.ParentItem)
			{
				if (TabLayout.Inherit != tsiItem.ChildLayout)
				{
					return tsiItem.ChildLayout;
				}
			}
			return TabStrip.ChildLayout;
		}
	}
}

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

		#region Scrolling

		/// <summary>
		/// The images of the panel's scroll buttons: the strip's.
		/// </summary>
		public string ScrollUpImage { get { return TabStrip.ScrollUpImage; } }
		public string ScrollUpImageHover { get { return TabStrip.ScrollUpImageHover; } }
		public string ScrollDownImage { get { return TabStrip.ScrollDownImage; } }
		public string ScrollDownImageHover { get { return TabStrip.ScrollDownImageHover; } }
		public string ScrollLeftImage { get { return TabStrip.ScrollLeftImage; } }
		public string ScrollLeftImageHover { get { return TabStrip.ScrollLeftImageHover; } }
		public string ScrollRightImage { get { return TabStrip.ScrollRightImage; } }
		public string ScrollRightImageHover { get { return TabStrip.ScrollRightImageHover; } }

		/// <summary>
		/// The URL of a scroll button's own image (under the strip's image base): the left or
		/// right one of a horizontal panel, the up or down one of a vertical; empty when none.
		/// </summary>
		public string GetScrollImagePath(bool bScrollUp, bool bHover, bool bHorizontal)
		{
			string sImage;
			if (bHorizontal)
			{
				sImage = bScrollUp ? (bHover ? ScrollLeftImageHover : ScrollLeftImage) : (bHover ? ScrollRightImageHover : ScrollRightImage);
			}
			else
			{
				sImage = bScrollUp ? (bHover ? ScrollUpImageHover : ScrollUpImage) : (bHover ? ScrollDownImageHover : ScrollDownImage);
			}
			return Utilities.IsStringEmpty(sImage) ? string.Empty : Utilities.MakeImageURL(TabStrip.ImageBaseURL, sImage);
		}

		#endregion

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

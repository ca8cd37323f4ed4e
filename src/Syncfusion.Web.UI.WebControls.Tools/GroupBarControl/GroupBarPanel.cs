using System;
using System.Collections;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// A panel of group bar items: the top level (the groups), or the items of a group. The
	/// items of a group scroll (between an up and a down button) when the group bar scrolls.
	/// </summary>
	[Serializable]
	public class GroupBarPanel : GroupBarNode, IVerticalScrollPanel
	{
		private GroupBarItemCollection m_gicItems;
		private string m_sControlPanelCSSClass = GroupBarItemDefaults.ControlPanelCSSClass;
		private bool m_bExpanded;
		private bool m_bScrollingEnabled = GroupBarDefaults.ScrollingEnabled;

		public GroupBarPanel() : this(null)
		{
		}

		public GroupBarPanel(IItemHost iHost) : base(iHost)
		{
			m_gicItems = new GroupBarItemCollection(this);
		}

		public GroupBarItemCollection Items
		{
			get { return m_gicItems; }
		}

		public override IList SubNodes
		{
			get { return m_gicItems; }
			set
			{
				m_gicItems.Clear();
				foreach (GroupBarItem gbiItem in value)
				{
					m_gicItems.Add(gbiItem);
				}
			}
		}

		/// <summary>
		/// The item whose sub items the panel holds; null for the top level.
		/// </summary>
		public GroupBarItem ParentItem
		{
			get { return ParentNode as GroupBarItem; }
		}

		public string ControlPanelCSSClass
		{
			get { return m_sControlPanelCSSClass; }
			set { m_sControlPanelCSSClass = value; }
		}

		/// <summary>
		/// Whether the panel shows: the top level always, a group's items while it is expanded.
		/// </summary>
		public bool Expanded
		{
			get { return null == ParentItem ? m_bExpanded : ParentItem.Expanded; }
			set { m_bExpanded = value; }
		}

		#region IVerticalScrollPanel

		/// <summary>
		/// Whether the panel's items scroll: the group bar's setting for a group's items.
		/// </summary>
		public bool ScrollingEnabled
		{
			get { return (null == ParentItem || null == GroupBar) ? m_bScrollingEnabled : GroupBar.ScrollingEnabled; }
			set { m_bScrollingEnabled = value; }
		}

		public string ScrollUpLook
		{
			get { return GroupBar.ScrollUpLook; }
			set { GroupBar.ScrollUpLook = value; }
		}

		public string ScrollDownLook
		{
			get { return GroupBar.ScrollDownLook; }
			set { GroupBar.ScrollDownLook = value; }
		}

		public string ScrollUpImage
		{
			get { return GroupBar.ScrollImageUp; }
			set { GroupBar.ScrollImageUp = value; }
		}

		public string ScrollUpImageHover
		{
			get { return GroupBar.ScrollImageUpHover; }
			set { GroupBar.ScrollImageUpHover = value; }
		}

		public string ScrollDownImage
		{
			get { return GroupBar.ScrollImageDown; }
			set { GroupBar.ScrollImageDown = value; }
		}

		public string ScrollDownImageHover
		{
			get { return GroupBar.ScrollImageDownHover; }
			set { GroupBar.ScrollImageDownHover = value; }
		}

		public Unit ScrollHeight
		{
			get { return GroupBar.ScrollHeight; }
			set { GroupBar.ScrollHeight = value; }
		}

		/// <summary>
		/// The URL of a scroll button's own image (under the group bar's image base); empty for
		/// none.
		/// </summary>
		public string GetScrollImagePath(bool bFirstImg, bool bIsHoverImg)
		{
			string sImage = bFirstImg ? (bIsHoverImg ? ScrollUpImageHover : ScrollUpImage) : (bIsHoverImg ? ScrollDownImageHover : ScrollDownImage);
			return Utilities.IsStringEmpty(sImage) ? string.Empty : Utilities.MakeImageURL(GroupBar.ImageBaseURL, sImage);
		}

		#endregion
	}
}

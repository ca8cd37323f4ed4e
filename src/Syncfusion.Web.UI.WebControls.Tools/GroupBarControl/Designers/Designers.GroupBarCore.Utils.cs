using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers
{
	/// <summary>
	/// Builds <see cref="GroupbarCore"/> structures such as panel and group bar items.
	/// </summary>
	internal class GroupBarBuilder
	{
		/// <summary>
		/// Creates the most appropriate panel for this destination menu control.
		/// </summary>
		/// <param name="emtMenuType">the enum specifying the type of menu we want to have </param>
		/// <param name="mnParentNode">can be used to specify this panel's parentwhen we're creating submenus at design time  </param>
		/// <param name="iHost">
		/// the host for the item we want to create. Should be provided in most cases so that the item
		/// can ask the host questions, such as the type of menu we're assigned to.
		/// </param>
		public static MenuNodeContainerBase CreatePanel(
			GroupBarType emtMenuType, 
			MenuNode mnParentNode, 
			IItemHost iHost)
		{			
			// Assumes the factory returns a container for panels; otherwise mnp is null while mn
			// still gets linked to the parent.
			MenuNode mn = GroupItemFactory.GetPredefinedGroupItem(emtMenuType, GroupItemType.Panel, iHost);			
			MenuNodeContainerBase mnp = mn as MenuNodeContainerBase;

			// add it to the parent panel if possible
			if (mnParentNode != null) 
			{	
				// Both links are set so the node knows its parent and the parent shows the panel
				// as its submenu.
				mn.ParentNode = mnParentNode;	//make sure we're being told about
				mnParentNode.SubMenu = mnp;
			}

			return mnp;
		}


		/// <summary>
		/// Creates the most appropriate GroupBarMenuItem for this menu.
		/// </summary>
		/// <param name="emtMenuType">the enum specifying the type of menu we want to have </param>
		/// <param name="iContainer">a place to add this item in the hierarchy </param>
		/// <param name="nIdx">specifies a position for insertion into a collection  </param>
		/// <param name="iHost">
		/// the host for the item we want to create. Should be provided in most cases so that the item
		/// can ask the host questions, such as the type of menu we're assigned to.
		/// </param>
		public static MenuNode CreateGroupBarItem(
			GroupBarType emtMenuType, 
			IMenuItemContainer iContainer, 
			int nIdx,
			IItemHost iHost)
		{			
		    MenuNode mn = GroupItemFactory.GetPredefinedGroupItem(emtMenuType, GroupItemType.GroupItem, iHost);
		    MenuNode mngp = mn;

			// With no container the item is only created, not added to any hierarchy.
			if (iContainer != null) 
			{					
				iContainer.InsertItem(mn, nIdx);
			}

			return mngp;
		}
		/// <summary>
		/// Creates the most appropriate GroupBarMenuItem for this menu.
		/// </summary>
		/// <param name="emtMenuType">the enum specifying the type of menu we want to have </param>
		/// <param name="iContainer">a place to add this item in the hierarchy </param>
		/// <param name="iHost">
		/// the host for the item we want to create. Should be provided in most cases so that the item
		/// can ask the host questions, such as the type of menu we're assigned to.
		/// </param>
		public static MenuNode CreateGroupBarItem(
			GroupBarType emtMenuType, 
			IMenuItemContainer iContainer,			
			IItemHost iHost)
		{
			// An index of -1 is passed on to InsertItem as the insertion position.
			return CreateGroupBarItem(emtMenuType, iContainer, -1, iHost);
		}

		internal void BuildEmpty(GroupBarType eType, out GroupbarCore gBar) 
		{
			// create a core with empty data
			gBar = new GroupbarCore();

			// The new core acts as the host, so the panel is built for it before the tree is made
			// from that panel.
			MenuNode mn = CreatePanel(eType, null, gBar);
			gBar.CreateTree(mn);			
		}
	}
}

/*
 * Item tree for tree views whose type property reports the standard tree view, whatever nodes the
 * tree holds.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.ComponentModel.Design;

using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Utils
{
	[Serializable]
	public class TreeViewItemsTree:MenuItemTree
	{
		public TreeViewItemsTree()
		{}

		#region properties
	
		public TVType tType
		{
			get
			{
				return TVType.StdTreeView;
			}
		}
		
		#endregion
	}
}

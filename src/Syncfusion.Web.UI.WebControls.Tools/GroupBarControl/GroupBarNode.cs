using System;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// A node of a group bar's tree: a panel of items or an item.
	/// </summary>
	[Serializable]
	public abstract class GroupBarNode : HierarchyNode
	{
		protected GroupBarNode()
		{
		}

		protected GroupBarNode(IItemHost iHost) : base(iHost)
		{
		}

		/// <summary>
		/// The group bar the node belongs to.
		/// </summary>
		public GroupBar GroupBar
		{
			get
			{
				IItemHost iHost = Host;
				return (null == iHost) ? null : iHost.GetService(typeof(WebControl)) as GroupBar;
			}
		}

		/// <summary>
		/// The name of the node in the IDs of its elements: its ID, or its unique ID when it has
		/// none.
		/// </summary>
		public string ClientID
		{
			get { return Utilities.IsStringEmpty(ID) ? UniqueID : ID; }
		}
	}
}

using System;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A node of a tab strip's tree: a panel of tabs or a tab.
	/// </summary>
	[Serializable]
	public abstract class TabNode : HierarchyNode
	{
		protected TabNode()
		{
		}

		protected TabNode(IItemHost iHost) : base(iHost)
		{
		}

		/// <summary>
		/// The tab strip the node belongs to.
		/// </summary>
		public TabStrip TabStrip
		{
			get
			{
				IItemHost iHost = Host;
				return (null == iHost) ? null : iHost.GetService(typeof(WebControl)) as TabStrip;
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

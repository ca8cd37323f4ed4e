using System;
using System.Runtime.Serialization;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// The core of a tree view: its tree of nodes, whether its nodes keep sorted, its looks (it
	/// makes them, as the tree's factory) and the services its renderer asks the tree for.
	/// </summary>
	[Serializable]
	internal class TreeViewCore : CommonControlCore, IFactory
	{
		private bool m_bSorted;

		public TreeViewCore()
		{
			ItemTree = new TreeViewItemTree(this);
		}

		protected TreeViewCore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Whether nodes put in a collection take their place in the order of their texts (or of
		/// the tree's node sorter).
		/// </summary>
		public bool Sorted
		{
			get { return m_bSorted; }
			set { m_bSorted = value; }
		}

		public TreeViewItemCollection Items
		{
			get { return (TreeViewItemCollection)((TreeViewItemTree)ItemTree).Items; }
		}

		#region IFactory

		public Type GetItemType()
		{
			return typeof(TreeViewNode);
		}

		public IObjectWithID CreateItem()
		{
			return new TreeViewNode();
		}

		/// <summary>
		/// The built-in look of a default state (Default or Disabled), or a look of the
		/// collection (Max).
		/// </summary>
		public IItemLook CreateItemLook(DefaultLookItemState iState)
		{
			IItemLook ilLook;
			switch (iState)
			{
				case DefaultLookItemState.Default: ilLook = new TreeViewItemLookDefault(); break;
				case DefaultLookItemState.Disabled: ilLook = new TreeViewItemLookDisabled(); break;
				default: ilLook = new TreeViewItemLook(); break;
			}
			return ilLook;
		}

		public override IItemLookCollection CreateItemLookCollection()
		{
			return new CommonItemLookCollection(this);
		}

		#endregion

		/// <summary>
		/// Besides the core's own services: the ID manager and the templates of the tree.
		/// </summary>
		public override object GetService(Type typeService)
		{
			object oService;
			TreeView tvTree = HostControl as TreeView;
			if (typeof(TreeViewClientIDManager) == typeService)
			{
				oService = new TreeViewClientIDManager(tvTree.ID, tvTree.ClientID, tvTree.UniqueID);
			}
			else if (typeof(ITemplateCollection) == typeService)
			{
				oService = tvTree.Templates;
			}
			else
			{
				oService = base.GetService(typeService);
			}
			return oService;
		}
	}
}

using System;
using System.Runtime.Serialization;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// The core of a group bar (of the GroupBar built on the hierarchy-control base): its tree of
	/// panels and items, its looks (it makes them, as the group bar's factory), and the services
	/// its renderers ask the group bar for.
	/// </summary>
	[Serializable]
	internal class GroupBarCore : CommonControlCore, IFactory
	{
		public GroupBarCore()
		{
			ItemTree = new GroupBarItemTree(this);
		}

		protected GroupBarCore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public GroupBarItemCollection Items
		{
			get { return ((GroupBarItemTree)ItemTree).RootPanel.Items; }
		}

		private GroupBar GroupBar
		{
			get { return HostControl as GroupBar; }
		}

		#region IFactory

		public Type GetItemType()
		{
			return typeof(GroupBarItem);
		}

		public IObjectWithID CreateItem()
		{
			return new GroupBarItem();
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
				case DefaultLookItemState.Default: ilLook = new GroupBarItemLookDefault(); break;
				case DefaultLookItemState.Disabled: ilLook = new GroupBarItemLookDisabled(); break;
				default: ilLook = new GroupBarItemLook(); break;
			}
			return ilLook;
		}

		public override IItemLookCollection CreateItemLookCollection()
		{
			return new GroupBarItemLookCollection(this);
		}

		#endregion

		/// <summary>
		/// Besides the core's own services: the resource and script managers and the templates of
		/// the group bar.
		/// </summary>
		public override object GetService(Type typeService)
		{
			object oService;
			if (typeof(GroupBarWebResourceManager) == typeService)
			{
				oService = GroupBar.ResourceManager;
			}
			else if (typeof(GroupBarClientScriptManager) == typeService)
			{
				oService = GroupBar.ClientScriptManager;
			}
			else if (typeof(ITemplateCollection) == typeService)
			{
				oService = GroupBar.Templates;
			}
			else
			{
				oService = base.GetService(typeService);
			}
			return oService;
		}
	}
}

using System;
using System.Runtime.Serialization;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using ToolBarResourceManager = Syncfusion.Web.UI.WebControls.Tools.ToolBar.ToolBarResourceManager;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
	/// <summary>
	/// The core of a toolbar (of the ToolBarControl generation): its items, its looks (it makes
	/// them, as the toolbar's factory), and the services its renderers ask the toolbar for.
	/// </summary>
	[Serializable]
	internal class ToolBarCore : CommonControlCore, IFactory
	{
		[NonSerialized]
		private HtmlRendererFactory m_hrfRendererFactory;

		public ToolBarCore()
		{
			ItemTree = new ToolBarItemTree(this);
		}

		protected ToolBarCore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public ToolBarItemCollection Items
		{
			get { return (ToolBarItemCollection)((ToolBarItemTree)ItemTree).Items; }
		}

		private ToolBar ToolBar
		{
			get { return HostControl as ToolBar; }
		}

		#region IFactory

		public Type GetItemType()
		{
			return typeof(ToolBarItem);
		}

		public IObjectWithID CreateItem()
		{
			return new ToolBarItem();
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
				case DefaultLookItemState.Default: ilLook = new ToolBarItemLookDefault(); break;
				case DefaultLookItemState.Disabled: ilLook = new ToolBarItemLookDisabled(); break;
				default: ilLook = new ToolBarItemLook(); break;
			}
			return ilLook;
		}

		public override IItemLookCollection CreateItemLookCollection()
		{
			return new ToolBarItemLookCollection(this);
		}

		#endregion

		/// <summary>
		/// Besides the core's own services: the renderers' factory, the resource and script
		/// managers and the templates of the toolbar.
		/// </summary>
		public override object GetService(Type typeService)
		{
			object oService;
			if (typeof(HtmlRendererFactory) == typeService)
			{
				if (null == m_hrfRendererFactory)
				{
					m_hrfRendererFactory = new HtmlRendererFactory();
				}
				oService = m_hrfRendererFactory;
			}
			else if (typeof(ToolBarResourceManager) == typeService)
			{
				oService = ToolBar.ResourceManager;
			}
			else if (typeof(ToolBarClientScriptManager) == typeService)
			{
				oService = ToolBar.ClientScriptManager;
			}
			else if (typeof(ITemplateCollection) == typeService)
			{
				oService = ToolBar.Templates;
			}
			else
			{
				oService = base.GetService(typeService);
			}
			return oService;
		}
	}

	/// <summary>
	/// The toolbar's script object manager: SF_ToolBarControl, made by the script the toolbar
	/// renders.
	/// </summary>
	internal class ToolBarClientScriptManager : Syncfusion.Web.UI.WebControls.Shared.Common.CommonClientScriptManager
	{
		public ToolBarClientScriptManager(System.Web.UI.Control ctrlHost) : base(ctrlHost, null)
		{
			CreateDefinitionCode = true;
			AddCreateCodeToConstructor = false;
		}

		public override string GetScriptObjectClass()
		{
			return "SF_ToolBarControl";
		}
	}
}

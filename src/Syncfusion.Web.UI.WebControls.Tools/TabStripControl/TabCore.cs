using System;
using System.Runtime.Serialization;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using BrowserCapabilities = Syncfusion.Web.UI.WebControls.Shared.Common.BrowserCapabilities;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// The core of a tab strip: its tree of panels and tabs, its looks (it makes them, as the
	/// strip's factory), and the services its renderers ask the strip for.
	/// </summary>
	[Serializable]
	internal class TabCore : CommonControlCore, IFactory
	{
		[NonSerialized]
		private HtmlRenderingFactory m_hrfRenderingFactory;

		public TabCore()
		{
			base.ItemTree = new TabItemTree(this);
		}

		protected TabCore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public new TabItemTree ItemTree
		{
			get { return (TabItemTree)base.ItemTree; }
		}

		private TabStrip TabStrip
		{
			get { return HostControl as TabStrip; }
		}

		#region IFactory

		public Type GetItemType()
		{
			return typeof(TabStripItem);
		}

		public IObjectWithID CreateItem()
		{
			return new TabStripItem();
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
				case DefaultLookItemState.Default: ilLook = new TabStripItemLookDefault(); break;
				case DefaultLookItemState.Disabled: ilLook = new TabStripItemLookDisabled(); break;
				default: ilLook = new TabStripItemLook(); break;
			}
			return ilLook;
		}

		public override IItemLookCollection CreateItemLookCollection()
		{
			return new TabStripItemLookCollection(this);
		}

		#endregion

		/// <summary>
		/// Besides the core's own services: the renderers' factory, the ID, resource and script
		/// managers, the browser and the templates of the strip.
		/// </summary>
		public override object GetService(Type typeService)
		{
			object oService;
			TabStrip tsStrip = TabStrip;
			if (typeof(HtmlRenderingFactory) == typeService)
			{
				if (null == m_hrfRenderingFactory)
				{
					m_hrfRenderingFactory = new HtmlRenderingFactory();
				}
				oService = m_hrfRenderingFactory;
			}
			else if (typeof(ClientIDManager) == typeService)
			{
				oService = new ClientIDManager(tsStrip.ID, tsStrip.ClientID, tsStrip.UniqueID);
			}
			else if (typeof(TabStripWebResourceManager) == typeService)
			{
				oService = tsStrip.ResourceManager;
			}
			else if (typeof(TabClientScriptManager) == typeService)
			{
				oService = tsStrip.ClientScriptManager;
			}
			else if (typeof(BrowserCapabilities) == typeService)
			{
				oService = new BrowserCapabilities(tsStrip.Page.Request);
			}
			else if (typeof(ITemplateCollection) == typeService)
			{
				oService = tsStrip.Templates;
			}
			else
			{
				oService = base.GetService(typeService);
			}
			return oService;
		}
	}
}

using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Base class for all renderers. Handles pre rendering (resource requests), but the renderers
	/// themselves are responsibile for drawing the appropriate output.
	/// </summary>
	internal abstract class RendererBase
	{
		/// <summary>
		/// Base class holds on to parent control (the one whose Render or Render functions were used to instantiate
		/// this class), and the designer or host control. All renderers will retrieve a service provider during Init().
		/// The service provider aggregates the core provider, and the designer host's service provider. All provide
		/// various levels of service ranging from item data (e.g., TreeNode) to item look data to rendering resource services 
		/// like Style, Button, Checkbox, Image and miscellaneous (graphics) support.
		/// </summary>
		private WebControl m_wcHost;
		private IItemHost m_iServiceProvider;
		private WebResourceManager m_wrmResourceManager;
		private PreRenderingContext m_prcPreRenderingContext;
		private RenderingContext m_rcRenderingContext;

		/// <summary>
		/// Perform pre rendering dervied class do what it must here for every rendering pass.
		/// </summary>
		/// <param name="prcContext">Used for registered resources.</param>
		public abstract void PreRender(PreRenderingContext prcContext);
		/// <summary>
		/// Rendering of result.
		/// </summary>
		/// <param name="rcContext"></param>
		public abstract void Render(RenderingContext rcContext);
		/// <summary>
		/// Base class cotr. Maintains host control reference, retrieves a service provider and instantiates
		/// web resource related objects.
		/// </summary>
		/// <param name="mHost"></param>
		public RendererBase(Menu mHost)
		{
			m_wcHost = mHost;
			// The service provider is the host menu's MenuCore, so the renderer sees the host's
			// item data only through that core.
			m_iServiceProvider = mHost.MenuCore;
			Page pagenatrControl = m_wcHost.Page;
			// All three objects share the host's Page and one resource manager, so resources
			// registered in pre-rendering are visible when rendering.
			m_wrmResourceManager = new MenuWebResourceManager(pagenatrControl);
			m_prcPreRenderingContext = new PreRenderingContext(pagenatrControl, m_wrmResourceManager);
			m_rcRenderingContext = new RenderingContext(pagenatrControl, m_wrmResourceManager);
		}
		/// <summary>
		/// Returns the menu control (WebControls.WebControl type) out of testing convenience.
		/// </summary>
		protected WebControl Control
		{
			get
			{
				return m_wcHost;
			}
		}
		/// <summary>
		/// Service provider used by derived classes.
		/// </summary>
		protected IItemHost ItemHost
		{
			get
			{
				return m_iServiceProvider;
			}
		}
		/// <summary>
		/// The service provider maybe a designer of the menu. Doesn't work with client side data at all.
		/// </summary>
		protected IMenuRenderingData MenuRenderingData
		{
			get
			{
				// Returns null when the provider does not implement this interface; callers must
				// check for null.
				return m_iServiceProvider as IMenuRenderingData;
			}
		}
		/// <summary>
		/// The service provider provider may be the menu core instance. Works with server side data.
		/// </summary>
		protected IMenuGenericData MenuGenericData
		{
			get
			{
				// Returns null when the provider does not implement this interface.
				return m_iServiceProvider as IMenuGenericData;
			}
		}
		/// <summary>
		/// Pre rendering context used to create rendering resource dependencies.
		/// </summary>
		public PreRenderingContext PreRenderingContext
		{
			get
			{
				return m_prcPreRenderingContext;
			}
		}
		/// <summary>
		/// Rendering context used to actually draw the rendering results.
		/// </summary>
		public RenderingContext RenderingContext
		{
			get
			{
				return m_rcRenderingContext;
			}
		}
		/// <summary>
		/// ConstructorParams are the set of deciding factors used in choosing which client side renderer to
		/// instantiate. Listed are generic items, efficient as of this version for time and space to initialize
		/// this object. Feel free to expand this class to include more / less items and also to index into a collection
		/// of additional factors as well, rather than waging a one-to-one relationship between rendering template items
		/// and the members of this class.
		/// 
		/// If you desire to add a template element, note that only ASCX documents current templates can be represented.
		/// </summary>
		public class ConstructorParams
		{
			/// <summary>
			/// This count must match both arrays below and the renderer constructor's parameter
			/// list, which currently takes a single Menu.
			/// </summary>
			private const int c_nParamCount = 1;
			private Menu m_mHost;

			public Menu Host
			{
				set
				{
					m_mHost = value;
				}
			}
			/// <summary>
			/// Types of the parameters that will be passed to the constructor of the client side renderer derived
			/// from RendererBase.
			/// </summary>
			public Type[] ParamTypes
			{
				get
				{
					// This uses the runtime type of the host, so a renderer constructor found by
					// these types must accept that exact Menu subtype. Host must be set before
					// this is read, or GetType() throws NullReferenceException.
					Type[] typeArray = 
						new Type[c_nParamCount] { m_mHost.GetType() };
					return typeArray;
				}
			}
			/// <summary>
			/// Currently passing in only the parent control (Menu).
			/// </summary>
			public object[] ParamVals
			{
				get
				{
					// The order and count here must match ParamTypes, because the two arrays are
					// used together to call the same constructor.
					object[] objs = new object[c_nParamCount] { m_mHost };
					return objs;
				}
			}
		}
	}
}

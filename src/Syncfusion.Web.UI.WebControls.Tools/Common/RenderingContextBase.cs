/*
 * Context objects handed to every render step of the panelbar. The base keeps the host page and a
 * WebResourceManager, building one from the page when none is supplied; PreRenderingContext adds
 * nothing to it. RenderingContext adds the output writer, the nearest panel item structure, and a
 * stack of controls being rendered whose top is mirrored in CurrentControl, so each
 * PushCurrentControl must be matched by one PopCurrentControl in nesting order.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	// class RenderingContextBase
	// ------------------------------------------------------------------------
	// A class that provides useful information whilst rendering the panelbar.
	// An instance of this object type is used as a holder for parameter to every
	// method call that gets called during the render process.
	//
	// --------------------------------
	internal class RenderingContextBase
	{
		// private variables
		private System.Web.UI.Page m_pageHost = null;
		private WebResourceManager m_wrmResourceManager = null;

		
			// --------------------------------
		/// <summary>
		/// Constructor for class RenderingContextBase
		/// </summary>
		/// <param id="pageHost"></param>
		/// <returns></returns>
		public RenderingContextBase(System.Web.UI.Page pageHost, WebResourceManager wrmResourceManager)
		{
			m_pageHost = pageHost;
			// A null manager is replaced by a new one bound to the page, so WebResources is never
			// null after construction.
			if(wrmResourceManager == null)
			{
				m_wrmResourceManager = new WebResourceManager(pageHost);
				return;
			}
			// A supplied manager is kept as given, so contexts built with the same manager share
			// it.
			m_wrmResourceManager = wrmResourceManager;
		}

		// property Page
		// --------------------------------
		// Gets the Page instance that hosts this panelbar control (that is the
		// page passed to this renderer from the renderingcontext instance that
		// was instantiated.
		//
		// --------------------------------
		internal System.Web.UI.Page Page
		{
			get
			{
				return m_pageHost;
			}
		}
		// property WebResources
		// --------------------------------
		// Gets the WebResourceManager instance that is managing the web resources
		// for this control (such as javascript code, images, or html)
		//
		// --------------------------------
		internal WebResourceManager WebResources
		{
			get
			{
				return m_wrmResourceManager;
			}
		}

	} // class RenderingContextBase


	// class PreRenderingContext
	// ------------------------------------------------------------------------
	// A class that provides useful information whilst pre-rendering the 
	// panelbar. This render base contains a reference to the WebResourceManager
	// instance this was the object that passed to the prerendering context,
	// the PreRenderingContext class instance, that was instantiated.
	//
	// --------------------------------
	internal class PreRenderingContext : RenderingContextBase
	{
		// --------------------------------
		/// <summary>
		/// Constructor for class PreRenderingContext
		/// </summary>
		/// <param id="pageHost"></param>
		/// <returns></returns>
		public PreRenderingContext(System.Web.UI.Page pageHost, WebResourceManager wrmResourceManager) : base(pageHost, wrmResourceManager)
		{

		}


	} // class PreRenderingContext


	// class RenderingContext
	// ------------------------------------------------------------------------
	// A class that provides useful information whilst rendering the panelbar.
	// An instance of this object type is used as a holder for parameter to every
	// method call that gets called during the render process.
	//
	// --------------------------------
	internal class RenderingContext : RenderingContextBase
	{
		// private variables
		private System.Web.UI.HtmlTextWriter	m_htwOutput = null;

		
		/// <summary>
		/// Cached copy of the stack top, kept in step by the push and pop methods so CurrentControl
		/// need not peek.
		/// </summary>
		private System.Web.UI.Control			m_ctrlCurrent = null;
		/// <summary>
		/// The constructor pushes a null entry first, so after balanced pops CurrentControl falls
		/// back to null rather than failing.
		/// </summary>
		private System.Collections.Stack		m_stControlStack = null;

		// used to ensure that render code gets access to the nearest PanelItemStructure
		// instance. Set, then un-set after the panel item is rendered.
		private IPanelItemStructure				m_iPanelItemStructure = null;

		// --------------------------------
		/// <summary>
		/// Constructor for class RenderingContext
		/// </summary>
		/// <param id="pageHost"></param>
		/// <returns></returns>
		public RenderingContext(System.Web.UI.Page pageHost, WebResourceManager wrmResourceManger) : base(pageHost, wrmResourceManger)
		{
			m_stControlStack = new System.Collections.Stack();
			// Without this entry the first PopCurrentControl would empty the stack and its Peek
			// would throw InvalidOperationException.
			PushCurrentControl(null);
		}

		// property CurrentControl
		// --------------------------------
		// Gets the control that is currently being rendered I.E. the control
		// that is at the top of the control stack.
		//
		// --------------------------------
		public System.Web.UI.Control CurrentControl
		{
			get
			{
				return m_ctrlCurrent;
			}
		}

		// property Output
		// --------------------------------
		// Gets or sets the writer that the rendered output is written to
		//
		// --------------------------------
		public System.Web.UI.HtmlTextWriter Output
		{
			get
			{
				return m_htwOutput;
			}
			set
			{
				// Not set by the constructor, so it stays null until a caller assigns a writer.
				m_htwOutput = value;
			}
		}
		// property CurrentPanelItemStructure
		// --------------------------------
		// Gets or sets the nearest panel item structure being rendered
		//
		// --------------------------------
		public IPanelItemStructure CurrentPanelItemStructure
		{
			get
			{
				return m_iPanelItemStructure;
			}
			set
			{
				// Plain assignment with no stack behind it, so a nested item overwrites the outer
				// value unless the caller restores it.
				m_iPanelItemStructure = value;
			}
		}
		// method PushCurrentControl
		// --------------------------------
		// Pushs the passed in control onto the stack of rendering controls that
		// are being rendered within the control (in our case the control hierarchy
		// within an available panelitem.
		//
		// ----------------------------------
		public void PushCurrentControl(System.Web.UI.Control ctrl)
		{
			m_stControlStack.Push(ctrl);
			// Example: after the constructor, Push(a) and then Push(b), the stack holds null, a, b
			// and CurrentControl is b.
			m_ctrlCurrent = ctrl;
		}

		// method PopCurrentControl
		// --------------------------------
		// Pops the currently active rendering control off of the rendering control
		// stack.
		//
		// --------------------------------
		public void PopCurrentControl()
		{
			// Continuing that example, one pop leaves a current and a second leaves null; popping
			// once more removes the sentinel, and Peek throws because the stack is empty.
			m_stControlStack.Pop();
			m_ctrlCurrent = (System.Web.UI.Control)m_stControlStack.Peek();
		}

		

	} // class RenderingContext



}

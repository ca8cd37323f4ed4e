using System.Web;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
    #region RenderingContextBase

    /// <summary>
    /// Base class that should be used for rendering context implementation.
    /// </summary>
    public class RenderingContextBase
    {
        /// <summary>
        /// Constructor that must be overriden by every derived class
        /// </summary>
        /// <param name="pageHost"></param>
        /// <param name="wrmResourceManager"></param>
        public RenderingContextBase(System.Web.UI.Page pageHost, WebResourceManager wrmResourceManager)
        {
            // Any page is accepted here, including null; when no manager is given, one is created
            // for this page.
            m_pageHost = pageHost;
            
            if (wrmResourceManager == null)
            {
                m_wrmResourceManager = new WebResourceManager(pageHost);
            }
            else
            {
                m_wrmResourceManager = wrmResourceManager;
            }
        }

        /// <summary>
        /// Gets host web page that course rendering
        /// </summary>
        internal System.Web.UI.Page Page
        {
            get { return m_pageHost; }
        }

        /// <summary>
        /// Gets object that defines where shared web resource files ( e.g. Java Script files, CSS spreadsheets )
        /// and web control specific images can be found.
        /// </summary>
        /// <remarks>
		/// Every assembly and web control is serialized and cached by "name" of the class
		/// that is located inside. Such approach allows to create Resource Manager that can be 
		/// shared. For example, in case the custom control has internal implementation (
		/// i.e. class of a BaseClass descendant is located inside of "CustomPage.aspx.cs")
		/// the Resource Manager serialize only "default.aspx.cs" mapping so custom client classes
		/// can be recognized even if the custom control will be serialized by name of the Page.
		/// 
		/// Resource Manager also tracks "registered"  Web Control Hyperlink Directives 
		/// and allows to use these links inside both serverside and clientside code as well.
        /// </remarks>
        public WebResourceManager WebResources
        {
            get { return m_wrmResourceManager; }
        }

        //--------------------------------------

        System.Web.UI.Page m_pageHost           = null;
        WebResourceManager m_wrmResourceManager = null;
    }
    #endregion

    //====================================================================

    #region PreRenderingContext

    /// <summary>
    /// Rendering context object that can be used to customize rendering behaviors
    /// and dependes
    /// </summary>
    public class PreRenderingContext : RenderingContextBase
    {
        /// <summary>
        /// Construct pre-rendering context instance.
        /// </summary>
        /// <param name="pageHost"></param>
        /// <param name="wrmResourceManager"></param>
        public PreRenderingContext(System.Web.UI.Page pageHost, WebResourceManager wrmResourceManager)
            :
            base(pageHost, wrmResourceManager)
        {
        }
    }
    #endregion

    //====================================================================

    #region RenderingContext

    /// <summary>
    /// Base class that should be used for rendering context implementation.
    /// </summary>
    public class RenderingContext : RenderingContextBase
    {
        /// <summary>
        /// Construct rendering context instance.
        /// </summary>
        /// <param name="pageHost">Web Page that hosts current control. Space for Web Resources Manager</param>
        /// <param name="wrmResourceManager">Resource manager instance that will be used inside
        /// of this rendering context.</param>
        public RenderingContext(System.Web.UI.Page pageHost, WebResourceManager wrmResourceManager)
            :
            base(pageHost, wrmResourceManager)
        {
            // A null is pushed first as a base entry, so CurrentControl is null until a control is
            // pushed, and popping back to the base uses Peek on that null.
            m_stControlStack = new System.Collections.Stack();
            // Each push needs a matching pop; popping the base entry empties the stack, and the
            // Peek in PopCurrentControl then throws.
            PushCurrentControl(null);
        }

        /// <summary>
        /// Pushes current control on the top of a control stack.
        /// </summary>
        /// <param name="ctrl"></param>
        public void PushCurrentControl(System.Web.UI.Control ctrl)
        {
            m_stControlStack.Push(ctrl);
            m_ctrlCurrent = ctrl;
        }

        /// <summary>
        /// Pops current control from the control stack.
        /// </summary>
        public void PopCurrentControl()
        {
            m_stControlStack.Pop();
            // The control below the popped one becomes current again, so nested rendering goes
            // back to the enclosing control.
            m_ctrlCurrent = (System.Web.UI.Control)m_stControlStack.Peek();
        }

        /// <summary>
        /// Gets current control to be rendered or null of no deriving was yet performed.
        /// </summary>
        public System.Web.UI.Control CurrentControl
        {
            get
            {
                return m_ctrlCurrent;
            }
        }


        /// <summary>
        /// Gets or sets rendering output.
        /// </summary>
        public System.Web.UI.HtmlTextWriter Output
        {
            get { return m_htwOutput; }
            set { m_htwOutput = value; }
        }


        /// <summary>
        /// Gets or sets current autoformat being used.
        /// </summary>
        public virtual CommonAutoFormatBase CurrentAutoFormat
        {
            get { return m_cafAutoformat; }
            set { m_cafAutoformat = value; }
        }

        //--------------------------------------

        System.Collections.Stack m_stControlStack               = null;
        System.Web.UI.Control m_ctrlCurrent                     = null;
        System.Web.UI.HtmlTextWriter m_htwOutput                = null;
        CommonAutoFormatBase m_cafAutoformat                    = null;
    }
    #endregion
}

/*
 * Keeps the host WebControl and the IItemHost taken from its Core for derived renderers. It builds
 * the pre-rendering and rendering contexts lazily through overridable factory methods, then caches
 * them. Each context captures the WebResourceManager value current at its first access, so that
 * property has to be set before either context is read; later changes do not reach a context that
 * is already cached. ConstructorParams wraps the host control as parallel one-element type and
 * value arrays.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Permissions;
using System.Web;
using System.Web.SessionState;
using System.Resources;

using Syncfusion;
using Syncfusion.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared;
using static Syncfusion.Web.UI.CSSManager;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// Represents the base class of objects form layout which inherits from <see cref="Syncfusion.Web.UI.WebControls.Shared.Common.CommonRendererBase"/>.
	/// </summary>    
	internal abstract class RendererBase : CommonRendererBase
	{
		///<summary>
		///Represents the constructor parameters.
		///</summary>
        public class ConstructorParams
        {
            /// <summary>
            /// The arrays built by ParamTypes and ParamVals each hold one element, matching this
            /// count.
            /// </summary>
            private const int c_nParamCount = 1;            
            private HierarchyControl m_ctrlHost;

            ///<summary>
            ///Sets the Host property.
            ///</summary>
            public HierarchyControl Host 
            { 
                // Host is write-only and has to be set before ParamTypes is read, otherwise
                // GetType on the null field throws a NullReferenceException.
                set 
                {
                    m_ctrlHost = value;
                }
            }

            ///<summary>            
            ///Gets the ParamTypes array.
            ///</summary>
            public Type[] ParamTypes
            {
                get
                {
                    // The runtime type of the host is stored, so for a subclass of
                    // HierarchyControl the array holds that subclass type rather than
                    // HierarchyControl itself.
                    Type[] arrParamTypes = {m_ctrlHost.GetType()};

                    return arrParamTypes;
                }
            }

            ///<summary>            
            ///Gets the ParamVals array.
            ///</summary>
            public object[] ParamVals
            {
                get
                {
                    // Keeps the same order as ParamTypes, so index 0 of both arrays describes the
                    // same host.
                    object[] arrParamVals = {m_ctrlHost};
                    
                    return arrParamVals;
                }
            }
        }

		//======================================================
		#region Fields
		//======================================================

		private WebControl		m_wcHost;
        /// <summary>
        /// Holds the host's Core, read once in the constructor; ItemHost returns it as is and
        /// ControlCore casts it.
        /// </summary>
        private IItemHost       m_iServiceProvider;

        private BrowserCapabilities m_bcBrowserCaps;
        private WebResourceManager  m_wrmResourceManager;

        private PreRenderingContext m_prcPreRenderingContext;
        private RenderingContext    m_rcRenderingContext;

        #endregion

		//======================================================
		#region Constructors/Destructors
		//======================================================
		/// <summary>
		/// Initializes a new instance of the RendererBase Class.
		/// </summary>
		public RendererBase(HierarchyControl ctrlHost) : base(ctrlHost)
		{
			m_wcHost = ctrlHost;
            // A later change to the host's Core does not reach this renderer, because only the
            // value seen at construction is kept.
            m_iServiceProvider = ctrlHost.Core;
		}

        #endregion
						
		//======================================================
		#region Public properties
		//======================================================
		protected WebControl Control
		{
			get
			{
				return m_wcHost;
			}
		}


        protected IItemHost        ItemHost
        {
            get
            {
                return m_iServiceProvider;
            }
        }

        protected ControlCore   ControlCore
        {
            get
            {
                // The as-cast yields null when Core implements IItemHost but is not a ControlCore,
                // so callers such as UseDefaultCSS in HtmlRendererBase depend on Core really being
                // a ControlCore.
                ControlCore ccControlCore = m_iServiceProvider as ControlCore;

                return ccControlCore;
            }
        }

        /// <summary>
        /// Gets the pre rendering context.
        /// </summary>
        /// <value>The pre rendering context.</value>
        public PreRenderingContext PreRenderingContext
        {
            get
            {
                // Created on first access and reused for the renderer's lifetime; overriding
                // CreatePreRenderingContext changes what gets cached here.
                if(m_prcPreRenderingContext == null)
                {
                    m_prcPreRenderingContext = CreatePreRenderingContext();
                }

                return m_prcPreRenderingContext;
            }
        }

        /// <summary>
        /// Gets the rendering context.
        /// </summary>
        /// <value>The rendering context.</value>
        public RenderingContext RenderingContext
        {
            get
            {
                if(m_rcRenderingContext == null)
                {
                    m_rcRenderingContext = CreateRenderingContext();
                }

                return m_rcRenderingContext;
            }
        }

        /// <summary>
        /// Gets or sets the browser caps.
        /// </summary>
        /// <value>The browser caps.</value>
        protected BrowserCapabilities      BrowserCaps
        {
            get
            {
                return m_bcBrowserCaps;
            }
            set
            {
                m_bcBrowserCaps = value;
            }
        }

        /// <summary>
        /// Gets or sets the web resource manager.
        /// </summary>
        /// <value>The web resource manager.</value>
        protected WebResourceManager       WebResourceManager
        {
            get
            {
                return m_wrmResourceManager;
            }
            set
            {
                m_wrmResourceManager = value;
            }
        }

		//======================================================		
		#endregion
		
		//======================================================
		#region Protected methods
		//======================================================

        protected virtual PreRenderingContext CreatePreRenderingContext()
        {
            // Passes whatever WebResourceManager holds right now, which is null if the setter has
            // not run yet.
            return new PreRenderingContext(Control.Page, WebResourceManager);
        }

        protected virtual RenderingContext CreateRenderingContext()
        {
            // Built as HierarchyControlRenderingContext rather than the base type, so that
            // CurrentAutoFormat can be set before it is returned.
            HierarchyControlRenderingContext rcRenderingContext = new HierarchyControlRenderingContext(Control.Page, WebResourceManager);

            // Only hosts implementing IAutoFormat get an auto format; for other hosts
            // CurrentAutoFormat keeps the value the context constructor gave it.
            if(Control is IAutoFormat)
            {
                IAutoFormat iAutoFormat = Control as IAutoFormat;

                rcRenderingContext.CurrentAutoFormat = iAutoFormat.GetCurrentAutoFormat();
            }

            return rcRenderingContext;
        }
        #endregion
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using System.Web.UI.HtmlControls;

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
    /// <summary>
    /// CommonControlBaseImpl class provides standard implementation for all interfaces used by ControlBase.
    /// </summary>
    /// <typeparam name="TControl"></typeparam>
    public class CommonControlBaseImpl<TControl> : ICommonControlBase, IScriptProviderService, IAjaxResourceProvider, IScriptControl
        where TControl : Control, ICommonControlBase
    {
        private List<ScriptReference> m_arrScriptReferences = null;
        private System.Collections.Hashtable m_htImages = null;
        /// <summary>
        /// This set holds names already added to m_arrScriptReferences, so the same script is never
        /// added twice.
        /// </summary>
        private Hashtable m_htRegisteredScripts = new Hashtable();
        private TControl m_ctlHost = default(TControl);
        private bool m_bClientOnly = false;
        private string m_sScriptObj = "";
        private bool m_bIsScriptControlRegistered = false;

        /// <summary>
        /// Constructor of CommonControlBaseImpl.
        /// </summary>
        /// <param name="ctrlHost">The control instance that is implementing the ControlBase class.This will be used to provide attributes for ScriptControl extenders.</param>
        public CommonControlBaseImpl(TControl ctrlHost)
        {
            m_ctlHost = ctrlHost;
            // The handlers are hooked only if the host already has a Page when this object is
            // constructed. If it is created before the control is added to a page, neither handler
            // is ever attached and the control is never registered as a script control.
            if (m_ctlHost.Page != null)
            {
                m_ctlHost.PreRender += this.OnPreRender;
                m_ctlHost.Page.PreRenderComplete += this.OnPreRenderComplete;
            }
        }

        private void OnPreRender(Object sender, EventArgs e)
        {
            if (m_ctlHost.Visible && (m_ctlHost.Page != null))
            {
                this.EnsureRegisterScriptControl();
            }
        }

        /// <summary>
        /// Descriptors are registered only if PreRender registered the control. A control hidden at
        /// PreRender, or one whose registration failed, gets no descriptors even if it is visible
        /// later.
        /// </summary>
        private void OnPreRenderComplete(Object sender, EventArgs e)
        {
            //Register the script descriptors in OnPreRenderComplete to make sure we don't generate any more script for this control.
            if (m_ctlHost.Visible && (m_ctlHost.Page != null))
            {
                if (m_bIsScriptControlRegistered)
                    Utilities.RegisterScriptDescriptors<TControl>(m_ctlHost);
            }
        }

        /// <summary>
        /// the object name of the client object instance created by the control. 
        /// For example, if ScriptObjectName is set to ControlID, you can then use "var objControl = $find(this.ScriptObjectName);" to get the client object instance.
        /// </summary>
        public string ScriptObjectName
        {
            get
            {
                // The name is computed once and cached. After that, later changes to the host's
                // ClientObjectId or ClientID are not reflected. An empty value is recomputed on
                // the next read.
                if (Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty(m_sScriptObj))
                {
                    m_sScriptObj = Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty(m_ctlHost.ClientObjectId)
                        ? CommonClientScriptManager.BuildScriptObjectName(m_ctlHost.ClientID)
                        : m_ctlHost.ClientObjectId;
                }
                return m_sScriptObj;
            }
        }

        /// <summary>
        /// Indicates whether the control is client-only. If yes, no server side ViewState information is exchanged between AJAX client and server.
        /// </summary>
        public bool ControlClientOnly
        {
            get
            {
                // The control counts as client-only whenever the host has ViewState disabled, even
                // if the flag was set to false.
                return m_bClientOnly || !m_ctlHost.EnableViewState;
            }
            set
            {
                m_bClientOnly = value;
            }
        }

        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
        {
            return this.GetScriptDescriptors();
        }

        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
        {
            return this.GetScriptReferences();
        }

        /// <summary>
        /// Used for implementation of IScriptControl.GetScriptDescriptors. 
        /// </summary>
        /// <returns>The list of scripts to be included into the rendering.</returns>
        public List<System.Web.UI.ScriptDescriptor> GetScriptDescriptors()
        {
            List<System.Web.UI.ScriptDescriptor> descriptors = new List<System.Web.UI.ScriptDescriptor>();

            CommonScriptControlDescriptor descriptor = DescribeComponent();
            descriptors.Add(descriptor);

            return descriptors;
        }

        /// <summary>
        /// Used for implementation of IScriptControl.GetScriptReferences.
        /// </summary>
        /// <returns>The list of script references that are to be included in the rendering.</returns>
        public List<ScriptReference> GetScriptReferences()
        {
            // Returns null, not an empty list, when the host is hidden or no script has been
            // registered.
            List<ScriptReference> scripts = null;
            if (m_ctlHost.Visible)
            {
                scripts = m_arrScriptReferences;
            }
            return scripts;
        }

        /// <summary>
        /// Use RegisterControlScriptReference to add new script reference into the script control.
        /// </summary>
        /// <param name="script">The script reference instance.</param>
        public void RegisterControlScriptReference(ScriptReference script)
        {
            // Script names are de-duplicated, so a second reference with the same Name is ignored
            // even if its path or assembly differs. The list is created lazily and stays null
            // until the first script is added.
            string sKey = String.IsNullOrEmpty(script.Name) ? (script.Path ?? String.Empty) : script.Name;
            if (m_htRegisteredScripts[sKey] == null)
            {
                if (m_arrScriptReferences == null)
                    m_arrScriptReferences = new List<ScriptReference>();

                m_arrScriptReferences.Add(script);
                m_htRegisteredScripts[sKey] = new object();
            }
        }

        #region ICommonControlBase members
        string ICommonControlBase.ClientObjectId
        {
            get
            {
                return this.ScriptObjectName;
            }
            set
            {
                // A value set here overrides the cached name. An empty value makes the getter fall
                // back to the host's ClientObjectId or ClientID again.
                m_sScriptObj = value;
            }
        }

        /// <summary>
        /// Always returns true for ControlBase class.
        /// </summary>
        public bool RefreshNeedsScript
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Used for implemenation of ICommonControlBase.GetCallbackResultScript
        /// </summary>
        /// <returns>The client script to refresh whole control.</returns>
        public string GetCallbackResultScript()
        {
            // This rebuilds the descriptor from scratch, so both describe events fire again on
            // every callback.
            CommonScriptControlDescriptor descriptor = this.DescribeComponent();            
            string sScript = descriptor.GetCallbackScript();
            return sScript;
        }
        #endregion

        /// <summary>
        /// Describes the callback wrapper instance.
        /// </summary>
        public delegate void BeforeDescribeComponentHandler(object sender, BeforeDescribeComponentEventArgs e);

        /// <summary>
        /// Represents the base EventArgs wrapper class.
        /// </summary>
        public class BaseDescribeComponentEventArgs
        {
            private TControl m_crlHost = default(TControl);
            /// <summary>
            /// Represents the base EventArgs wrapper class, ie; BaseDescribeComponentEventArgs.
            /// </summary>
            /// <param name="host"></param>
            public BaseDescribeComponentEventArgs(TControl host)
            {
                m_crlHost = host;
            }
            /// <summary>
            /// Returns the Host Control.
            /// </summary>
            public TControl HostControl
            {
                get
                {
                    return m_crlHost;
                }
            }
        }
        /// <summary>
        /// Event data wrapper class for describer.
        /// </summary>
        public class BeforeDescribeComponentEventArgs : BaseDescribeComponentEventArgs
        {
            public BeforeDescribeComponentEventArgs(TControl host)
                : base(host)
            { }
        }

        /// <summary>
        /// Describes the callback wrapper Instance.
        /// </summary>
        public delegate void DescribeComponentHandler(object sender, DescribeComponentEventArgs e);

        /// <summary>
        /// Event data wrapper class for describer.
        /// </summary>
        public class DescribeComponentEventArgs : BaseDescribeComponentEventArgs
        {
            private CommonScriptControlDescriptor m_descriptor;
            public DescribeComponentEventArgs(TControl host, CommonScriptControlDescriptor descriptor)
                : base(host)
            {
                m_descriptor = descriptor;
            }

            public CommonScriptControlDescriptor Descriptor
            {
                get
                {
                    return m_descriptor;
                }
            }
        }

        /// <summary>
        /// Fires when a new wrapper instance is described.
        /// </summary>
        public event DescribeComponentHandler ComponentDescribed;
        /// <summary>
        ///  Fires before creating a new wrapper instance.
        ///  Use this event to define a new callback
        ///  wrapper if Control is going to return another value than string.
        /// </summary>
        public event BeforeDescribeComponentHandler BeforeComponentDescribed;

        /// <summary>
        /// Changes the callback wrapper before describer call.
        /// This method raises the BeforeComponentDescribed ControlBase event.
        /// </summary>
        protected virtual void OnBeforeComponentDescribed()
        {
            if (BeforeComponentDescribed != null)
            {
                BeforeComponentDescribed(this, new BeforeDescribeComponentEventArgs(m_ctlHost));
            }
        }

        /// <summary>
        /// Changes the callback wrapper.
        /// This method raises the ComponentDescribed ControlBase event.
        /// </summary>
        /// <param name="descriptor">Instance of the describer.</param>
        protected virtual void OnComponentDescribed(CommonScriptControlDescriptor descriptor)
        {
            if (ComponentDescribed != null)
            {
                ComponentDescribed(this,
                    new DescribeComponentEventArgs(m_ctlHost, descriptor));
            }
        }

        /// <summary>
        /// Used for registering the Each Embedded image URL from DLL, with this unique URL.
        /// </summary>
        /// <param name="sImageURL">A unique URL to use.</param>
        public virtual void SetupImageRegistration(string sImageURL)
        {
            // Image URLs are stored as keys with null values, so registering the same URL twice
            // keeps only one entry. Empty URLs are ignored.
            if (!Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty(sImageURL))
            {
                if (m_htImages == null)
                    m_htImages = new System.Collections.Hashtable(64);
                m_htImages[sImageURL] = null;
            }
        }

        /// <summary>
        /// Used for registering the Embedded image URL from DLL, with these unique URLs.
        /// </summary>
        /// <param name="htResourceImages">Hashtable with unique URLs to use.</param>
        public virtual void SetupImageRegistration(Hashtable htResourceImages)
        {
            foreach (DictionaryEntry oEntry in htResourceImages)
            {
                // Only the values of the passed table are used; the keys are ignored. A null value
                // throws here.
                string sImageURL = oEntry.Value.ToString();
                if (!Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty(sImageURL))
                    SetupImageRegistration(sImageURL);
            }
        }

        /// <summary>
        /// Builds the settings object sent to the browser. BeforeComponentDescribed runs before the
        /// descriptor exists, and ComponentDescribed runs before the fixed properties are added. A
        /// handler's values for "name", "serverId", "clientOnly", "scriptObjectId" or "images" come
        /// before the ones added here.
        /// </summary>
        private CommonScriptControlDescriptor DescribeComponent()
        {
            this.OnBeforeComponentDescribed();

            CommonScriptControlDescriptor descriptor = ScriptObjectBuilder.DescribeComponent(m_ctlHost);

            this.OnComponentDescribed(descriptor);

            descriptor.AddProperty("name", m_ctlHost.UniqueID);
            descriptor.AddProperty("serverId", m_ctlHost.ID);

            // publish feature wrappers
            if (this.ControlClientOnly)
            {
                descriptor.AddProperty("clientOnly", true);
            }

            descriptor.AddProperty("scriptObjectId", this.ScriptObjectName);
            // The images are sent only if at least one image URL was registered. A control with no
            // images sends no "images" property at all, not an empty list.
            if (m_htImages != null)
                descriptor.AddProperty("images", m_htImages.Keys);
            return descriptor;
        }

        /// <summary>
        /// Registers the host with the page's script manager at most once. The flag is set only
        /// after RegisterScriptControl returns, so a failure leaves it false and the next call
        /// tries again.
        /// </summary>
        private void EnsureRegisterScriptControl()
        {
            if (!m_bIsScriptControlRegistered)
            {
                if (m_ctlHost.Page != null)
                {
                    Utilities.VerifyScriptManagerExist(m_ctlHost);

                    // An exception from registration is swallowed. The flag then stays false, so
                    // OnPreRenderComplete does not register descriptors for this control.
                    try
                    {
                        Utilities.RegisterScriptControl<TControl>(m_ctlHost);
                        m_bIsScriptControlRegistered = true;
                    }
                    catch (Exception) { }
                }
            }
        }

    }
}

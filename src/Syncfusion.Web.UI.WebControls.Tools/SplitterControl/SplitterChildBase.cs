/*
 * Base class for splitter children that tie themselves to a host Splitter and render client script
 * data. The host is re-resolved through GetHostControl on each access until LockHostControl
 * freezes it. Property values live in view state, where values equal to their default are removed.
 * OnInit must run first: it creates the CommonControlBaseImpl that all script-interface members
 * delegate to. Its describe event adds the host's client ID to each child's descriptor.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared;
using TypeConverter = System.ComponentModel.TypeConverter;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using System.Drawing.Design;
using Syncfusion.Web.UI.WebControls.Shared.Localization;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
        /// <summary>
        /// Subclasses supply the host through GetHostControl and their pane kind through
        /// SplitterChildType.
        /// </summary>
        public abstract class SplitterChildBase : WebControl, IObjectWithHostControl, IControlWithRootCssClass, ICommonControlBase, IScriptProviderService, IAjaxResourceProvider, IScriptControl
    {
        private Splitter m_spliterHost;

        private bool m_bIsHostControlLocked;

        private ClientScriptDataWriter         m_oDataWriter;
        private SplitPaneBaseClientScriptManager m_mgrScriptManager;
        private CommonControlBaseImpl<SplitterChildBase> m_sfControlImp;

        protected abstract Splitter GetHostControl();

        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Bindable(true)]
        [DefaultValue("")]
        [Description("User-specified ID of client script object.")]
        public string ClientObjectId
        {
            get
            {
                return (string)GetViewStateValue("ClientObjectId", "");
            }
            set
            {
                SetViewStateValue("ClientObjectId", value, "");
            }
        }

        protected internal virtual Splitter HostControl
        {
            get
            {
                // Until locked, each read replaces the cached host with GetHostControl's result,
                // so a value set through the setter lasts only until the next read.
                if (!GetIsHostControlLocked())
                {
                    m_spliterHost = this.GetHostControl();
                }
                return m_spliterHost;
            }
            set
            {
                this.m_spliterHost = value;
            }
        }

        protected internal virtual ClientScriptDataWriter ScriptDataWriter
        {
            get
            {
                if (m_oDataWriter == null)
                {
                    m_oDataWriter = new ClientScriptDataWriter();
                }
                return m_oDataWriter;
            }
        }

        internal abstract ESplitterChildType SplitterChildType { get; }

        internal SplitPaneBaseClientScriptManager ClientScriptManager
        {
            get
            {
                if (m_mgrScriptManager == null)
                {
                    // Created once with the ClientObjectId current at first access; later
                    // ClientObjectId changes do not reach this manager.
                    m_mgrScriptManager = new SplitPaneBaseClientScriptManager(this, ClientObjectId, SplitterChildType);
                }
                return m_mgrScriptManager;
            }
        }

        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            object oValue = ViewState[sKey];
            if (oValue == null)
            {
                oValue = oDefValue;
            }
            return oValue;
        }

        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            // A null or default value clears the key instead of storing it. Example: setting
            // ClientObjectId to "" removes the entry, and GetViewStateValue then returns the ""
            // default again.
            bool bNeedRemove = oValue == null || oValue.Equals(oDefValue);
            if (oValue != null && !bNeedRemove)
            {
                ViewState[sKey] = oValue;
            }
            else
            {
                ViewState[sKey] = null;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // ControlImpl stays null before this runs, so script descriptor and reference calls
            // made earlier would fail.
            m_sfControlImp = new CommonControlBaseImpl<SplitterChildBase>(this);
            m_sfControlImp.ComponentDescribed += this.OnSplitChildScriptDescribed;
        }


        public override void RenderEndTag(HtmlTextWriter writer)
        {
            base.RenderEndTag(writer);

            // The script data attributes are written after the element's closing tag.
            CommonRendererBase.WriteScriptAtributes(this, ScriptDataWriter, ClientScriptManager);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // The root class may itself be the user's CssClass, so it is written here once in
            // place of the base attribute.
            string sRootCss = ((IControlWithRootCssClass)this).GetControlRootCssClass();
            if (!Utilities.IsStringEmpty(sRootCss))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, sRootCss);
            }

            string userClass = this.CssClass;
            if (!Utilities.IsStringEmpty(userClass))
            {
                // CssClass is cleared for the base call so no second class attribute is emitted.
                // Example: CssClass "myPane" with no auto-format writes class="myPane" once, then
                // "myPane" is restored.
                this.CssClass = "";
            }
            base.AddAttributesToRender(writer);
            if (!Utilities.IsStringEmpty(userClass))
            {
                this.CssClass = userClass;
            }

        }

        void IObjectWithHostControl.LockHostControl()
        {
            LockHostControl();
        }

        Splitter IObjectWithHostControl.HostControl
        {
            get
            {
                return this.HostControl;
            }

            set
            {
                this.HostControl = value;
            }
        }
        string IControlWithRootCssClass.GetControlRootCssClass()
        {
            return GetControlRootCssClass();
        }

        protected virtual string GetControlRootCssClass()
        {
            string sRootCss = CssClass;
            // With auto-format on or no CssClass, the class name comes from the host's current
            // auto-format settings; otherwise the user's CssClass is kept.
            if (this.HostControl.UseAutoFormat() || Utilities.IsStringEmpty(sRootCss))
            {
                SplitterAutoFormatSettingBase oAutoFots = this.HostControl.CurrentAutoFormat;
                sRootCss = oAutoFots.GetControlRootCssClassName(this);
            }
            return sRootCss;
        }

        #region Script Reference Support
			bool IScriptProviderService.RefreshNeedsScript
		{
			get { return true; }
		}

			string IScriptProviderService.GetCallbackResultScript()
		{
			string result = ControlImpl.GetCallbackResultScript(); 

			return result;
		}

			System.Collections.Generic.IEnumerable<System.Web.UI.ScriptDescriptor> System.Web.UI.IScriptControl.GetScriptDescriptors()
		{
			System.Collections.Generic.IEnumerable<System.Web.UI.ScriptDescriptor> result = ControlImpl.GetScriptDescriptors();

			return result;
		}
			
			System.Collections.Generic.IEnumerable<System.Web.UI.ScriptReference> System.Web.UI.IScriptControl.GetScriptReferences()
		{
			return ControlImpl.GetScriptReferences();
		}

		protected virtual void OnSplitChildScriptDescribed(object sender, CommonControlBaseImpl<SplitterChildBase>.DescribeComponentEventArgs e)
		{
			// The child runs client-only when either it or its host has view state turned off.
			ControlImpl.ControlClientOnly = !EnableViewState || !HostControl.EnableViewState;
            // This lets the client object find its parent splitter by the host's client ID.
            e.Descriptor.AddProperty("parentSplitControlID", this.HostControl.ClientID);
		}

		internal CommonControlBaseImpl<SplitterChildBase> ControlImpl
		{
			get
			{
				return m_sfControlImp;
			}
		}
        #endregion

        void Syncfusion.Web.UI.WebControls.Shared.Common.IAjaxResourceProvider.RegisterControlScriptReference(ScriptReference script)
        {
            ControlImpl.RegisterControlScriptReference(script);
        }
        protected bool GetIsHostControlLocked()
        {
            return m_bIsHostControlLocked;
        }


        protected virtual void LockHostControl()
        {
            // The host is read before the flag is set so it is resolved one last time and then
            // kept fixed.
            Splitter oUnused = this.HostControl;

            m_bIsHostControlLocked = true;
        }
    }
}

namespace Syncfusion.Web.UI.WebControls.Shared.Common.Designers
{
    #region Used namespaces
    using System;
    using System.Web.Configuration;
    using System.ComponentModel.Design;
    using System.ComponentModel;
    using Syncfusion.Web.UI;
    #endregion

    ///<summary>
    ///	Provides methods(<see cref="AddHttpHandler"/>) to add configuration file handlers within web.config file at design-time.
    ///</summary>
    public class AddHttpHandlerAction
    {
        #region Private members autoproperties

        private System.Type m_type;
        private WebConfigAction m_webConfigAction;
        private string m_sPath = "";

        #endregion

        ///<summary>
        ///	Initializes the action for the specified component, handler path and handler type.
        ///</summary>
        public AddHttpHandlerAction(IComponent component, String path, System.Type type)
        {
            m_sPath = path;
            m_type = type;
            m_webConfigAction = new WebConfigAction(component);
        }

        /// <summary>
        /// Adds an HTTP handler for web.config file.
        ///</summary>
        public void AddHttpHandler()
        {
            // The handler for this path is removed first, so re-running with a different type
            // replaces the entry instead of duplicating it.
            WebConfigAction.RemoveHandler(m_sPath);
            // The success message appears only when AddHandler reports true. The verb "*" must
            // match the one HandlerExists checks.
            if (WebConfigAction.AddHandler(m_sPath, m_type, "*"))
            {
                WebConfigAction.ShowMessage(String.Format("{0} was successfully added to the web.config file", m_sPath));
            }
        }

        ///<summary>
        ///	Gets the value indicating whether an HTTP Handler exists.
        ///</summary>
        public bool HandlerExists
        {
            get
            {
                // The check uses path, type and verb together. A handler on the same path with
                // another type does not count.
                return WebConfigAction.HandlerExists(m_sPath, m_type, "*");
            }
        }

        #region Private Properties


        private WebConfigAction WebConfigAction
        {
            get { return m_webConfigAction; }
        }

        #endregion
    }

    ///<summary>
    ///	Provides methods(<see cref="AddHttpModule"/>) to add configuration file modules within web.config file at design-time.
    ///</summary>
    public class AddHttpModuleAction
    {
        #region Private members autoproperties

        private System.Type m_type;
        private WebConfigAction m_webConfigAction;
        private string m_sName = "";

        #endregion

        ///<summary>
        ///	Initializes the action for the specified component, module name and module type.
        ///</summary>
        public AddHttpModuleAction(IComponent component, String name, System.Type type)
        {
            m_sName = name;
            m_type = type;
            m_webConfigAction = new WebConfigAction(component);
        }

        /// <summary>
        /// Adds an HTTP Module for web.config file.
        ///</summary>
        public void AddHttpModule()
        {
            // The module with this name is removed first, so adding again replaces a module
            // registered under the same name.
            WebConfigAction.RemoveModule(m_sName);
            if (WebConfigAction.AddModule(m_sName, m_type))
            {
                WebConfigAction.ShowMessage(String.Format("{0} was successfully added to the web.config file", m_sName));
            }
        }

        ///<summary>
        ///	Gets the value indicating whether an HTTP Module exists.
        ///</summary>
        public bool ModuleExists
        {
            get
            {
                // Both name and type must match for the module to count as present.
                return WebConfigAction.ModuleExists(m_sName, m_type);
            }
        }

        #region Private Properties


        private WebConfigAction WebConfigAction
        {
            get { return m_webConfigAction; }
        }

        #endregion
    }
}

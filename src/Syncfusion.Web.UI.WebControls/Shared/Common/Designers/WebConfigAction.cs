/*
 * Lets a design-time component register or remove HTTP handlers and modules in the web
 * application's Web.Config. The configuration is opened on first use through the site's
 * IWebApplication service, read-only at first, and reopened writable before any change. Each
 * change follows the same order: make the configuration writable, make sure the system.web section
 * exists, edit its collection, then call TrySave. TrySave reports a failed save through IUIService
 * with a message holding the entry to add or remove by hand. The handler and module sections are
 * cached and cleared whenever the configuration is reopened.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Configuration;
using System.Web.Configuration;
using System.Web.UI.Design;

namespace Syncfusion.Web.UI.WebControls.Shared.Common.Designers
{
    public class WebConfigAction
    {
        #region "Properties"

        protected IComponent Component
        {
            get { return m_iComponent; }
        }

        /// <summary>
        /// Opens the configuration read-only on first access, so lookups such as HandlerExists work
        /// without opening it for writing.
        /// </summary>
        private Configuration Configuration
        {
            get
            {
                //
                // Get default config if it's not initialized.
                //
                if (m_configuration == null)
                {
                    InitConfiguration(true);
                }

                //
                // Return config object here.
                //
                return (m_configuration);
            }
        }

        /// <summary>
        /// If system.web has no httpHandlers section, null is returned and stored, so the next
        /// access looks it up again, for example after EnsureExistSection has added it.
        /// </summary>
        private HttpHandlersSection HttpHandlers
        {
            get
            {
                if (m_httpHandlers == null)
                {
                    ConfigurationSectionGroup systemWeb = Configuration.GetSectionGroup("system.web");
                    m_httpHandlers = (HttpHandlersSection)systemWeb.Sections["httpHandlers"];
                }

                return (m_httpHandlers);
            }
        }

        private HttpModulesSection HttpModules
        {
            get
            {
                if (m_httpModules == null)
                {
                    ConfigurationSectionGroup systemWeb = Configuration.GetSectionGroup("system.web");
                    m_httpModules = (HttpModulesSection)systemWeb.Sections["httpModules"];
                }

                return (m_httpModules);
            }
        }

        /// <remarks>
        //  while we don't change the configuration we should use 
        //  read/only mode becauce such way we can get default configuration 
        //  from the virtual path. Futher, we have to call OpenWebConfiguration method
        //  with false parameter to get real configuration. This uncertainty is connected 
        //  with certain problem if the web site is located on shared internet hosting.
        //  Such provider creates separate config file for each application. 
        //  Since VS.Net IDE was opened at one point, the config is fixed and might be
        //  accessed any time. But, if the user opens another application which is located 
        //  on the same website, we couldn't access to the its config file any more because
        //  it's locked by VS.Net IDE which is running in another process.
        /// </remarks>
        private bool IsReadOnlyConfiguration
        {
            get { return m_isReadOnlyConfiguration; }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Internal message rendering..
        /// </summary>
        internal void ShowMessage(string text)
        {
            // Component.Site must be set; with no IUIService available, the message is silently
            // dropped.
            IUIService uiService = (IUIService)(Component.Site.GetService(typeof(IUIService)));
            if (uiService != null)
                uiService.ShowMessage(text);
        }

        /// <summary>
        /// Any name other than "httpModules" gets an HttpHandlersSection, so only the two names
        /// used by this class give the right section type.
        /// </summary>
        private void EnsureExistSection(string sName)
        {
            ConfigurationSectionGroup systemWeb = Configuration.GetSectionGroup("system.web");

            ConfigurationSection section = systemWeb.Sections[sName];
            if (section == null)
            {
                if (sName == "httpModules")
                    section = new HttpModulesSection();
                else
                    section = new HttpHandlersSection();

                // The cached section field is still null at this point, so the next HttpHandlers
                // or HttpModules access picks up the newly added section.
                systemWeb.Sections.Add(sName, section);
            }
        }

        /// <summary>
        /// Reopens at most once, because InitConfiguration(false) clears the read-only flag. Later
        /// calls keep the same writable object and its unsaved edits.
        /// </summary>
        private void EnsureWritableConfiguration()
        {
            if (IsReadOnlyConfiguration)
            {
                InitConfiguration(false);
            }
        }

        /// <summary>
        /// Called with true from the Configuration getter and with false from
        /// EnsureWritableConfiguration; the IWebApplication service must be available from
        /// Component.Site.
        /// </summary>
        private void InitConfiguration(bool isReadOnly)
        {
            //
            // Get current app context.
            //
            IWebApplication webApp = (IWebApplication)(Component.Site.GetService(typeof(IWebApplication)));

            //
            // We will try to get web.config by this virtual path.
            //
            webApp.GetProjectItemFromUrl("~/Web.Config");

            //
            // Dump all corrent settings.
            //
            this.m_isReadOnlyConfiguration = isReadOnly;
            // The cached sections belong to the previous Configuration object. Without clearing
            // them, edits would go to the old object and Save on the new one would not write them.
            this.m_httpHandlers = null;
            this.m_httpModules = null;

            //
            // Open webconfig for reading or writing.
            //
            this.m_configuration = webApp.OpenWebConfiguration(isReadOnly);
        }

        /// <summary>
        /// Adds the entry without checking for one already present; HandlerExists is the separate
        /// check. Validation is turned off on the new entry.
        /// </summary>
        public bool AddHandler(string path, Type type, string verb)
        {
            EnsureWritableConfiguration();
            EnsureExistSection("httpHandlers");

            HttpHandlers.Handlers.Add(new HttpHandlerAction(path, type.AssemblyQualifiedName, verb, false));

            // The message holds a ready-to-paste add element: {0} is the path, {1} the
            // assembly-qualified type and {2} the verb.
            return TrySave(string.Format("Access to Web.Config is denied. Please, manually add the \"{0}\" HttpHandler. <add path=\"{0}\" verb=\"{2}\" type=\"{1}\" validate=\"false\" />",
                        path, type.AssemblyQualifiedName, verb));
        }

        public bool AddModule(string name, Type type)
        {
            EnsureWritableConfiguration();
            EnsureExistSection("httpModules");
            HttpModules.Modules.Add(new HttpModuleAction(name, type.AssemblyQualifiedName));

            return TrySave(string.Format("Access to Web.Config is denied. Please, manually add the \"{0}\" HttpModule. <add name=\"{0}\" type=\"{1}\" />",
                                                    name, type.AssemblyQualifiedName));
        }

        public bool HandlerExists(string path, Type type, string verb)
        {
            // Reads from whichever configuration is currently open, read-only or writable, without
            // reopening it.
            int currentIndex = HttpHandlers.Handlers.IndexOf(new HttpHandlerAction(path, type.AssemblyQualifiedName, verb, false));

            // The extra Type comparison means an entry found by IndexOf but registered with a
            // different type counts as absent.
            return (currentIndex != -1 && HttpHandlers.Handlers[currentIndex].Type == type.AssemblyQualifiedName);
        }

        public bool ModuleExists(string name, Type type)
        {
            HttpModuleAction module = new HttpModuleAction(name, type.AssemblyQualifiedName);

            return (HttpModules.Modules.IndexOf(module) != -1);
        }

        public void RemoveHandler(string path)
        {
            EnsureWritableConfiguration();

            // Walks backwards so RemoveAt does not shift entries not yet visited. If entries 0 and
            // 2 match, removing 2 first leaves entry 0 at its index.
            for (int i = HttpHandlers.Handlers.Count - 1; i >= 0; i--)
            {
                HttpHandlerAction handler = HttpHandlers.Handlers[i];
                if (handler.Path.Equals(path, StringComparison.InvariantCultureIgnoreCase))
                {
                    HttpHandlers.Handlers.RemoveAt(i);

                    // Saves after each removal, so two matching entries cause two saves and
                    // possibly two messages; the result of TrySave is ignored here.
                    TrySave(string.Format("Access to Web.Config is denied. Please, manually remove the \"{0}\" HttpHandler. <add path=\"{0}\" verb=\"{2}\" type=\"{1}\" validate=\"false\" />",
                                                        path, handler.Type, handler.Verb));
                }
            }
        }

        public void RemoveHandler(string path, Type type, string verb)
        {
            EnsureWritableConfiguration();

            // Only the first matching entry is removed.
            int currentIndex = HttpHandlers.Handlers.IndexOf(new HttpHandlerAction(path, type.AssemblyQualifiedName, verb, false));

            if (currentIndex > -1)
            {
                HttpHandlers.Handlers.RemoveAt(currentIndex);

                TrySave(string.Format("Access to Web.Config is denied. Please, manually remove the \"{0}\" HttpHandler. <add path=\"{0}\" verb=\"{2}\" type=\"{1}\" validate=\"false\" />",
                                                    path, type.AssemblyQualifiedName, verb));
            }
        }

        public void RemoveModule(string name)
        {
            EnsureWritableConfiguration();

            // Backward loop for the same reason as in RemoveHandler(string); module names are
            // compared ignoring case.
            for (int i = HttpModules.Modules.Count - 1; i >= 0; i--)
            {
                HttpModuleAction module = HttpModules.Modules[i];

                if (module.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    HttpModules.Modules.RemoveAt(i);

                    // A failed save shows the module's stored type, which may differ from any type
                    // the caller has in mind.
                    TrySave(string.Format("Access to Web.Config is denied. Please, manually remove the HttpModule <add name=\"{0}\" type=\"{1}\" />",
                                                         name, module.Type));
                }
            }
        }

        public void RemoveModule(string name, System.Type type)
        {
            EnsureWritableConfiguration();

            int currentIndex = HttpModules.Modules.IndexOf(new HttpModuleAction(name, type.AssemblyQualifiedName));

            if (currentIndex > -1)
            {
                HttpModules.Modules.RemoveAt(currentIndex);
                // Same failure message as RemoveModule(string), but it shows the caller's type
                // instead of the stored one.
                TrySave(string.Format("Access to Web.Config is denied. Please, manually remove the HttpModule <add name=\"{0}\" type=\"{1}\" />",
                                                                name, type.AssemblyQualifiedName));
            }
        }

        /// <summary>
        /// Any exception from Save is caught and reported only through ShowMessage, so callers
        /// learn of failure only from the false result. If the configuration is still read-only
        /// here, it is reopened first, and edits made on the read-only object are dropped.
        /// </summary>
        protected bool TrySave(string errorMessage)
        {
            EnsureWritableConfiguration();

            try
            {
                Configuration.Save();
            }
            catch
            {
                ShowMessage(errorMessage);
                return (false);
            }

            return (true);
        }

        #endregion

        //--------------------------------------

        #region "Fields"

        IComponent m_iComponent                 = null;
        /// <summary>
        /// Null until the Configuration getter or EnsureWritableConfiguration opens it.
        /// </summary>
        Configuration m_configuration           = null;
        HttpHandlersSection m_httpHandlers      = null;
        HttpModulesSection m_httpModules        = null;
        
        /// <summary>
        /// We have to be careful with "false" value. Please, see property info.
        /// </summary>
        private bool m_isReadOnlyConfiguration = true;
        
        #endregion

        #region "Constructor"

        /// <summary>
        /// The component must be sited by the time any configuration member or ShowMessage is used,
        /// because both read Component.Site.
        /// </summary>
        public WebConfigAction(IComponent component)
        {
          m_iComponent = component;
        }

        #endregion
    }
}

#region Namespaces

#region System
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Generic;
#endregion

#region UI
using System.Drawing.Design;
#endregion

#region Syncfusion
#endregion

#region Tools

using Syncfusion.Web.UI.WebControls.Tools.Upload.Controls;
using Syncfusion.Web.UI.WebControls.Tools.Upload.Controls.Designers;
using Syncfusion.Web.UI.WebControls.Tools.UploadControl;
using System.Web.Configuration;

#endregion
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.Upload.Controls.Designers
{
	/// <summary>
	/// UploadBoxDesigner Class.
	/// </summary>
	public class UploadBoxDesigner : ControlDesigner
	{
        #region Constants
        /// <summary>
        /// Name under which the module entry is written; RegisterHttpModule removes any entry with
        /// this name before adding, so only one entry with it is kept.
        /// </summary>
        private const string HTTP_HANDLER_PATH = "UploadModule";
        private const string HTTP_HANDLER_TYPE = "Syncfusion.Web.UI.WebControls.Tools.UploadControl.UploadModule";
        private const string SYSTEM_WEB_SECTION = "system.web";
        private const string HANDLERS_SECTION = "httpModules";
        /// <summary>
        /// Path of the httpModules section inside system.web, as passed to
        /// Configuration.GetSection.
        /// </summary>
        private const string HTTP_HANDLERS_SECTION = "system.web/httpModules";

        #endregion

        #region Members

        /// <summary>
        /// Set only when the designer is created outside of document loading, so the registration
        /// prompt appears for a control newly dropped on the page and not for every control read
        /// from markup.
        /// </summary>
        private bool m_bAllowShowMessage;


		#endregion


        #region Properties

        /// <summary>
        /// Gets the host control.
        /// </summary>
        /// <value>The host control.</value>
        public UploadBox HostControl
        {
            get
            {
                // Null when the component is not an UploadBox.
                return( this.Component as UploadBox );
            }
        }


        /// <summary>
        /// Gets the auto formats.
        /// </summary>
        /// <value>The auto formats.</value>
        public override DesignerAutoFormatCollection AutoFormats
        {
            get
            {
                // When the host control has no width, the first auto format gets a width of 360
                // pixels so its preview has a visible size.
                DesignerAutoFormatCollection afsCollection =
                    HostControl.OwnAutoFormatImpl.GetDesignerAutoFormats();

                if ( afsCollection.Count > 0 )
                {
                    if ( HostControl.Width.IsEmpty )
                    {
                        afsCollection[ 0 ].Style.Width = Unit.Pixel( 360 );
                    }
                }

                return afsCollection;
            }
        }


        /// <summary>
        /// Gets the http module entry that describes the upload module
        /// for the web.config file of the current application.
        /// </summary>
        private static HttpModuleAction Action
        {
            get
            {
                // The assembly of UploadModule supplies the full assembly name, so the entry's
                // type string is the module type name, a comma, then that assembly's full name.
                Type httpType = typeof(UploadModule);
                string type = String.Format("{0},{1}", HTTP_HANDLER_TYPE, httpType.Assembly.FullName);
                // A new entry is built on each access, so IndexOf below finds a match only by
                // value.
                return new HttpModuleAction(HTTP_HANDLER_PATH, type);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method is called by the designer host when the designer instance
        /// is being paired with its associated component.  This will occur
        /// once, just after the designer is constructed.  If you need to
        /// do any initialization of the associated component, this is the place to do so.
        /// </summary>
        /// <param name="component">The component this designer is being associated with.</param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // While the root designer is loading, controls come from saved markup, so no prompt is
            // allowed for them.
            if( RootDesigner.IsLoading == false )
            {
                m_bAllowShowMessage = true;
            }
        }

        /// <summary>
        /// Checks in the current application (application in design mode)
        /// if the http module has been registered or not.
        /// </summary>
        /// <returns>True if the http module is registered, otherwise false.</returns>
        private bool IsHttpModuleRegistered()
        {
            IWebApplication webapp = (IWebApplication)GetService( typeof( IWebApplication ) );
            if( webapp != null )
            {
                // Opened read-only, because the check only reads the configuration.
                System.Configuration.Configuration cfgs = webapp.OpenWebConfiguration( true );
                if( cfgs != null )
                {
                    HttpModulesSection modules = (HttpModulesSection)cfgs.GetSection( HTTP_HANDLERS_SECTION );
                    // A site with no httpModules section has the module unregistered.
                    if( modules != null &&				// no modules section?!
                        modules.Modules.IndexOf( Action ) >= 0 )	// Action is in the Modules collection?
                    {
                        return true;
                    }
                }
            }

            // No web application service or configuration also counts as unregistered, which lets
            // the prompt appear.
            return false;
        }


        /// <summary>
        /// Do a actual registration of the http module in the current application.
        /// </summary>
        private void RegisterHttpModule()
        {
            IWebApplication webapp = (IWebApplication)GetService( typeof( IWebApplication ) );
            if( webapp != null )
            {
                // Opened writable, because the section is changed and saved below.
                System.Configuration.Configuration cfgs = webapp.OpenWebConfiguration( false );
                if( cfgs != null )
                {
                    HttpModulesSection modules = (HttpModulesSection)cfgs.GetSection( HTTP_HANDLERS_SECTION );
                    if( modules == null )
                    {
                        // A missing httpModules section is created and added to the system.web
                        // group.
                        modules = new HttpModulesSection();

                        ConfigurationSectionGroup handlers = cfgs.GetSectionGroup( SYSTEM_WEB_SECTION );
                        if( handlers == null )
                        {
                            cfgs.SectionGroups.Add( SYSTEM_WEB_SECTION, new ConfigurationSectionGroup() );
                        }
                        handlers.Sections.Add( HANDLERS_SECTION, modules );
                    }

                    // An older entry with the same name, possibly for another assembly, is dropped
                    // first so that Add does not fail on a duplicate name.
                    modules.Modules.Remove( HTTP_HANDLER_PATH );
                    modules.Modules.Add( Action );

                    // Minimal mode writes only the properties that differ from inherited values.
                    cfgs.Save( System.Configuration.ConfigurationSaveMode.Minimal );
                }
            }
        }

        /// <summary>
        /// This method is called after the control has been parented in the design-time environment.
        /// We check if the http module is registered and if not we ask the user
        /// if he'd like us to register the http module for him.
        /// </summary>
        public override void OnSetParent()
        {
            base.OnSetParent();
            
            // The prompt needs both a newly added control and a missing module entry; answering No
            // leaves the configuration unchanged.
            if( m_bAllowShowMessage && 
                IsHttpModuleRegistered() == false )
            {
                if( MessageBox.Show( "Do you want to automatically register the HttpModule needed by this control" +
                    " in the web.config?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation ) == DialogResult.Yes )
                    RegisterHttpModule();
            }
        }

        #endregion

    }
}

/*
 * Builds stylesheet resource URLs and loads stylesheet text for a ButtonAdv control. The control
 * is passed in at construction, and each method reaches the page through it. GetWebResourceUrl
 * turns a file type, scope and file name into a WebResource URL. GetResourceBodyString picks an
 * embedded stylesheet path by scope, turns it into a URL and loads that URL's body as text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl
{
    public class ButtonAdvWebResourceManager
    {
        /// <summary>
        /// Reference to Web Control
        /// </summary>
        private ButtonAdv m_webControl;
        protected ButtonAdv WebControl
        {
            get
            {
                return this.m_webControl;
            }
        }

        /// <summary>
        /// Reads the control's Page when called, not when the manager is built, so it is only
        /// usable once the control sits in a page.
        /// </summary>
        private Page Page
        {
            get
            {
                return this.m_webControl.Page;
            }
        }
        
        #region Construction & Destruction
        /// <summary>
        /// Constructor, initialization of members of helper
        /// </summary>
        /// <param name="webControl"> Reference to </param>
        public ButtonAdvWebResourceManager( ButtonAdv webControl )
        {
            // A null control is rejected here, so WebControl and Page never need their own null
            // checks.
            if( webControl == null ) throw new ArgumentNullException();

            this.m_webControl = webControl;
        }
        #endregion Construction & Destruction

        #region Methods
        #region File loading methods

        public string GetResourceBodyString( EResourceFileType fileType, EResourceScope scope, string sResourceName )
        {
            //Load resources
            string sName = "";
            ButtonAdv ods = (ButtonAdv)WebControl;
            // Root, Min and Print each add their own folder prefix to the file name. Any other
            // scope leaves sName empty, and that empty string is what gets loaded.
            switch ( scope )
            {
                case EResourceScope.Root:
                    sName = ods.Page.ClientScript.GetWebResourceUrl( typeof( ButtonAdv ), "Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.Stylesheets." + sResourceName );
                    break;
                case EResourceScope.Min:
                    sName = ods.Page.ClientScript.GetWebResourceUrl( typeof( ButtonAdv ), "Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.Stylesheets.Min." + sResourceName );
                    break;
                case EResourceScope.Print:
                    sName = ods.Page.ClientScript.GetWebResourceUrl( typeof( ButtonAdv ), "Syncfusion.Web.UI.WebControls.Shared.ButtonAdv.Stylesheets.Print." + sResourceName );
                    break;
            }

            // The stylesheet body is fetched from the resource URL rather than read straight from
            // the assembly, so the result is whatever that request returns.
            string sBodyString = Utilities.LoadStringAsync( this.Page, sName );

            return sBodyString;
        }

        /// <summary>
        /// Provide URL to Web Resource
        /// </summary>
        /// <param name="scope">Scope of resource(root directory, directory with minimized files or print directory)</param>
        /// <param name="sResourceName">Resource file name</param>
        /// <returns>Url in format WebResource.axd?d=full resource name in assembly&t=resource file type extention</returns>
        public string GetWebResourceUrl( EResourceFileType fileType, EResourceScope scope, string sResourceName )
        {
            //Full resource name
            String sType = this.WebControl.GetType().ToString();
            // The name is the control's runtime type name, the file type, the scope and the file
            // name, joined by hyphens. For example, Min, Min and "ButtonAdv_base.css" give
            // "<type>-Min-Min-ButtonAdv_base.css". A subclass of ButtonAdv yields a different
            // prefix.
            String sName = ( sType + "-" + fileType.ToString() + "-" + scope.ToString() + "-" + sResourceName );

            // typeof(ButtonAdv) fixes which assembly the resource is looked up in, whatever the
            // runtime type is.
            String sUrl = this.WebControl.Page.ClientScript.GetWebResourceUrl( typeof( ButtonAdv ), sName );
            return sUrl;
        }

        #endregion File loading methods
        #endregion Methods
    }
}

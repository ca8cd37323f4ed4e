/*
 * Renders the base text-box control with a button image and a pop-up container. RenderChildren
 * puts the base children in the left cell of a one-row table sized by Width and the button image
 * in the right cell. At run time only, it then writes an absolutely positioned div. The div's
 * visibility follows ShowDropDown and its body comes from the overridable RenderDIVContent. The
 * image and the div carry inline handlers that call the client object named by JScriptWrappedClass
 * with this control's ClientID, and OnRegisterClientScriptBlocks registers the embedded
 * DropDown.js. OnInit stretches the inner text box to the cell width, and the culture source is
 * fixed to FromClient.
 */
using System;
using System.Web.UI;
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// Represents Control which has textBox label and button down with DropDown div.
    /// </summary>
    [ DefaultProperty( "Text" ),
      Common.ClientControlType( "Syncfusion.Web.UI.DropDownControl" ),
      ToolboxItem( false )
    ]
    public class DropDownControl : BaseEditTextBox
    {

        #region Text Constants
        private const string c_sTemlateDropDownScript = "<script language=\"javascript\" src=\"{0}DropDown.js\"></script>";
        /// <summary>
        /// Placeholder {0} receives the focus-out handler built from DEF_EVENT_FOCUSOUT and {1}
        /// receives the CSS display value, "block" or "none", chosen from ShowDropDown.
        /// </summary>
        private const string DEF_DIV_CONTAINER_START_FORMAT = "<div onfocusout='{0}' style='display:{1}; position: absolute; background: white; border:0;'>";
        private const string DEF_DIV_CONTAINER_END = "</div>";
        /// <summary>
        /// Written after the derived content inside the container, so this span is the last child
        /// of the drop-down div.
        /// </summary>
        private const string DEF_SPAN_DYNAMIC = "<span name='dynamic'></span>";
        /// <summary>
        /// DEF_BUTTON_URL is the image used for src and src1, and DEF_BUTTON_URL2 is exposed to the
        /// client only through the src2 attribute.
        /// </summary>
        private const string DEF_BUTTON_URL = "ButtonDown.bmp";
        private const string DEF_BUTTON_URL2 = "ButtonDown2.bmp";
        /// <summary>
        /// {0} is the client class name from JScriptWrappedClass and {1} is the ClientID, so a
        /// class Cls and id dd1 give Cls.OnFocusOut(event, "dd1");.
        /// </summary>
        private const string DEF_EVENT_FOCUSOUT = "{0}.OnFocusOut(event, \"{1}\");";
        /// <summary>
        /// {0} takes Width.ToString(); an empty Width converts to an empty string, giving width=''.
        /// </summary>
        private const string c_sTableDescriptor = "<table cellspacing='0' cellpadding='0' width='{0}'><tr><td width='100%'>";

        #endregion

        #region Default values
        // general
        private const bool c_bDefaultValueShowDropDown = false;

        #endregion

   
        #region Overriden region

        /// <summary>
        /// Returning null means this control declares no user-override culture properties.
        /// </summary>
        protected override System.Collections.Hashtable UserOverrideCultureProperties
        {
            get { return null; }
        }
        
        #endregion

        #region CultureSource region

        /// <summary>
        /// Gets or sets the Culture Source for the DropDownControl.
        /// </summary>
        [Description( "The Current Culture for the DropDownControl." ),
            Browsable( true ),
            RefreshProperties( RefreshProperties.All )]
        public override CultureSourceType CultureSource
        {
            // Reports FromClient whatever has been assigned.
            get
            {
                return CultureSourceType.FromClient;
            }
            // Assignments are ignored, so values from markup or the designer never change what the
            // getter returns.
            set
            {
                //CultureSource property can't be modified in DropDownControl.
            }
        }

        #endregion

        #region ShowDropDown

        private bool m_bShowDropDown;

        /// <summary>
        /// Indicates if it's show dropdown in design mode.
        /// </summary>
        [Category( "Style" ),
        Description( "Indicates if it's show dropdown in design mode." ),
        Browsable(true),
        DesignOnly( true ),
        DefaultValue( c_bDefaultValueShowDropDown )]
        public bool ShowDropDown
        {
            set
            {
                if( m_bShowDropDown != value )
                {
                    m_bShowDropDown = value;
                }
            }
            get
            {
                return m_bShowDropDown;
            }
        }

        /// <summary>
        /// Follows the designer ShouldSerialize convention: the value is persisted only when it is
        /// true, because false matches the DefaultValue.
        /// </summary>
        private bool ShouldSerializeShowDropDown()
        {
            return ShowDropDown;
        }
        /// <summary>
        /// Designer reset restores the false default through the property setter.
        /// </summary>
        private void ResetShowDropDown()
        {
            ShowDropDown = false;
        }

        #endregion

        #region Constructors 

        /// <summary>
        ///  Create Instance of DropDownControl
        /// </summary>
        public DropDownControl()
        {
            
        }

        #endregion

        #region Protected Methods

        protected override void OnInit( EventArgs e )
        {
            base.OnInit( e );
            // Runs after base initialization so the inner text box gets width 100% and fills the
            // left table cell that the table width governs.
            CorrectControlStyle();
        }

        protected override void OnPreRender( EventArgs e )
        {
            base.OnPreRender( e );
        }

        protected override TextBoxClientScriptManagerBase GetClientScriptManager()
        {
            // Supplies the drop-down script manager, bound to this control and its ClientObjectId.
            return new DropDownClientScriptManager( this, ClientObjectId );
        }

        protected override void OnRegisterClientScriptBlocks()
        {
            base.OnRegisterClientScriptBlocks();
            // Called after the base registration so DropDown.js is added on top of the base
            // resources.
            RegisterResourceFiles( Page );
        }

        protected override void RenderChildren( HtmlTextWriter writer )
        {
            
            //Render Table
            writer.Write( string.Format( c_sTableDescriptor, Width.ToString() ) );

            // The base children go into the left cell, which is declared width 100% so it takes
            // all space the button cell does not need.
            base.RenderChildren( writer );
            //Render Button and DDl
            writer.Write( "</td><td>" );
            RenderButton( writer );
            writer.Write( "</td></tr></table>" );
            
            // At design time only the table and button are emitted; the container div is written
            // at run time.
            if( !Utilities.IsDesignTime() )
            {
                RenderDIVContainer( writer );
            }
        }

        #endregion

        #region Protected Virtual Region

        /// <summary>
        /// Each of the three handlers passes the DOM event and ClientID to the matching client
        /// method and returns its result, so a false result cancels the browser's default handling.
        /// </summary>
        protected virtual void RenderButton( HtmlTextWriter writer )
        {
            writer.WriteBeginTag( "img" );
            writer.WriteAttribute( "src", GetResolvedImageFilesPath( DEF_BUTTON_URL ) );
            writer.WriteAttribute( "src1", GetResolvedImageFilesPath( DEF_BUTTON_URL ) );
            writer.WriteAttribute( "src2", GetResolvedImageFilesPath( DEF_BUTTON_URL2 ) );
            writer.WriteAttribute( "onmousedown", string.Format( "return {0}.OnButtonMouseDown( event,'{1}' )", JScriptWrappedClass, ClientID ) );
            writer.WriteAttribute( "onmouseup", string.Format( "return {0}.OnButtonMouseUp( event,'{1}' )", JScriptWrappedClass, ClientID ) );
            writer.WriteAttribute( "ondblclick", string.Format( "return {0}.OnButtonDblClick( event,'{1}' )", JScriptWrappedClass, ClientID ) );
            // WriteBeginTag leaves the tag open, so the closing bracket is written by hand before
            // the end tag.
            writer.Write( '>' );
            writer.WriteEndTag( "img" );
        }

        protected virtual void RenderDIVContainer( HtmlTextWriter writer )
        {
            string eventFocusOut = string.Format( DEF_EVENT_FOCUSOUT, JScriptWrappedClass, ClientID );
            // ShowDropDown true renders the container visible (display:block); the default false
            // renders it hidden.
            string displayDropDown = m_bShowDropDown ? "block" : "none";

            writer.Write( string.Format( DEF_DIV_CONTAINER_START_FORMAT
                , eventFocusOut
                , displayDropDown ) );
            //Render div content
            RenderDIVContent( writer );
            //Add span
            writer.Write( DEF_SPAN_DYNAMIC );

            //add div end
            writer.Write( DEF_DIV_CONTAINER_END );

        }

        /// <summary>
        /// Derived controls override this to write the drop-down body; the base writes fixed text.
        /// </summary>
        protected virtual void RenderDIVContent( HtmlTextWriter writer )
        {
            writer.Write( "DIV Content" );
        }

        #endregion

        #region Helper Methods
        protected void CorrectControlStyle()
        {
            m_textBox.Style.Add( "width", "100%" );
        }

        #endregion

        #region Static methods
        /// <summary>
        /// Static so a page can register the scripts without an instance. It calls the base
        /// registration first, then registers the embedded DropDown.js resource keyed to the
        /// DropDownControl type.
        /// </summary>
        public static void RegisterResourceFiles( Page page )
        {
            BaseEditTextBox.RegisterResourceFiles( page );

            ClientScriptManager csManager = page.ClientScript;

            // The name must match the manifest name of an embedded resource in the assembly that
            // holds DropDownControl.
            csManager.RegisterClientScriptResource( typeof( DropDownControl ), "Syncfusion.Web.UI.WebControls.Shared.Controls.Scripts.DropDown.js" );
        }
        #endregion
        
    }
}

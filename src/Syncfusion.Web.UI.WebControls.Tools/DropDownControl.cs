using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common.Controls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Drop down control that we can see dialog to given control.
	/// </summary>
	[ToolboxItem(false), DefaultProperty("Text")]
	public class DropDownControl : BaseEditTextBox
	{
		/// <summary>
		/// Only read when rendering the pop-up container, where true renders it with display:block
		/// instead of display:none.
		/// </summary>
		private bool m_bShowDropDown = false;

		private const bool c_bDefaultValueShowDropDown = false;

		/// <summary>
		/// The {0} placeholder receives the resolved script folder, so that value must end with a
		/// path separator for the file name to join correctly.
		/// </summary>
		private const string c_sTemlateDropDownScript = "<script language=\"javascript\" src=\"{0}DropDown.js\"></script>";

		/// <summary>
		/// Overrided to pass null to the properties override culture. This properties was undocumented.
		/// </summary>
		protected override System.Collections.Hashtable UserOverrideCultureProperties
		{
			get
			{
				return null;
			}
		}		

		#region public properties
		/// <summary>
		/// Force the base class to use client culture.
		/// </summary>
		[Browsable(true), Description("The Current Culture for the DropDownControl."), RefreshProperties(RefreshProperties.All)]
		public override CultureSourceType CultureSource
		{
			get
			{
				return CultureSourceType.FromClient;
			}
			set
			{
			}
		}

        /// <summary>
        /// Indicates if it's show dropdown in design mode.
        /// </summary>
        [Category("Style"), Description("Indicates if it's show dropdown in design mode."), Browsable(true), DesignOnly(true), DefaultValue(false)]
        public bool ShowDropDown
        {
            get
            {
                return m_bShowDropDown;
            }
            
            set
            {
                if (m_bShowDropDown != value)
                {
                    m_bShowDropDown = value;
                }
            }
        }

        #region reseter method
        /// <summary>
        /// Found by name by the designer to reset ShowDropDown to its default of false.
        /// </summary>
        private void ResetShowDropDown()
        {
            ShowDropDown = false;
        }
        #endregion
        #endregion



		/// <summary>
		/// Default constructor.
		/// </summary>
		public DropDownControl():base()
		{
		}
		#region override

		/// <summary>
		/// Event Handler.
		/// </summary>
		/// <param name="e">Arguments event.</param>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Runs after base initialization so that m_textBox is expected to exist when the width
			// style is added.
			CorrectControlStyle();
		}

        /// <summary>
        /// Event Handler.
        /// </summary>
        /// <param name="e">Arguments event.</param>        
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

		/// <summary>
		/// Should Get Client Script Manager.
		/// </summary>
		/// <returns></returns>
		protected override TextBoxClientScriptManagerBase GetClientScriptManager()
		{
			// Each control gets its own manager keyed by its ClientID and client object id.
			return new DropDownClientScriptManager(this, ClientObjectID);
		}

		/// <summary>
		/// Event Handler
		/// </summary>
		protected override void OnRegisterClientScriptBlocks()
		{
			base.OnRegisterClientScriptBlocks();
			
			// The fixed key "DropDown" makes the script include emit once per page, however many
			// drop-down controls it has.
			if( !(this.Page.IsClientScriptBlockRegistered("DropDown")))
			{
				this.Page.RegisterClientScriptBlock("DropDown", String.Format(c_sTemlateDropDownScript, GetResolvedScriptFilesPath()));
			}		
		}



		/// <summary>
		/// Event Handler.
		/// </summary>
		/// <param name="writer">Writer to draw to.</param>
		protected override void RenderChildren(HtmlTextWriter writer)
		{
			// Opens a one-row table whose first cell takes the full width, so the text box
			// stretches and the button sits in a second cell at its natural size.
			writer.Write( String.Format(c_sTableDescriptor, Width.ToString()) );
			base.RenderChildren (writer);
			writer.Write("</td><td>");			
			RenderButton (writer);
			// Closes the table before the container is written, so the pop-up div follows the
			// table rather than sitting inside a cell.
			writer.Write("</td></tr></table>");

			// The pop-up container is written only outside design time.
			if (!Utilities.IsDesignTime())
			{
				RenderDIVContainer(writer);
			}
		}
		#region rendering
		/// <summary>
		/// {0} is the control's Width as text; an empty Unit gives an empty width attribute.
		/// </summary>
		const string c_sTableDescriptor= "<table cellspacing='0' cellpadding='0' width='{0}'><tr><td width='100%'>";

        
		/// <summary>
		/// Rednders button.
		/// </summary>
		/// <param name="writer"></param>
		protected virtual void RenderButton(HtmlTextWriter writer)
		{
			// The custom src1 and src2 attributes hold the normal and pressed images so client
			// script can swap them; src starts as the normal image.
			writer.WriteBeginTag( "img" );
			writer.WriteAttribute("src", GetResolvedImageFilesPath(DEF_BUTTON_URL));
			writer.WriteAttribute( "src1", GetResolvedImageFilesPath(DEF_BUTTON_URL) );
			writer.WriteAttribute( "src2", GetResolvedImageFilesPath(DEF_BUTTON_URL2) );
			// All three handlers pass this control's ClientID so one shared client class can serve
			// several controls on a page.
			writer.WriteAttribute( "onmousedown", String.Format("return {0}.OnButtonMouseDown( event,'{1}' )", JScriptWrappedClass, this.ClientID) );
			writer.WriteAttribute( "onmouseup", String.Format("return {0}.OnButtonMouseUp( event,'{1}' )", JScriptWrappedClass, this.ClientID) );
			writer.WriteAttribute( "ondblclick", String.Format("return {0}.OnButtonDblClick( event,'{1}' )", JScriptWrappedClass, this.ClientID) );
			// The tag is closed by hand because WriteBeginTag leaves it open for attributes.
			writer.Write( '>' );
			writer.WriteEndTag( "img" );
		}
		
		const string DEF_BUTTON_URL = "ButtonDown.bmp";
		const string DEF_BUTTON_URL2 = "ButtonDown2.bmp";

		const string DEF_DIV_CONTAINER_START_FORMAT = @"<div onfocusout='{0}' style='display:{1}; position: absolute; background: white; border:0;'>";		
		const string DEF_DIV_CONTAINER_END  = "</div>";

		/// <summary>
		/// Renders div container for the results.
		/// </summary>
		/// <param name="writer"></param>
		protected virtual void RenderDIVContainer(HtmlTextWriter writer)
		{
			// Example: with a client class "X" and ClientID "dd1" this gives X.OnFocusOut(event,
			// "dd1");
			String sOnFocusOut = String.Format(DEF_EVENT_FOCUSOUT, JScriptWrappedClass, this.ClientID);
			String sDisplayType = ( m_bShowDropDown ? "block" : "none" ) ; // in design mode dropped down of container is shown

			writer.Write(String.Format(DEF_DIV_CONTAINER_START_FORMAT, sOnFocusOut, sDisplayType));
			RenderDIVContent(writer);
			// The empty span named "dynamic" is always written after the content, even when a
			// subclass overrides RenderDIVContent.
			writer.Write(DEF_SPAN_DYNAMIC);
			writer.Write(DEF_DIV_CONTAINER_END);
		}
		
		private const string DEF_SPAN_DYNAMIC = "<span name='dynamic'></span>";

		private const string DEF_EVENT_FOCUSOUT = "{0}.OnFocusOut(event, \"{1}\");";
		
		/// <summary>
		/// Renders div container's content.
		/// </summary>
		/// <param name="writer"></param>
		protected virtual void RenderDIVContent(HtmlTextWriter writer)
		{
			writer.Write("DIV Content");
		}
		
		#endregion
		#endregion


		/// <summary>
		/// Correct control style to have width of 100 percents.
		/// </summary>
		protected void CorrectControlStyle()
		{
			// Makes the inner text box fill the first table cell written by RenderChildren.
			this.m_textBox.Style.Add("width","100%");
		}		
	}
}

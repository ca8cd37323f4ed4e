using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Represents an Ajax popup control to show the flashing loading images when Ajax update panel executes.
	/// </summary>
	[ToolboxItem(false)]
	[ToolboxData("<{0}:AjaxWaitingPopup runat=\"server\"></{0}:AjaxWaitingPopup>")]
	[System.Drawing.ToolboxBitmap(typeof(Utilities), "ToolboxIcons.AjaxPopup.bmp")]
    [Serializable]
	public class AjaxWaitingPopup : ScriptControl, ISerializable
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the AjaxWaitingPopup class.
		/// </summary>
		public AjaxWaitingPopup()
		{
			// True by default so pages that never set this property keep binding to update panels.
			// The client descriptor sends the value only when it is false.
			WireWithUpdatePanel = true;    // Intially setting it to true for supporting Existing Users
			// An empty string means "use the default": the label shows "Loading..." and no
			// popupString goes to the client. A null value is not treated as empty in either
			// place.
			PopupString = string.Empty;
        }

        /// <summary>
        /// Deserializes the <see cref="AjaxWaitingPopup"/> object from the input <see cref="SerializationInfo"/>.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/>.</param>
        /// <param name="context">The <see cref="StreamingContext"/>.</param>
        protected AjaxWaitingPopup(SerializationInfo info, StreamingContext context)
        {
            // These key names must match the ones written in GetObjectData. GetString and
            // GetBoolean throw if a key is missing.
            PopupId			   = info.GetString("PopupId");
            PopupImageUrl      = info.GetString("PopupImageUrl");
            PopupString        = info.GetString("PopupString");
            WireWithUpdatePanel= info.GetBoolean("WireWithUpdatePanel");
        }
	
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the unique identifier of the popup that displays 
		/// the images when any of the updatepanel is selected.
		/// </summary>
		public string PopupId { get; set; }

		/// <summary>
		/// Gets or sets the text which popup contain.
		/// </summary>
		public string PopupString { get; set; }

		/// <summary>
		/// Gets or sets the image Url for client-side script.
		/// </summary>
		public string PopupImageUrl { get; set; }

		/// <summary>
		/// Gets or sets whether to wire with update panel.
		/// </summary>
		public bool WireWithUpdatePanel { get; set; }
		#endregion

		#region Protected Methods

		/// <summary>
		/// Gets the tag key.
		/// </summary>
		protected override HtmlTextWriterTag TagKey
		{
			get
			{
				// The control renders as a div. The display:none added in CreateChildControls
				// applies to this wrapper, which holds the image and the label.
				return HtmlTextWriterTag.Div;
			}
		}

		/// <summary>
		/// Saves the current view state of the control.
		/// </summary>
		/// <returns></returns>
		protected override object SaveViewState()
		{
			// SaveViewState and LoadViewState both branch on EnableViewState. The flag must have
			// the same value on the postback, or the saved shape will not match what is read back.
			if(EnableViewState)
				return new object[] {
										base.SaveViewState(),
										ViewStateCompressor.SerializeObject(this)
									};
			else
				return base.SaveViewState();
		}

		/// <summary>
		/// Loads the saved state of the object.
		/// </summary>
		/// <param name="savedState"></param>
		protected override void LoadViewState(object savedState)
		{
			if(EnableViewState)
			{
				// Slot 0 holds the base state and slot 1 holds the serialized property string, in
				// the order SaveViewState writes them. Any other state shape is ignored entirely.
				if(savedState != null && savedState is object[])
				{
					object[] state = (object[]) savedState;
					base.LoadViewState(state[0]);
					AjaxWaitingPopup popup = ViewStateCompressor.DeserializeObject<AjaxWaitingPopup>(state[1].ToString());
					PopupId = popup.PopupId;
					PopupString = popup.PopupString;
					PopupImageUrl = popup.PopupImageUrl;
					WireWithUpdatePanel = popup.WireWithUpdatePanel;
				}
			}
			else
				base.LoadViewState(savedState);
		}

		/// <summary>
		/// Override the OnPreRender method
		/// </summary>
		/// <param name="e">An <see cref="EventArgs"/> object that contains the event data.</param>
		protected override void OnPreRender(EventArgs e)
		{
			//// Register client script for jQuery for non AJAX Pageload. 
			WebResourceManager wrManager = new WebResourceManager(this.Page);
			// jQuery is registered before base.OnPreRender, which registers this script control
			// with the ScriptManager.
			wrManager.RegisterJQueryScriptSet();	

			base.OnPreRender(e);
		}

		/// <summary>
		/// Called by the ASP.NET page framework to notify server controls that use composition-based implementation to create any child controls they contain in preparation for posting back or rendering.
		/// This contains client side script which support auto-hide functionality.
		/// </summary>
		protected override void CreateChildControls()
		{
			// At design time no children or hidden style are added, so the designer does not get
			// an invisible box.
			if (!DesignMode)
			{
				// Clearing first means a repeated call does not add a second image and label.
				this.Controls.Clear();

				//Set the display style to None for Initial Page Load.
				this.Style.Add(HtmlTextWriterStyle.Display, "none");				

				//// Add Image Control.
				this.Controls.Add(new Image { ImageUrl = PopupImageUrl, Visible = true, AlternateText = string.Empty });

				//// Add Label Control.
				this.Controls.Add(new Label { Text = (PopupString != string.Empty ? PopupString : "Loading...") });
			}
		}

		#endregion

		#region Interface

		#region Script Members

		/// <summary>
		/// Returns a collection of <see cref="ScriptDescriptor"/> objects that represent ECMAScript (JavaScript) 
		/// client components.
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerable{ScriptDescriptor}"/> collection of <see cref="ScriptDescriptor"/> objects. 
		/// </returns>
		protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors()
		{
            // The type name must match the class defined in the embedded AjaxWaitingPopup.js, or
            // the component will not be created on the client.
            var descriptor = new ScriptControlDescriptor("Syncfusion.Library.Common.AjaxWaitingPopup", ClientID);
			// popupId is always sent, even when it is null.
			descriptor.AddProperty("popupId", PopupId);

			//// Serialize the popup string only if a value is given.
			if (PopupString != string.Empty) descriptor.AddProperty("popupString", PopupString);
			
			////Serialize the wire with update pane only if the value given is false. 
			if (!WireWithUpdatePanel) descriptor.AddProperty("wireWithUpdatePanel", WireWithUpdatePanel);

			yield return descriptor;
		}

		/// <summary>
		/// Returns a collection of <see cref="ScriptReference"/> objects that define script resources 
		/// that the control requires.
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerable{ScriptReference}"/> collection of <see cref="ScriptReference"/> objects. 
		/// </returns>
		protected override IEnumerable<ScriptReference> GetScriptReferences()
		{
			//// Add the popup client side script
			yield return new ScriptReference(Page.ClientScript.GetWebResourceUrl(typeof(AjaxWaitingPopup), "Syncfusion.Web.UI.WebControls.Shared.AjaxPopup.Scripts.AjaxWaitingPopup.js"));

			//// Add the common client side script
			yield return new ScriptReference(Page.ClientScript.GetWebResourceUrl(typeof(AjaxWaitingPopup), "Syncfusion.Web.UI.WebControls.Shared.AjaxPopup.Scripts.common.js"));
		}

		#endregion

		#endregion

		#region ISerializable Members

		/// <summary>
		/// Populates a <see cref="SerializationInfo"/> with the data needed to serialize the target <see cref="AjaxWaitingPopup"/> object.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> to populate with data.</param> 
		/// <param name="context">The destination <see cref="StreamingContext"/> for this serialization</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// These key names are read back by the protected deserialization constructor. Renaming
			// one on either side breaks the round trip.
			info.AddValue("PopupId", PopupId);
			info.AddValue("PopupString", PopupString);
			info.AddValue("PopupImageUrl", PopupImageUrl);
			info.AddValue("WireWithUpdatePanel", WireWithUpdatePanel);       
		}

		#endregion
	}
}

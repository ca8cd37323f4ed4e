/*
 * Renders a div whose visibility follows the upload status of the current postback. On each
 * render, SetupContext reads the status from the upload context, using Unknown when there is no
 * context, and does nothing at design time. It writes that status as a custom attribute. It then
 * hides the div with display:none when a space-separated ShowForStatus attribute exists but does
 * not list that status. Render then either emits attributes and renders normally or, for an
 * Html32TextWriter, renders into a string buffer through an ordinary HtmlTextWriter and copies
 * that markup out.
 */
using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

//-----------------------------------------------------------------------
// SyncFusion shared classes
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.HTML;
using static Syncfusion.Web.UI.CSSManager;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	using Syncfusion.Web.UI.WebControls.Tools.UploadControl;

	#region UploadBar class

	/// <summary>
	/// Div layout for UploadGreenBar
	/// </summary>
	[ParseChildren(false)]
	[PersistChildren(true)]
	internal class UploadBar : WebControl
	{
		private	UploadStatus	m_usStatus			= UploadStatus.Unknown;

		private	const string	c_sTag				= "div";
		private const string	c_sStatusAttribute	= "UploadStatusAttribute";
		private const string	c_sShowForStatusAttribute	= "ShowForStatus";
		
		protected override string TagName
		{
			get{return(c_sTag);}
		}

		private void SetupContext()
		{
			if(Utilities.IsDesignTime() == true)
			{
				return;
			}

			UploadContext	ucContext = UploadContext.GetContextFromPostBack(Context);

			m_usStatus = ((ucContext == null)?
							  UploadStatus.Unknown:
							  ucContext.Status);

			HtmlGenericControlEx.SetCustomAttribute(this,c_sStatusAttribute,m_usStatus.ToString());

			// Handling ShowForStatus attribute
			string sShowForStatus = HtmlGenericControlEx.GetCustomAttribute(this,c_sShowForStatusAttribute);

			// The tokens must match the status name exactly: with ShowForStatus="Unknown", an
			// Unknown status is found and the div stays visible. When the attribute is absent, the
			// div is never hidden here.
			if(sShowForStatus != null)
			{
				// Split the attribute value
				string[] asStatusToShow = sShowForStatus.Split(' ');

				// "Turn off" control if current status is absent in list of showing 
				if(Array.IndexOf(asStatusToShow,m_usStatus.ToString()) == -1)
				{
					HtmlGenericControlEx.SetStyle(
						this,
						CSSStyle.Display,
						CSSEnumProvider.CSSDisplay.None);
				}
			}
		}
		

		protected override void Render(HtmlTextWriter writer)
		{
			// SetupContext runs first so the status attribute and display style are set before any
			// markup is written.
			SetupContext();
			this.EnsureChildControls();

			if(writer is Html32TextWriter)
			{
				StringWriter swContent = new StringWriter();
				HtmlTextWriter htwContent = new HtmlTextWriter(swContent);
				base.Render(htwContent);
				htwContent.Close();
				writer.Write(swContent.ToString());
				return;
			}
			
			AddAttributesToRender(writer);
			
			base.Render (writer);
		}
		
	}

	#endregion UploadBar class
}

using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// An image button that posts a command back to the control it serves: a click posts the
	/// command as the event argument of that control (WControl).
	/// </summary>
	public class ImageButtonControl : ImgButtonControl
	{
		/// <summary>
		/// The command posted back.
		/// </summary>
		public string Command { get; set; }

		/// <summary>
		/// The control the command is posted to.
		/// </summary>
		public WebControl WControl { get; set; }

		protected override void OnBeforeRenderOuterTable( HtmlTextWriter writer )
		{
			base.OnBeforeRenderOuterTable( writer );
			if( WControl != null && Page != null && !string.IsNullOrEmpty( Command ) )
				writer.AddAttribute( HtmlTextWriterAttribute.Onclick, Page.ClientScript.GetPostBackEventReference( WControl, Command ) );
		}
	}
}

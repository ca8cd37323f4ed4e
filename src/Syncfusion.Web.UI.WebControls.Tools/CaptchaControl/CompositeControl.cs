/*
 * Abstract base for web controls that are naming containers and build their children on demand:
 * reading Controls first runs EnsureChildControls.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.CaptchaControl
{
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.ComponentModel;
	using System.ComponentModel.Design;


	[Designer(typeof(Captcha))]
	public abstract class CompositeControl : WebControl, INamingContainer
	{
		public override ControlCollection Controls
		{
			get 
			{
				EnsureChildControls();
				return base.Controls;
			}
		}
	}
}

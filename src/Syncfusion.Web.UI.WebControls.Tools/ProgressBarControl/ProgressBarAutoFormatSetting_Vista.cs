/*
 * Supplies one auto-format look for the progress bar. It lists the four image resources the look
 * uses. For the root and the fill, it sets a CSS background image whose URL the page builds for a
 * web resource of the ProgressBar assembly. The text span's style is not overridden here.
 */
using System.Web.UI;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using static Syncfusion.Web.UI.CSSManager;

namespace Syncfusion.Web.UI.WebControls.Tools.ProgressBarControl
{
	/// <summary>
	/// The Vista look of the progress bar ("Dark Blue"): the background and the filled part drawn
	/// with the Vista images.
	/// </summary>
	internal class ProgressBarAutoFormatSetting_Vista : ProgressBarAutoFormatSettingBase
	{
		public ProgressBarAutoFormatSetting_Vista(IAutoFormat iHost) : base(iHost)
		{
		}

		public override string[] ImagesResourceData
		{
			get
			{
				return new string[] {
					ProgressBarDefaults.AutoFormatImage_VistaBG,
					ProgressBarDefaults.AutoFormatImage_VistaBGItem,
					ProgressBarDefaults.AutoFormatImage_VistaBGLeftPart,
					ProgressBarDefaults.AutoFormatImage_VistaBGRightPart
				};
			}
		}

		public override void SetProgressBarRootStyle(Control ctrlParent)
		{
			HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.BackgroundImage, GetImageUrl(ProgressBarDefaults.AutoFormatImage_VistaBG));
		}

		public override void SetProgressBarStyle(Control ctrlParent)
		{
			HtmlGenericControlEx.SetStyle(ctrlParent, CSSStyle.BackgroundImage, GetImageUrl(ProgressBarDefaults.AutoFormatImage_VistaBGItem));
		}

		private string GetImageUrl(string sResource)
		{
			// Wraps the resource URL in url(...) so that it can be a CSS background-image value;
			// AutoFormatControl must already sit on a page.
			return "url(" + AutoFormatControl.Page.ClientScript.GetWebResourceUrl(typeof(ProgressBar), sResource) + ")";
		}
	}
}

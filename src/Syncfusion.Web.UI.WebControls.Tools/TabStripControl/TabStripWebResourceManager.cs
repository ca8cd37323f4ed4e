using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// The tab strip's script, style sheet and images, embedded in the library.
	/// </summary>
	public class TabStripWebResourceManager : WebResourceManager
	{
		private const string c_sScriptRoot = "Syncfusion.Web.UI.WebControls.Tools.TabStrip.Scripts";
		private const string c_sCSSRoot = "Syncfusion.Web.UI.WebControls.Tools.TabStrip.Css";
		private const string c_sImagesRoot = "Syncfusion.Web.UI.WebControls.Tools.TabStrip.Images";

		public TabStripWebResourceManager(WebControl ctrlHost) : base(ctrlHost)
		{
			SetResourceRoot(EResourceFileType.Scripts, EResourceScope.EmbeddedSpecific, c_sScriptRoot);
			SetResourceRoot(EResourceFileType.CSS, EResourceScope.EmbeddedSpecific, c_sCSSRoot);
			SetResourceRoot(EResourceFileType.Images, EResourceScope.EmbeddedSpecific, c_sImagesRoot);
			// The renderers ask for the strip's own images in the common scope too.
			SetResourceRoot(EResourceFileType.Images, EResourceScope.EmbeddedCommon, c_sImagesRoot);
		}
	}
}

using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// The tree view's script, style sheet and line images, embedded in the library.
	/// </summary>
	public class TreeViewWebResourceManager : WebResourceManager
	{
		private const string c_sScriptRoot = "Syncfusion.Web.UI.WebControls.Tools.TreeView.Scripts";
		private const string c_sCSSRoot = "Syncfusion.Web.UI.WebControls.Tools.TreeView.Css";
		private const string c_sImagesRoot = "Syncfusion.Web.UI.WebControls.Tools.TreeView.Images";

		public TreeViewWebResourceManager(WebControl ctrlHost) : base(ctrlHost)
		{
			SetResourceRoot(EResourceFileType.Scripts, EResourceScope.EmbeddedSpecific, c_sScriptRoot);
			SetResourceRoot(EResourceFileType.CSS, EResourceScope.EmbeddedSpecific, c_sCSSRoot);
			SetResourceRoot(EResourceFileType.Images, EResourceScope.EmbeddedSpecific, c_sImagesRoot);
		}
	}
}

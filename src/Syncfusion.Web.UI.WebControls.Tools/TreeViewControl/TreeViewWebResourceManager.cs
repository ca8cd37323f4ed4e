using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// The tree view's script, style sheets and images, embedded in the library: the built-in
	/// line images, and an image set (a folder of its own) for each auto format.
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

		/// <summary>
		/// The image sets: the built-in line images, and each auto format's images.
		/// </summary>
		public enum TreeViewResourceFiles
		{
			LineImages,
			DefaultAutoFormatLineImages,
			BlackAutoFormatLineImages,
			BlackAndWhiteAutoFormatLineImages,
			BlueXPAutoFormatLineImages,
			BulletAutoFormatLineImages,
			ContactsAutoFormatLineImages,
			EventsAutoFormatLineImages,
			FaqAutoFormatLineImages,
			HayAutoFormatLineImages,
			HelpSystemAutoFormatImages,
			InboxAutoFormatLineImages,
			MSDNAutoFormatLineImages,
			NewsAutoFormatLineImages,
			Office2007BlackAutoFormatLineImages,
			Office2007BlueAutoFormatLineImages,
			Office2007SilverAutoFormatLineImages,
			OliverXPAutoFormatLineImages,
			OutlookAutoFormatLineImages,
			SilverGradientAutoFormatLineImages,
			SilverXPAutoFormatLineImages,
			SunsetAutoFormatLineImages,
			SyncfusionBlueAutoFormatLineImages,
			VistaAutoFormatLineImages,
			WebBlueAutoFormatLineImages,
			WindowXPAutoFormatLineImages,
			WindowsHelpAutoFormatLineImages,
		}

		/// <summary>
		/// The URL of an image of a set: the built-in images at the images' root, a format's in
		/// the folder of its name (BlackAutoFormatLineImages: Black).
		/// </summary>
		public string GetImageUrl(TreeViewResourceFiles eSet, string sImage)
		{
			string sFile = sImage;
			if (TreeViewResourceFiles.LineImages != eSet)
			{
				string sSet = eSet.ToString();
				sFile = sSet.Substring(0, sSet.IndexOf("AutoFormat")) + "." + sImage;
			}
			return GetWebResourceUrl(EResourceFileType.Images, EResourceScope.EmbeddedSpecific, sFile);
		}

		/// <summary>
		/// The URL of an auto format's style sheet (treeview_black.css for Black).
		/// </summary>
		public string GetAutoFormatCSSUrl(string sAutoFormat)
		{
			return GetWebResourceUrl(EResourceFileType.CSS, EResourceScope.EmbeddedSpecific, GetAutoFormatCSSFile(sAutoFormat));
		}

		public static string GetAutoFormatCSSFile(string sAutoFormat)
		{
			return "treeview_" + sAutoFormat.ToLowerInvariant() + ".css";
		}
	}
}

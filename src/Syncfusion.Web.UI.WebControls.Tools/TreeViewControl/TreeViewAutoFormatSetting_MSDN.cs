/*
 * Configures the tree view with lines turned off, using plus.gif as the collapse image, minus.gif
 * as the expand image and leaf.gif for leaves, all from the MSDNAutoFormatLineImages set that
 * GetImagesResourceFiles returns. It also fixes the line image size at 20 by 20 pixels, sets the
 * tvView_MSDN root CSS class, turns on UseAutoFormatLeftImages and ExpandOnRowClick, and turns off
 * AllowReplaceLeftImage. Each value is a constant, so the class keeps no state beyond what the
 * base constructor holds.
 */
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// Represents the TreeView control AutoFormatSetting_MSDN.
	/// </summary>
	/// <exclude/>
	internal class TreeViewAutoFormatSetting_MSDN : TreeViewAutoFormatSettingBase
	{
		#region constructor...
		public TreeViewAutoFormatSetting_MSDN(Shared.Common.IAutoFormat iHost) : base(iHost) { }
		#endregion
		#region overrides...
		private static readonly Unit c_uLineImgageWidth = Unit.Pixel(20);
		private static readonly Unit c_uLineImgageHeight = Unit.Pixel(20);

		private const string c_sControlRootCssClass = "tvView_MSDN";
		private const string c_sCollapseImg = "plus.gif";
		private const string c_sExpandImg = "minus.gif";
		private const string c_sLeafImg = "leaf.gif";
		private const bool c_bShowLines = false;
		/// <summary>
		/// Instance fields, unlike the const strings above; no code here writes them, so
		/// AllowReplaceLeftImage always returns false and ExpandOnRowClick always returns true.
		/// </summary>
		private bool c_bAllowReplaceLeftImage = false;
		private bool c_bExpandOnRowClick = true;
		public override string ControlRootCssClass { get { return c_sControlRootCssClass; } }
		public override TreeViewWebResourceManager.TreeViewResourceFiles GetImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.MSDNAutoFormatLineImages;
		}
		public override bool ShowLines { get { return c_bShowLines; } }
		public override bool ShowVerticalLines { get { return false; } }
		public override bool UseSeparateLineImages_RTL { get { return false; } }
		public override Unit LineImageHeight { get { return c_uLineImgageHeight; } }
		public override Unit LineImageWidth { get { return c_uLineImgageWidth; } }
		public override string CollapseImageUrl { get { return c_sCollapseImg; } }
		public override string ExpandImageUrl { get { return c_sExpandImg; } }
		public override string LeafNodeImageUrl { get { return c_sLeafImg; } }
		public override bool UseAutoFormatLeftImages { get { return true; } }
		public override bool AllowReplaceLeftImage { get { return c_bAllowReplaceLeftImage; } }
		public override bool ExpandOnRowClick { get { return c_bExpandOnRowClick; } }
		#endregion
	}
}

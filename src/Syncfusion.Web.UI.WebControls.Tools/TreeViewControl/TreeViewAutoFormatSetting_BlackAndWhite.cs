/*
 * Gives the tree view a fixed black-and-white look by overriding members of
 * TreeViewAutoFormatSettingBase with constant values: a root CSS class, a line-image resource set,
 * line flags, a line image size and a file name for each line-image slot. No getter computes
 * anything, and the class keeps no state beyond what the base constructor holds from the host. The
 * line-image slots share three files: every Plus slot returns plus.gif, every Minus slot returns
 * minus.gif, and every other slot returns empty.gif.
 */
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// Represents the TreeView control AutoFormatSetting_BlackAndWhite.
	/// </summary>
	/// <exclude/>
	internal class TreeViewAutoFormatSetting_BlackAndWhite : TreeViewAutoFormatSettingBase
	{
		#region constructor...
		/// <summary>
		/// Hands the host straight to the base class and adds no setup of its own.
		/// </summary>
		public TreeViewAutoFormatSetting_BlackAndWhite(Shared.Common.IAutoFormat iHost) : base(iHost) { }
		#endregion
		#region overrides...
		/// <summary>
		/// Static readonly rather than const because Unit is a struct, and C# allows const only for
		/// built-in types and strings; width and height are both 20 pixels.
		/// </summary>
		private static readonly Unit c_sLineImgageWidth = Unit.Pixel(20);
		private static readonly Unit c_sLineImgageHeight = Unit.Pixel(20);

		private const string c_sLineImageEmpty = "empty.gif";
		private const string c_sLineImagePlus = "plus.gif";
		private const string c_sLineImageMinus = "minus.gif";
		private const bool c_sShowLines = true;
		private const string c_sControlRootCssClass = "tvView_BlackWhite";

		public override string ControlRootCssClass
		{
			get { return c_sControlRootCssClass; }
		}

		public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.BlackAndWhiteAutoFormatLineImages;
		}
		/// <summary>
		/// ShowLines is on while ShowVerticalLines is off, so the two flags disagree on purpose for
		/// this format.
		/// </summary>
		public override bool ShowLines { get { return c_sShowLines; } }
		public override bool ShowVerticalLines { get { return false; } }
		public override bool UseSeparateLineImages_RTL { get { return false; } }
		public override Unit LineImageHeight { get { return c_sLineImgageHeight; } }
		public override Unit LineImageWidth { get { return c_sLineImgageWidth; } }
		/// <summary>
		/// The plain Dash, I, Empty, L, R and T slots all resolve to empty.gif, so changing that
		/// one constant changes all six.
		/// </summary>
		public override string LineImageDash { get { return c_sLineImageEmpty; } }
		public override string LineImageDashMinus { get { return c_sLineImageMinus; } }
		public override string LineImageDashPlus { get { return c_sLineImagePlus; } }
		public override string LineImageI { get { return c_sLineImageEmpty; } }
		public override string LineImageEmpty { get { return c_sLineImageEmpty; } }
		public override string LineImageL { get { return c_sLineImageEmpty; } }
		public override string LineImageLMinus { get { return c_sLineImageMinus; } }
		public override string LineImageLPlus { get { return c_sLineImagePlus; } }
		public override string LineImageR { get { return c_sLineImageEmpty; } }
		public override string LineImageRMinus { get { return c_sLineImageMinus; } }
		public override string LineImageRPlus { get { return c_sLineImagePlus; } }
		public override string LineImageT { get { return c_sLineImageEmpty; } }
		public override string LineImageTMinus { get { return c_sLineImageMinus; } }
		public override string LineImageTPlus { get { return c_sLineImagePlus; } }
		#endregion
	}
}

/*
 * Gives the tree view a fixed Windows XP look by overriding members of
 * TreeViewAutoFormatSettingBase with constants: the tvView_WindowsXP root CSS class, the
 * WindowXPAutoFormatLineImages resource set, line flags, a 17 by 20 pixel line image size and a
 * file name for each line-image slot. No getter computes anything, and the class keeps no state
 * beyond what the base constructor holds from the host. The slots share three files: every Plus
 * slot returns plus.gif, every Minus slot returns minus.gif, and every other slot returns
 * empty.gif.
 */
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	/// <summary>
	/// Represents the TreeView control AutoFormatSetting_WindowXP.
	/// </summary>
	/// <exclude/>
	internal class TreeViewAutoFormatSetting_WindowXP : TreeViewAutoFormatSettingBase
	{
		#region constructor...
		/// <summary>
		/// Hands the host straight to the base class and adds no setup of its own.
		/// </summary>
		public TreeViewAutoFormatSetting_WindowXP(Shared.Common.IAutoFormat iHost) : base(iHost) { }
		#endregion
		#region overrides...
		/// <summary>
		/// Static readonly because Unit is a struct and cannot be a C# const; 17 wide by 20 high
		/// makes each line image narrower than it is tall.
		/// </summary>
		private static readonly Unit c_sLineImgageWidth = Unit.Pixel(17);
		private static readonly Unit c_sLineImgageHeight = Unit.Pixel(20);

		private const string c_sLineImageEmpty = "empty.gif";
		private const string c_sLineImagePlus = "plus.gif";
		private const string c_sLineImageMinus = "minus.gif";
		private const bool c_sShowLines = true;
        private const string c_sControlRootCssClass = "tvView_WindowsXP";

		public override string ControlRootCssClass
		{
			get { return c_sControlRootCssClass; }
		}

		public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.WindowXPAutoFormatLineImages;
		}
		/// <summary>
		/// ShowLines is on while ShowVerticalLines is off.
		/// </summary>
		public override bool ShowLines { get { return c_sShowLines; } }
		public override bool ShowVerticalLines { get { return false; } }
		public override bool UseSeparateLineImages_RTL { get { return false; } }
		public override Unit LineImageHeight { get { return c_sLineImgageHeight; } }
		public override Unit LineImageWidth { get { return c_sLineImgageWidth; } }
		/// <summary>
		/// The plain Dash, I, Empty, L, R and T slots all resolve to empty.gif through one
		/// constant.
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

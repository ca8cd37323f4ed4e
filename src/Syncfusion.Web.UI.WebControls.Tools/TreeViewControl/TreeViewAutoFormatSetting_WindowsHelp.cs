using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	#region TreeViewAutoFormatSetting_WindowsHelp
	/// <summary>
	/// Lines are off and the plus and minus images act as the parent node icons, so the expand
	/// state shows in the node icon itself.
	/// </summary>
	internal class TreeViewAutoFormatSetting_WindowsHelp : TreeViewAutoFormatSettingBase
	{

		#region Private static consts for AutoFormat
		private static readonly Unit c_sLineImgageWidth = Unit.Pixel(11);
		private static readonly Unit c_sLineImgageHeight = Unit.Pixel(11);
		private const string c_sLineImageMinus = "minus.gif";
		private const string c_sLineImagePlus = "plus.gif";
		private const string c_sLineImageEmpty = "empty.gif";
		private const string c_sChildLeftImg = "child_img.gif";
		private const string c_sControlRootCssClass = "tvView_WindowsHelp";
		/// <summary>
		/// False here, unlike the other themes, so no connector images are drawn.
		/// </summary>
		private const bool c_bShowLines = false;
		/// <summary>
		/// False, so node-level images cannot replace the theme icons.
		/// </summary>
		private bool c_bAllowReplaceLeftImage = false;
		#endregion

		public TreeViewAutoFormatSetting_WindowsHelp(IAutoFormat iHost) : base(iHost) 
		{
		}

		#region Public properties for AutoFormat
		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCssClass;
			}
		}

		/// <summary>
		/// Node icons, including plus and minus, are resolved inside this image set.
		/// </summary>
		public override TreeViewWebResourceManager.TreeViewResourceFiles GetImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.WindowsHelpAutoFormatLineImages;
		}
		

		public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.WindowsHelpAutoFormatLineImages;
		}

		public override bool ShowLines
		{
			get 
			{
				return c_bShowLines;
			}
		}

		public override Unit LineImageHeight
		{
			get
			{
				return c_sLineImgageHeight;
			}
		}

		public override Unit LineImageWidth
		{
			get
			{
				return c_sLineImgageWidth;
			}
		}

		/// <summary>
		/// Collapsed parents show the plus image and expanded parents the minus image.
		/// </summary>
		public override string CollapseImageUrl
		{
			get
			{
				return c_sLineImagePlus;
			}
		}

		public override string ExpandImageUrl
		{
			get
			{
				return c_sLineImageMinus;
			}
		}

		public override string LeafNodeImageUrl
		{
			get
			{
				return c_sChildLeftImg;
			}
		}

		/// <summary>
		/// Theme icons are always used, since AllowReplaceLeftImage returns false.
		/// </summary>
		public override bool UseAutoFormatLeftImages
		{
			get
			{
				return true;
			}
		}

		public override bool AllowReplaceLeftImage
		{
			get
			{
				return c_bAllowReplaceLeftImage;
			}
		}
		#endregion
	}
	#endregion
}

using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	#region TreeViewAutoFormatSetting_Faq
	/// <summary>
	/// Same layout as the events theme, with its own root class and image set: theme node icons,
	/// blank connector shapes, and plus or minus toggles.
	/// </summary>
	internal class TreeViewAutoFormatSetting_Faq : TreeViewAutoFormatSettingBase
	{

		#region Private static consts for AutoFormat
		private static readonly Unit c_sLineImgageWidth = Unit.Pixel(11);
		private static readonly Unit c_sLineImgageHeight = Unit.Pixel(11);
		private const string c_sLineImageMinus = "minus.gif";
		private const string c_sLineImagePlus = "plus.gif";
		private const string c_sLineImageEmpty = "empty.gif";
		/// <summary>
		/// Parent and leaf icon names resolve inside the FAQ image set.
		/// </summary>
		private const string c_sParentLeftImg = "parent_img.gif";
		private const string c_sChildLeftImg = "child_img.gif";
		private const string c_sControlRootCssClass = "tvView_Faq";
		/// <summary>
		/// Declared but not returned by any member; ShowLines comes from the base class.
		/// </summary>
		private const bool c_bShowLines = true;
		/// <summary>
		/// Instance field read only by AllowReplaceLeftImage.
		/// </summary>
		private bool c_bAllowReplaceLeftImage = true;
		#endregion

		public TreeViewAutoFormatSetting_Faq(IAutoFormat iHost) : base(iHost) 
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
		/// Node icons and connector images share one resource set, so both must be present in it.
		/// </summary>
		public override TreeViewWebResourceManager.TreeViewResourceFiles GetImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.FaqAutoFormatLineImages;
		}


		public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.FaqAutoFormatLineImages;
		}

		public override bool ShowVerticalLines
		{
			get
			{
				return false;
			}
		}

		public override bool UseSeparateLineImages_RTL
		{
			get
			{
				return false;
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
		/// One icon for both expanded and collapsed parents; state is shown only by the connector
		/// toggle.
		/// </summary>
		public override string CollapseImageUrl
		{
			get
			{
				return c_sParentLeftImg;
			}
		}

		public override string ExpandImageUrl
		{
			get
			{
				return c_sParentLeftImg;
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
		/// Node icons come from this theme unless replaced, which AllowReplaceLeftImage permits.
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

		/// <summary>
		/// Plain shapes return the blank image; Minus and Plus variants return the toggle images.
		/// </summary>
		public override string LineImageDash
		{
			get
			{
				return c_sLineImageEmpty;
			}
		}

		public override string LineImageDashMinus
		{
			get
			{
				return c_sLineImageMinus;
			}
		}

		public override string LineImageDashPlus
		{
			get
			{
				return c_sLineImagePlus;
			}
		}

		public override string LineImageI
		{
			get
			{
				return c_sLineImageEmpty;
			}
		}


		public override string LineImageEmpty
		{
			get
			{
				return c_sLineImageEmpty;
			}
		}

		public override string LineImageL
		{
			get
			{
				return c_sLineImageEmpty;
			}
		}

		public override string LineImageLMinus
		{
			get
			{
				return c_sLineImageMinus;
			}
		}

		public override string LineImageLPlus
		{
			get
			{
				return c_sLineImagePlus;
			}
		}

		public override string LineImageR
		{
			get
			{
				return c_sLineImageEmpty;
			}
		}

		public override string LineImageRMinus
		{
			get
			{
				return c_sLineImageMinus;
			}
		}

		public override string LineImageRPlus
		{
			get
			{
				return c_sLineImagePlus;
			}
		}


		public override string LineImageT
		{
			get
			{
				return c_sLineImageEmpty;
			}
		}

		public override string LineImageTMinus
		{
			get
			{
				return c_sLineImageMinus;
			}
		}

		public override string LineImageTPlus
		{
			get
			{
				return c_sLineImagePlus;
			}
		}

		#endregion


	}
	#endregion

}

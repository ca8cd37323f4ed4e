using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	#region TreeViewAutoFormatSetting_Events
	/// <summary>
	/// Besides connector images, this theme supplies its own node icons: one image for parent nodes
	/// whether expanded or collapsed, and another for leaves.
	/// </summary>
	internal class TreeViewAutoFormatSetting_Events : TreeViewAutoFormatSettingBase
	{

		#region Private static consts for AutoFormat
		private static readonly Unit c_sLineImgageWidth = Unit.Pixel(11);
		private static readonly Unit c_sLineImgageHeight = Unit.Pixel(11);
		private const string c_sLineImageMinus = "minus.gif";
		private const string c_sLineImagePlus = "plus.gif";
		private const string c_sLineImageEmpty = "empty.gif";
		/// <summary>
		/// Parent and leaf icon file names resolve inside the events image set returned by
		/// GetImagesResourceFiles.
		/// </summary>
		private const string c_sParentLeftImg = "parent_img.gif";
		private const string c_sChildLeftImg = "child_img.gif";
		private const string c_sControlRootCssClass = "tvView_Events";
		/// <summary>
		/// Declared but not returned by any member, so ShowLines comes from the base class.
		/// </summary>
		private const bool c_bShowLines = true;
		/// <summary>
		/// Instance field, not const; read only by AllowReplaceLeftImage.
		/// </summary>
		private bool c_bAllowReplaceLeftImage = true;
		#endregion

		public TreeViewAutoFormatSetting_Events(IAutoFormat iHost) : base(iHost) 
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

		/// <summary>
		/// Node icons and connector images come from the same resource set, so both file kinds must
		/// exist in it.
		/// </summary>
		public override TreeViewWebResourceManager.TreeViewResourceFiles GetImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.EventsAutoFormatLineImages;
		}


		public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.EventsAutoFormatLineImages;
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
		/// Expanded and collapsed parents share one icon; the toggle state shows only through the
		/// plus or minus connector.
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
		/// Tells the tree to use the icons above for nodes rather than images set on the nodes.
		/// </summary>
		public override bool UseAutoFormatLeftImages
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns true, so node-level images may replace the theme icons.
		/// </summary>
		public override bool AllowReplaceLeftImage
		{
			get
			{
				return c_bAllowReplaceLeftImage;
			}
		}

		/// <summary>
		/// Plain shapes return the blank image and Minus or Plus variants the toggle images, as in
		/// the XP themes.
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

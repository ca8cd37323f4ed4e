using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	#region TreeViewAutoFormatSetting_Bullet
	internal class TreeViewAutoFormatSetting_Bullet : TreeViewAutoFormatSettingBase
    {

		#region Private static consts for AutoFormat
		/// <summary>
		/// 11 by 11 pixel connector cells, matching the images in the bullet image set.
		/// </summary>
		private static readonly Unit c_sLineImgageWidth = Unit.Pixel(11);
		private static readonly Unit c_sLineImgageHeight = Unit.Pixel(11);

		/// <summary>
		/// All plain connector shapes share this blank image, so the tree shows only plus and minus
		/// toggles with no drawn lines.
		/// </summary>
		private const string c_sLineImageEmpty		= "empty.gif";
		private const bool	c_sShowLines			= true;
		private const string c_sLineImagePlus		= "plus.gif";
		private const string c_sLineImageMinus		= "minus.gif";
		/// <summary>
		/// Root CSS class the bullet stylesheet targets.
		/// </summary>
		private const string c_sControlRootCssClass = "tvView_Bullet";
		#endregion

		public TreeViewAutoFormatSetting_Bullet(IAutoFormat iHost) : base(iHost) 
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
		/// Image names returned below are resolved inside this resource set.
		/// </summary>
		public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.BulletAutoFormatLineImages;
		}

		public override bool ShowLines
		{
			get
			{
				return c_sShowLines;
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
		/// Plain shapes map to the blank image; Minus and Plus variants map to the toggle images.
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

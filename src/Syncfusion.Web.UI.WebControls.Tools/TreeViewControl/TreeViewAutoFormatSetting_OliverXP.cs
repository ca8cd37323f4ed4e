using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	#region TreeViewAutoFormatSetting_OliverXP
	internal class TreeViewAutoFormatSetting_OliverXP : TreeViewAutoFormatSettingBase
	{

		#region Private static consts for AutoFormat
		/// <summary>
		/// Connector images are drawn in 11 by 11 pixel cells; the line image files of this set are
		/// expected to match that size.
		/// </summary>
		private static readonly Unit c_sLineImgageWidth = Unit.Pixel(11);
		private static readonly Unit c_sLineImgageHeight = Unit.Pixel(11);

		/// <summary>
		/// One blank image stands for every plain connector shape, so only the plus and minus
		/// toggles are visible even though ShowLines is true.
		/// </summary>
		private const string c_sLineImageEmpty = "empty.gif";
		private const bool c_sShowLines	= true;
		private const string c_sLineImagePlus = "plus.gif";
		private const string c_sLineImageMinus = "minus.gif";
		/// <summary>
		/// Root CSS class written on the control; the theme stylesheet keys every rule off this
		/// name, so renaming it unstyles the tree.
		/// </summary>
		private const string c_sControlRootCssClass = "tvView_OliverXP";

		#endregion

		public TreeViewAutoFormatSetting_OliverXP(IAutoFormat iHost) : base(iHost) 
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
		/// Image file names returned below are looked up inside this resource set, so each name
		/// must exist in it.
		/// </summary>
		public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.OliverXPAutoFormatLineImages;
		}

		public override bool ShowLines
		{
			get
			{
				return c_sShowLines;
			}
		}

		/// <summary>
		/// Vertical lines stay off because the I, L, T and R shapes below are all the blank image.
		/// </summary>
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
		/// Every plain shape (Dash, I, Empty, L, R, T) maps to the blank image, and every Minus or
		/// Plus variant maps to the shared minus or plus image.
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

using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	#region TreeViewAutoFormatSetting_Contacts
	internal class TreeViewAutoFormatSetting_Contacts : TreeViewAutoFormatSettingBase
	{

		#region Private static consts for AutoFormat
		/// <summary>
		/// Cells here are 16 pixels wide and 18 high, not square, so replacement images must keep
		/// that size.
		/// </summary>
		private static readonly Unit c_sLineImgageWidth = Unit.Pixel(16);
		private static readonly Unit c_sLineImgageHeight = Unit.Pixel(18);

		/// <summary>
		/// Unlike the other themes, this one swaps the roles of the images: plain L, R and T shapes
		/// return the minus image, while every Minus and Plus variant returns the plus image.
		/// </summary>
		private const string c_sLineImageEmpty = "empty.gif";
		private const string c_sLineImagePlus = "plus.gif";
		private const string c_sLineImageMinus = "minus.gif";
		private const bool c_sShowLines = true;
		private const string c_sControlRootCssClass = "tvView_Contacts";
		#endregion

		public TreeViewAutoFormatSetting_Contacts(IAutoFormat iHost) : base(iHost) 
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
		/// Image names below are resolved inside the contacts image set.
		/// </summary>
		public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.ContactsAutoFormatLineImages;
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

		public override string LineImageDash
		{
			get
			{
				return c_sLineImageEmpty;
			}
		}

		/// <summary>
		/// Both the expanded and the collapsed dash variant return the plus image, so the toggle
		/// looks the same in either state.
		/// </summary>
		public override string LineImageDashMinus
		{
			get
			{
				return c_sLineImagePlus;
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

		/// <summary>
		/// Last, right and middle connectors use the minus image as their plain shape in this set.
		/// </summary>
		public override string LineImageL
		{
			get
			{
				return c_sLineImageMinus;
			}
		}

		/// <summary>
		/// As with the dash variants, both the Minus and Plus forms of L, R and T return the plus
		/// image.
		/// </summary>
		public override string LineImageLMinus
		{
			get
			{
				return c_sLineImagePlus;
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
				return c_sLineImageMinus;
			}
		}

		public override string LineImageRMinus
		{
			get
			{
				return c_sLineImagePlus;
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
				return c_sLineImageMinus;
			}
		}

		public override string LineImageTMinus
		{
			get
			{
				return c_sLineImagePlus;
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

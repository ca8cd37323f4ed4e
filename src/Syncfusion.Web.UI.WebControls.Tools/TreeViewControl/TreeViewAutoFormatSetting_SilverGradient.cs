using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	#region TreeViewAutoFormatSetting_SilverGradient
	/// <summary>
	/// Overrides only the root class, line image set, 21 pixel cell size, ShowLines and
	/// ExpandOnRowClick; every connector image name comes from the base class.
	/// </summary>
	internal class TreeViewAutoFormatSetting_SilverGradient : TreeViewAutoFormatSettingBase
    {
		#region Private static consts for AutoFormat
		/// <summary>
		/// Larger 21 by 21 pixel cells than the 11 pixel themes, so the base class image names must
		/// resolve to images of this size in this set.
		/// </summary>
		private static readonly Unit c_sLineImgageWidth = Unit.Pixel(21);
		private static readonly Unit c_sLineImgageHeight = Unit.Pixel(21);
		private const bool	c_bShowLines						= true;
		/// <summary>
		/// Clicking anywhere on a node row toggles it, not only the plus or minus image.
		/// </summary>
		private const bool	c_bExpandOnRowClick					= true;
		private const string c_sControlRootCssClass = "tvView_SilverGradient";

		#endregion

		public TreeViewAutoFormatSetting_SilverGradient(IAutoFormat iHost) : base(iHost) 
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

		public override TreeViewWebResourceManager.TreeViewResourceFiles GetLineImagesResourceFiles()
		{
			return TreeViewWebResourceManager.TreeViewResourceFiles.SilverGradientAutoFormatLineImages;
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

		public override bool ExpandOnRowClick
		{
			get
			{
				return c_bExpandOnRowClick;
			}
		}

		#endregion

	}
	#endregion

}

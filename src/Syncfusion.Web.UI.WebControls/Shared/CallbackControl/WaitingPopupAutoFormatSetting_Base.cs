/*
 * Provides the settings for each visual style of a waiting popup: the embedded-resource path of
 * its animated image, a backdrop color and a transparency value. The base class joins a fixed
 * resource prefix with a virtual image file name. Each subclass overrides only that name, and some
 * also override the color, so the base method picks up the subclass's values through virtual
 * dispatch.
 */
using System.Drawing;

namespace Syncfusion.Web.UI.WebControls.Shared.CallbackControl
{
	public class WaitingPopupAutoFormatSettingBase
	{
		#region resources references declaration
		/// <summary>
		/// Shared prefix for every style, so each image must be embedded under this path for the
		/// built name to resolve.
		/// </summary>
		private const string c_sResourceImagesPath = "Syncfusion.Web.UI.WebControls.Shared.CallbackControl.Images";

#pragma warning disable 414
		private const string c_sWaitingImageName = "indicator.gif";
		private const int c_nTransparency = 70;
#pragma warning restore 414

		
		/// <summary>
		/// Virtual so a derived style could use a different image folder; no class here overrides
		/// it.
		/// </summary>
		protected virtual string ResourceImagesPath { get{return c_sResourceImagesPath;}}
		/// <summary>
		/// Base default; every subclass below returns its own file name instead.
		/// </summary>
		protected virtual string WaitingImageName { get{return c_sWaitingImageName;}}
		#endregion resources references declaration


		#region public properties

		/// <summary>
		/// Silver for the base and the five public subclasses; each internal Wait... class
		/// overrides it to White.
		/// </summary>
		public virtual Color DisableBackColor
		{
			get
			{
				return Color.Silver;
			}
		}

		/// <summary>
		/// No subclass overrides this, so every style reports 70.
		/// </summary>
		public virtual int Transparency
		{
			get
			{
				return c_nTransparency;				
			}
		}

		#endregion public properties

		/// <summary>
		/// Joins prefix, dot and name, e.g. WaitingPopupAutoFormatSetting_Dots yields
		/// "Syncfusion.Web.UI.WebControls.Shared.CallbackControl.Images.waiting_dots.gif".
		/// </summary>
		public string GetWaitingImageFullResourcePath()
		{
			string sReturn = ResourceImagesPath + "." + WaitingImageName;
			return sReturn;
		}

	}



	/// <summary>
	/// Changes only the image; the backdrop stays Silver and the transparency stays 70.
	/// </summary>
	public class WaitingPopupAutoFormatSetting_Dots:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "waiting_dots.gif";

		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
	}
	public class WaitingPopupAutoFormatSetting_Clock:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "waiting_clock.gif";	
		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
	}
	public class WaitingPopupAutoFormatSetting_Arrow:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "waiting_arrow.gif";
	
		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
	}
	public class WaitingPopupAutoFormatSetting_TriangleArrows:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "waiting_triangle.gif";
	
		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
	}
	public class WaitingPopupAutoFormatSetting_Circles:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "waiting_circles.gif";

		
		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
	}
	/// <summary>
	/// The internal styles pair their image with a White backdrop instead of Silver.
	/// </summary>
	internal class WaitPopupAutoFormatSetting_BlackArrows:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "arrow_black.gif";

		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
		public override Color DisableBackColor
		{
			get
			{
				return Color.White;
			}
		}
	}
	internal class WaitPopupAutoFormatSetting_OrangeArrows:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "arrow_orange.gif";

		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
		public override Color DisableBackColor
		{
			get
			{
				return Color.White;
			}
		}
	}
	internal class WaitPopupAutoFormatSetting_BlackCircles:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "circle_black.gif";

		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
		public override Color DisableBackColor
		{
			get
			{
				return Color.White;
			}
		}
	}
	internal class WaitPopupAutoFormatSetting_BlueCircles:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "circle_blue.gif";

		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
		public override Color DisableBackColor
		{
			get
			{
				return Color.White;
			}
		}
	}
	/// <summary>
	/// Uses the same file name as the base default, so it differs from the base only by its White
	/// backdrop.
	/// </summary>
	internal class WaitPopupAutoFormatSetting_Indicator:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "indicator.gif";

		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
		public override Color DisableBackColor
		{
			get
			{
				return Color.White;
			}
		}
	}
	internal class WaitPopupAutoFormatSetting_BlackIndicator:WaitingPopupAutoFormatSettingBase
	{
		private string c_sWaitingImageName = "indicator_black.gif";

		protected override string WaitingImageName { get{return c_sWaitingImageName;}}
		public override Color DisableBackColor
		{
			get
			{
				return Color.White;
			}
		}
	}

}

/*
 * Supplies the WindowsClassic look for the GroupBar with its own root CSS class and a fixed 205
 * pixel width, while top item spacing still comes from the GroupBar through the base class.
 */
#region Using directives

using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Shared.Common;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// Provides WindowsClassic auto format design class for the GroupBar control.
	/// </summary>
	internal class GroupBarAutoFormatSetting_WindowsClassic : GroupBarAutoFormatSettingBase 
	{
		private Unit c_nWidth = Unit.Pixel(205);
		private string c_sControlRootCSSClass = "groupBarRootCSSClassWindowsClassic";

		public GroupBarAutoFormatSetting_WindowsClassic(IAutoFormat iHost)
			:base(iHost)
		{
		}

		#region Auto Format Look Properties

		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCSSClass;
			}
		}
		
		#endregion

		internal override bool NeedToCreateRootLook()
		{
			return true;
		}

		/// <summary>
		/// Returns the fixed 205 pixels in place of GroupBar.Width, which the base property would
		/// return.
		/// </summary>
		public override Unit Width 
		{
			get
			{
				return c_nWidth;
			}
		}
	}
}

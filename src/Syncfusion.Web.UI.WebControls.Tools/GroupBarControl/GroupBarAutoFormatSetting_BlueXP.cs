/*
 * Supplies the BlueXP look for the GroupBar by replacing three base values with fixed ones: a root
 * CSS class, a 205 pixel width and a top item spacing of 10. Root item looks still come from the
 * base class, because NeedToCreateRootLook stays true.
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
	/// Provides BlueXP auto format design class for the GroupBar control.
	/// </summary>
	internal class GroupBarAutoFormatSetting_BlueXP : GroupBarAutoFormatSettingBase 
	{
		private string c_sControlRootCSSClass = "groupBarRootCSSClassBlueXP";
		private Unit c_nWidth = Unit.Pixel(205);
		private int c_nDefaultTopItemSpacing = 10;
		
		public GroupBarAutoFormatSetting_BlueXP(IAutoFormat iHost)
			:base(iHost)
		{
		}

		#region Auto Format Look Properties

		/// <summary>
		/// Returns 10 whatever spacing is set on the GroupBar, which is the value the base property
		/// would return.
		/// </summary>
		public override int DefaultTopItemSpacing
		{
			get
			{
				return c_nDefaultTopItemSpacing;
			}
		}

		public override string ControlRootCssClass
		{
			get
			{
				return c_sControlRootCSSClass;
			}
		}

		public override Unit Width 
		{
			get
			{
				return c_nWidth;
			}
		}
		
		#endregion

		internal override bool NeedToCreateRootLook()
		{
			return true;
		}
	}
}

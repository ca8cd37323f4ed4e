/*
 * Supplies the Office2000 look for the GroupBar by replacing only the root CSS class; width and
 * top item spacing fall through to the base properties, which read them from the GroupBar.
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
	/// Provides Office2000 auto format design class for the GroupBar control.
	/// </summary>
	internal class GroupBarAutoFormatSetting_Office2000 : GroupBarAutoFormatSettingBase 
	{
		private string c_sControlRootCSSClass = "groupBarRootCSSClassOffice2000";
		
		public GroupBarAutoFormatSetting_Office2000(IAutoFormat iHost)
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

		/// <summary>
		/// True keeps the base class creating its own root item looks for top level items.
		/// </summary>
		internal override bool NeedToCreateRootLook()
		{
			return true;
		}
	}
}

#region Using directives

using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Shared.Common;


#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// Provides default auto format design class for the GroupBar control.
	/// </summary>
	internal class GroupBarAutoFormatSetting_Default : GroupBarAutoFormatSettingBase 
	{
		public GroupBarAutoFormatSetting_Default(IAutoFormat iHost)
			:base(iHost)
		{
		}

		/// <summary>
		/// Root items in this theme use the base look, so the top-item classes and the cache are
		/// skipped.
		/// </summary>
		internal override bool NeedToCreateRootLook()
		{
			return false;
		}
	}
}

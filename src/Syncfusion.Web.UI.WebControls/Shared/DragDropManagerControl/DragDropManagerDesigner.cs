using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.DragDropManagerControl
{
	/// <summary>
	/// Provides design-time support for DragDropManager
	/// </summary>
	public class DragDropManagerDesigner : ControlDesigner
	{
		#region Method Overrides
		/// <summary>
		/// Generates the HTML string that is used to display the control at design time.
		/// </summary>
		/// <returns>The HTML string for the control.</returns>
		public override string GetDesignTimeHtml() 
		{
			// The placeholder is rendered with empty instruction text; the control draws nothing
			// in the designer, so only the standard placeholder box appears.
			return CreatePlaceHolderDesignTimeHtml(string.Empty);
		}
		#endregion
	}
}

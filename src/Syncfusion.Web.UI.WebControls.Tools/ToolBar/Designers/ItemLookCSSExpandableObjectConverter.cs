using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.ToolBar;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers
{
	/// <summary>
	/// Summary description for ItemLookCSSSet.
	/// </summary>
	public class ItemLookCSSExpandableObjectConverter : Syncfusion.Web.UI.WebControls.Tools.Common.Designers.ExpandableObjectConverterBase
	{
		/// <summary>
		/// Metodo abstracto, type override para el tipo del objeto en el entorno.
		/// </summary>
		protected override System.Type Type
		{
			// Names ItemLookCSSSet as the type this converter expands in the property grid.
			get { return typeof( ItemLookCSSSet ); }
		}
	}
}

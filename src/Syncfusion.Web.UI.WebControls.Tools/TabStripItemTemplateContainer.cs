#region Imports
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
 
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.TabStripControl;
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region TabStripItemTemplateContainer
	/// <summary>
	/// Provides a location to host child controls that are created using database binding in a ItemTemplate.
	/// </summary>
	[ToolboxItem(false)]
	public class TabStripItemTemplateContainer : CommonItemTemplateContainer
	{
		/// <summary>
		/// Gets or sets instance of TabStripItem that is bound to container.
		/// </summary>
		public TabStripItem TabStripItem        
		{
			// Yields null when the bound item is not a TabStripItem, because the cast uses "as".
			get		{return GetItem() as TabStripItem;}
			// The base container stores the item; no type check is made here, so a later get can
			// return null.
			set		{SetItem(value);}
		}

		/// <summary>
		/// Creates an instance of TabStripItemTemplateContainer.
		/// </summary>
		/// <param name="tiTabStripItem">Item that is bound to container.</param>
		public TabStripItemTemplateContainer(TabStripItem tiTabStripItem):base(tiTabStripItem)
		{
		}
	}
	#endregion
}

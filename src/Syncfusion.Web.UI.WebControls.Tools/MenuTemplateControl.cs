using System.Web;
using System.Web.UI;
using System.ComponentModel;
using Syncfusion.Web;
using System.Security.Permissions;
using Syncfusion.Web.UI.WebControls.Tools.Common;


namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Control used as a template container for MenuControl
	/// </summary>
	[ToolboxItem(false)]
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class MenuTemplateControl : TemplateControlBase
	{
		#region Properties
		/// <summary>
		/// Gets or sets the template of the menu item.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		[TemplateContainer(typeof(MenuItemTemplateContainer))]
		public override ITemplate Template
		{
			// The override exists only to carry the designer and parsing attributes above it.
			get
			{
				return base.Template;
			}
			set
			{
				// The TemplateContainer attribute on this override makes template expressions bind
				// against MenuItemTemplateContainer, while storage stays in the base property.
				base.Template = value;
			}
		}

		#endregion // Properties
	}
}

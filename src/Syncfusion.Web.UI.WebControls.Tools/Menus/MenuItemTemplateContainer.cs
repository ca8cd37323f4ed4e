/*
 * Naming container control that holds the MenuItem a template is instantiated into; it is kept out
 * of the toolbox.
 */
using System.ComponentModel;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuItemTemplateContainer.
	/// </summary>
	[ToolboxItem (false)]
	public class MenuItemTemplateContainer : Control, INamingContainer
	{
		MenuItem m_miItem;

		public MenuItemTemplateContainer (MenuItem miMenuItem)
		{
			m_miItem			= miMenuItem;
		}

        public MenuItem MenuItem
		{
			get
			{
				return m_miItem;
			}
			set
			{
				m_miItem		= value;
			}
		}
	}
}

/*
 * Groups the two parts of an application item, a ribbon menu and a backstage page; both start as
 * new instances, so reads return an object unless a setter assigns null.
 */
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    public class ApplicationItem
    {
        private RibbonMenu _menuItem = new RibbonMenu();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RibbonMenu MenuItem
        {
            get
            {
                return _menuItem;
            }
            set
            {
                _menuItem = value;
            }
        }
        private ApplicationBackStagePage _page = new ApplicationBackStagePage();
        /// <summary>
        /// InnerProperty makes the page persist as a nested element in the item's markup.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ApplicationBackStagePage BackStagePage
        {
            get
            {
                return _page;
            }
            set
            {
                _page = value;
            }
        }
    }
}

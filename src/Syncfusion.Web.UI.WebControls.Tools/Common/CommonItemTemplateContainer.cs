/*
 * Base for template containers that carry one common item. As a naming container, it scopes the
 * IDs of its child controls. Derived classes read or replace the item through the protected
 * accessors.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
using System.Web.UI;
using System.ComponentModel;

    [ToolboxItem( false ) ]

    public abstract class CommonItemTemplateContainer : Control, INamingContainer
    {

        public CommonItemTemplateContainer( ICommonItem iItem )
        {
            m_iItem = iItem;            
        }

        protected ICommonItem GetItem()
        {
            return m_iItem;
        }
        protected void SetItem( ICommonItem iItem )
        {
            m_iItem = iItem;
        }

        private ICommonItem m_iItem = null;
    }


} // end namespace Syncfusion.Web.UI.WebControls.Tools.Common

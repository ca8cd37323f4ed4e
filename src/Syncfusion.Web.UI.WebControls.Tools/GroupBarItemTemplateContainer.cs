using System.Web.UI;
using System.ComponentModel;


namespace Syncfusion.Web.UI.WebControls.Tools
{
    #region [ class GroupBarItemTemplateContainer ]

    /// <summary>
    /// Represents the container for any GroupBar item.
    /// </summary>
    [ToolboxItem( false )]
    public class GroupBarItemTemplateContainer : Syncfusion.Web.UI.WebControls.Tools.Common.CommonItemTemplateContainer
    {
        #region public GroupBarItem GroupBarItem

        /// <summary>
        /// Gets or sets a reference to <see cref="Syncfusion.Web.UI.WebControls.Tools.GroupBarItem"/> which can be used in <see cref="System.Web.UI.ITemplate"/>.
        /// </summary>
        public GroupBarControl.GroupBarItem GroupBarItem
        {
            get
            {
                // The stored item is held as ICommonItem and has to be cast back to GroupBarItem.
                Syncfusion.Web.UI.WebControls.Tools.Common.ICommonItem item = this.GetItem( );
                // The direct cast throws InvalidCastException if the stored item is another kind
                // of ICommonItem; a null item passes through as null.
                GroupBarControl.GroupBarItem tbItem = ( GroupBarControl.GroupBarItem )item;
                return tbItem;
            }
            set
            {
                this.SetItem( value );
            }
        }
        #endregion

        #region public GroupBarItemTemplateContainer( GroupBarItem gbBarItem ) : base( gbBarItem )

        /// <summary>
        /// Create a new container for the given GroupBar item.
        /// </summary>
        /// <param name="gbBarItem">Item held by the container.</param>
        public GroupBarItemTemplateContainer( GroupBarControl.GroupBarItem gbBarItem ) : base( gbBarItem )
        {
        }
        #endregion
    }
    #endregion
}

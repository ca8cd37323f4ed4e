using System;
using System.Web;
using System.Drawing.Design;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles
{
	/// <summary>
	/// Defines an object capable of creating objects.
	/// </summary>
	public class GroupFactory : IFactory
	{
        //-------------------------------------------------------------------------------
        /// <summary>
        /// Create an IObjectWithID object.
        /// </summary>
        /// <returns>Returns a null value.</returns>
        public Type GetItemType()
        {
            return typeof(Tools.GroupBarItem);
        }

        public IObjectWithID CreateItem()
        {
            // This factory never creates items; callers must handle a null result.
            return null;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Create an IItemLook object.
        /// </summary>
        /// <returns>The newly created <see cref="GroupBarItemLook"/> object.</returns>
        public IItemLook CreateItemLook()
        {
            // Looks made here are GroupBarItemLook, which
            // GroupBarItemLookCollection.InitDefaultLook requires.
            return new GroupBarItemLook();
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Create an IItemLookCollection object.
        /// </summary>
        /// <returns>The newly created <see cref="GroupBarItemLookCollection"/> object.</returns>
        /// <summary>
        /// A look reset to the defaults of a default-look state, or a cleared look for Max.
        /// </summary>
        public IItemLook CreateItemLook(DefaultLookItemState iState)
        {
            GroupBarItemLook ilLook = new GroupBarItemLook();
            if (DefaultLookItemState.Max != iState)
            {
                ilLook.Reset((EDefaultLookItemState)(int)iState);
            }
            return ilLook;
        }

        public IItemLookCollection CreateItemLookCollection()
        {
            // The collection type matches the look type above, so defaults made by the collection
            // cast correctly.
            return new GroupBarItemLookCollection();
        }
	}
}

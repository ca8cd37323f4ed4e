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
        public IItemLookCollection CreateItemLookCollection()
        {
            // The collection type matches the look type above, so defaults made by the collection
            // cast correctly.
            return new GroupBarItemLookCollection();
        }
	}
}

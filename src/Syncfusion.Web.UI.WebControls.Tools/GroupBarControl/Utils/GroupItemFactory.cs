/*
 * Builds group-bar nodes by type: GetPredefinedGroupItem picks a node type from a table indexed
 * first by bar type and then by item type, and CreatePredefinedGroupItem constructs that type
 * through reflection, passing the host to its constructor.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Web.UI.HtmlControls;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils
{
    /// <summary>
    /// Creates the predefined items of a group bar.
    /// </summary>
    internal class GroupItemFactory
    {
        //-------------------------------------------------------------------------------
        /// <summary>
        /// Get a <see cref="GroupBarItem"/> object.
        /// </summary>
        /// <param name="gType">The <see cref="GroupBarType"/> of bar.</param>
        /// <param name="emitItemType">The <see cref="GroupItemType"/> of item.</param>
        /// <param name="iHost">The <see cref="IItemHost"/> object containing the item.</param>
        public static MenuNode GetPredefinedGroupItem(GroupBarType gType, GroupItemType emitItemType, IItemHost iHost)
        {
            // Both enum values are used directly as array indexes, so the outer index must be 0
            // because the table holds one row, and the inner index must be 0 or 1. For example,
            // indexes 0 and 1 select Tools.GroupBarItem, and 0 and 0 select Panel; any other
            // values throw IndexOutOfRangeException.
            Type tMenuItemType = c_aatPredefinedGroupTypes[(int)gType][(int)emitItemType];
            MenuNode mnNewItem = CreatePredefinedGroupItem(tMenuItemType, iHost);
            return mnNewItem;
        }

        //-------------------------------------------------------------------------------
        private static readonly Type[] c_atStandardGroupBarItemType =
              new Type[]{
                            typeof(Panel),
                            typeof(Tools.GroupBarItem)
                        };

        /// <summary>The groups defined</summary>
        private static readonly Type[][] c_aatPredefinedGroupTypes = 
            new Type[][]{c_atStandardGroupBarItemType};

        private static Hashtable g_GroupItemInstanceCache = new Hashtable();

        //-------------------------------------------------------------------------------
        private static MenuNode CreatePredefinedGroupItem(Type tMenuItemType, IItemHost iHost)
        {
            // These two arrays describe a constructor with exactly one IItemHost parameter, and
            // the binding flags let a non-public constructor match as well as a public one.
            Type[] atArgTypes = new Type[]{typeof(IItemHost)};
            object[] aoArgVals = new object[]{iHost};
            ConstructorInfo ciDefCtor = tMenuItemType.GetConstructor(
                    BindingFlags.Instance |BindingFlags.Public | BindingFlags.NonPublic,
                    null, 
                    atArgTypes, 
                    null);

            // Invoke returns object, so the cast requires the chosen type to derive from MenuNode,
            // or an InvalidCastException is thrown.
            MenuNode mnNewNode = (MenuNode)ciDefCtor.Invoke(aoArgVals);
            return mnNewNode;
        }
    }
}

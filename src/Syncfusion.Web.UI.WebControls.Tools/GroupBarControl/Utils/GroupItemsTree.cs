using System;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils
{
    /// <summary>
    /// This <see langword="class"/> represents an n-ary tree where each node is a
    /// <see cref="GroupBarItem"/> object and each node has 0 or n childen.
    /// </summary>
    [Serializable]
    public class GroupItemsTree : MenuItemTree
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GroupItemsTree(): base() {}

        /// <summary>
        /// Group Type
        /// </summary>
        public new GroupBarType GroupType
        {
            // Always reports StdGroupBar whatever the tree holds. Because of "new", a caller using
            // a base-typed reference gets the base member instead.
            get {return GroupBarType.StdGroupBar;}
        }
    }
}

using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils
{
    /// <summary>
    /// An object containing all the standard default values for a <see cref="GroupBar"/>.
    /// </summary>
    public class GroupBarDefaults : MenuDefaults
    {
        #region Default values
        /// <summary>
        /// The <see cref="GroupBarType"/> of a GroupBar control
        /// </summary>
        public const GroupBarType GbType = GroupBarType.StdGroupBar;
        #endregion
    }
}

using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// ToolBarCommand Event Args.
	/// This is the object that is passed to a click notification.
	/// </summary>
    public class ToolBarCommandEventArgs : CommandEventArgs
	{
        #region -------------- Public Methods. -----------------------------

        /// <summary>
		/// Constructor.
		/// </summary>
        /// <param name="sCommandName">Command name.</param>
        /// <param name="tbItem">ToolBarItem.</param>
		public ToolBarCommandEventArgs(string sCommandName, ToolBarItem tbItem)
			: base(sCommandName, tbItem)
		{
		}

        #endregion

        #region -------------- Public Properties. -----------------------------

        /// <summary>
		/// Gets the notifying item.
		/// </summary>
        public ToolBarItem Item
		{
			// The item travels as the CommandArgument. This returns null if the argument is not a
			// ToolBarItem.
			get { return CommandArgument as ToolBarItem; }
		}

        #endregion
	}
}

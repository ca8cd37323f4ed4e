#region Using Directives

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Encapsulates the argument of GroupBar events.
	/// </summary>
	//ExternalDoc:ClassBegins
	public class GroupBarCommandEventArgs : CommandEventArgs
	{
		/// <summary>
		/// Initializes a new instance of <see cref="GroupBarCommandEventArgs"/>.
		/// </summary>
		/// <param name="sCommandName">The name of the command.</param>
		/// <param name="gItem">The groupbar item that raised the command.</param>
		public GroupBarCommandEventArgs(
			string sCommandName, 
			GroupBarControl.GroupBarItem gItem) : base(sCommandName, gItem)
		{
		}

		/// <summary>
		/// Access the groupbar item that raised the command event.
		/// </summary>
		public GroupBarControl.GroupBarItem Item
		{
			get
			{
				// The item is passed as the command argument in the constructor, so this cast
				// holds for instances built that way. The cast throws if some other argument is
				// stored there.
				return (GroupBarControl.GroupBarItem)base.CommandArgument;
			}
		}

	}
	//ExternalDoc:ClassEnds
}

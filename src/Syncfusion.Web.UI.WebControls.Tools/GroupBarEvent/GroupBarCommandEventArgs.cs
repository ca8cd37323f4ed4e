/*
 * Carries a group bar command: the command name plus the GroupBarItem, stored as CommandArgument
 * and read back typed through Item.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarEvent;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarEvent
{
	public class GroupBarCommandEventArgs:CommandEventArgs
	{
		public GroupBarCommandEventArgs(string commandName, GroupBarItem gItem):base(commandName, gItem)
		{
		}
		public GroupBarItem Item{
			get
			{
				return(GroupBarItem)CommandArgument;
			}
		}
	}
}

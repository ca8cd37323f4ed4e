using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// The look of a group bar item (of the GroupBar built on the hierarchy-control base): its
	/// state data in the default, hover, expanded and pushed (active) states.
	/// </summary>
	[Serializable]
	public abstract class GroupBarItemLookBase : CommonItemLook
	{
		[Browsable(false)]
		public new GroupBarItemLookStateData StateDataDefault
		{
			get { return (GroupBarItemLookStateData)GetStateData(ItemState.Default); }
			set { SetStateData(ItemState.Default, value); }
		}

		[Browsable(false)]
		public new GroupBarItemLookStateData StateDataHover
		{
			get { return (GroupBarItemLookStateData)GetStateData(ItemState.Hover); }
			set { SetStateData(ItemState.Hover, value); }
		}

		[Browsable(false)]
		public new GroupBarItemLookStateData StateDataExpanded
		{
			get { return (GroupBarItemLookStateData)GetStateData(ItemState.Expanded); }
			set { SetStateData(ItemState.Expanded, value); }
		}

		/// <summary>
		/// The state data of a pushed (selected) item: that of the active state.
		/// </summary>
		[Browsable(false)]
		public new GroupBarItemLookStateData StateDataPushed
		{
			get { return (GroupBarItemLookStateData)GetStateData(ItemState.Active); }
			set { SetStateData(ItemState.Active, value); }
		}
	}
}

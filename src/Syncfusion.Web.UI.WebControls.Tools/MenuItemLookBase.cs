using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.MenuControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// The look of an item of the menu (the Menu of Tools.MenuControl): its state data in the
	/// default, hover, active and expanded states, made by the kind of look (a look of the page
	/// starts empty, the default looks with the menu's built-in classes).
	/// </summary>
	[Serializable]
	public abstract class MenuItemLookBase : CommonItemLook
	{
		private static readonly ItemState[] c_aeStates = { ItemState.Default, ItemState.Hover, ItemState.Active, ItemState.Expanded };

		/// <summary>
		/// The state data of a state, or null when the look has none for it.
		/// </summary>
		protected abstract MenuItemLookStateData CreateItemLookStateData(ItemState eItemState);

		protected override ICommonItemCSSSet CreateStateData(ItemState state)
		{
			return CreateItemLookStateData(state);
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public new MenuItemLookStateData StateDataDefault
		{
			get { return GetStateData(ItemState.Default) as MenuItemLookStateData; }
			set { SetStateData(ItemState.Default, value); }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public new MenuItemLookStateData StateDataHover
		{
			get { return GetStateData(ItemState.Hover) as MenuItemLookStateData; }
			set { SetStateData(ItemState.Hover, value); }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public new MenuItemLookStateData StateDataActive
		{
			get { return GetStateData(ItemState.Active) as MenuItemLookStateData; }
			set { SetStateData(ItemState.Active, value); }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public new MenuItemLookStateData StateDataExpanded
		{
			get { return GetStateData(ItemState.Expanded) as MenuItemLookStateData; }
			set { SetStateData(ItemState.Expanded, value); }
		}

		/// <summary>
		/// The state data of the item's state in this look: a disabled look has only its default
		/// and hover states, so it answers the others with its default state.
		/// </summary>
		internal MenuItemLookStateData GetItemStateData(ItemState eState)
		{
			MenuItemLookStateData milsdData = GetStateData(eState) as MenuItemLookStateData;
			return (null == milsdData) ? StateDataDefault : milsdData;
		}

		/// <summary>
		/// Sets every state the look has to its defaults (its state data's Reset: empty for a
		/// look of the page, the built-in classes for the default looks); bClearSizes also
		/// clears the look's image sizes and text paddings.
		/// </summary>
		protected void ResetToDefaults(bool bClearSizes)
		{
			foreach (ItemState eState in c_aeStates)
			{
				MenuItemLookStateData milsdData = GetStateData(eState) as MenuItemLookStateData;
				if (null != milsdData)
				{
					milsdData.Reset();
				}
			}
			if (bClearSizes)
			{
				LeftImageHeight = Unit.Empty;
				LeftImageWidth = Unit.Empty;
				RightImageHeight = Unit.Empty;
				RightImageWidth = Unit.Empty;
				TextPaddingLeft = Unit.Empty;
				TextPaddingRight = Unit.Empty;
				TextPaddingTop = Unit.Empty;
				TextPaddingBottom = Unit.Empty;
			}
		}
	}
}

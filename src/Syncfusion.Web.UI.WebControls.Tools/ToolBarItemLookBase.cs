using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// The look of a toolbar item (of the ToolBarControl toolbar): its class sets in the default,
	/// hover, active and pushed states, made by the look on first use, and the sizes of the item
	/// and its image.
	/// </summary>
	[Serializable]
	public abstract class ToolBarItemLookBase : ItemLookBase
	{
		private Hashtable m_htStates = new Hashtable();
		private Unit m_uItemHeight = Unit.Empty;
		private Unit m_uItemWidth = Unit.Empty;
		private Unit m_uImageHeight = Unit.Empty;
		private Unit m_uImageWidth = Unit.Empty;

		/// <summary>
		/// Makes the class set of a state (the pushed state is Expanded).
		/// </summary>
		protected abstract ToolBarItemLookCSSSet CreateItemLookStateData(ItemState eItemState);

		private ToolBarItemLookCSSSet GetState(ItemState eState)
		{
			ToolBarItemLookCSSSet ctsState = m_htStates[(int)eState] as ToolBarItemLookCSSSet;
			if (null == ctsState)
			{
				ctsState = CreateItemLookStateData(eState);
				m_htStates[(int)eState] = ctsState;
			}
			return ctsState;
		}

		[Browsable(false)]
		public ToolBarItemLookCSSSet StateDefault
		{
			get { return GetState(ItemState.Default); }
			set { m_htStates[(int)ItemState.Default] = value; }
		}

		[Browsable(false)]
		public ToolBarItemLookCSSSet StateHover
		{
			get { return GetState(ItemState.Hover); }
			set { m_htStates[(int)ItemState.Hover] = value; }
		}

		[Browsable(false)]
		public ToolBarItemLookCSSSet StateActive
		{
			get { return GetState(ItemState.Active); }
			set { m_htStates[(int)ItemState.Active] = value; }
		}

		[Browsable(false)]
		public ToolBarItemLookCSSSet StatePushed
		{
			get { return GetState(ItemState.Expanded); }
			set { m_htStates[(int)ItemState.Expanded] = value; }
		}

		/// <summary>
		/// The class set of a look state of the toolbar.
		/// </summary>
		public ToolBarItemLookCSSSet GetStateData(ItemLookState eState)
		{
			switch (eState)
			{
				case ItemLookState.Hover: return StateHover;
				case ItemLookState.Active: return StateActive;
				case ItemLookState.Pushed: return StatePushed;
				default: return StateDefault;
			}
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit ItemHeight
		{
			get { return m_uItemHeight; }
			set { m_uItemHeight = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit ItemWidth
		{
			get { return m_uItemWidth; }
			set { m_uItemWidth = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit ImageHeight
		{
			get { return m_uImageHeight; }
			set { m_uImageHeight = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit ImageWidth
		{
			get { return m_uImageWidth; }
			set { m_uImageWidth = value; }
		}

		/// <summary>
		/// Drops the class sets, which are made again with their defaults.
		/// </summary>
		public override void Reset()
		{
			m_htStates.Clear();
		}

		public override object Clone()
		{
			ToolBarItemLookBase tilClone = (ToolBarItemLookBase)MemberwiseClone();
			tilClone.m_htStates = new Hashtable();
			foreach (DictionaryEntry deState in m_htStates)
			{
				tilClone.m_htStates[deState.Key] = ((ToolBarItemLookCSSSet)deState.Value).Clone();
			}
			return tilClone;
		}

		/// <summary>
		/// Takes the classes, images and sizes the look ilSource gives.
		/// </summary>
		public override void MergeIn(IItemLook ilSource)
		{
			ToolBarItemLookBase tilSource = (ToolBarItemLookBase)ilSource;
			foreach (DictionaryEntry deState in tilSource.m_htStates)
			{
				GetState((ItemState)(int)deState.Key).MergeIn((ToolBarItemLookCSSSet)deState.Value);
			}
			if (!tilSource.m_uItemHeight.IsEmpty) m_uItemHeight = tilSource.m_uItemHeight;
			if (!tilSource.m_uItemWidth.IsEmpty) m_uItemWidth = tilSource.m_uItemWidth;
			if (!tilSource.m_uImageHeight.IsEmpty) m_uImageHeight = tilSource.m_uImageHeight;
			if (!tilSource.m_uImageWidth.IsEmpty) m_uImageWidth = tilSource.m_uImageWidth;
		}
	}
}

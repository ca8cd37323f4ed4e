/*
 * Specialises the common item look for tabs. It narrows the four inherited state-data properties
 * to TabStripItemLookStateData by casting, and it maps tab look states onto the common item
 * states. It also keeps a static table of built-in state data that serves as the reference look.
 * MergeIn extends the base merge with the four image sizes.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// The look of a tab: its state data are tab state data, and it adds the sizes of the center
	/// and close images.
	/// </summary>
	[Serializable]
	public abstract class TabStripItemLookBase : CommonItemLook
	{
		/// <summary>
		/// GetBuiltinStateData indexes this table by (int)ETabLookState, so the order Default,
		/// Hover, Active, Pushed must match that enum's numbering; all tabs share these instances.
		/// </summary>
		private static readonly TabStripItemLookStateData[] c_atsdBuiltin =
		{
			new DefaultTabStripItemLookStateDataDefault(),
			new DefaultTabStripItemLookStateDataHover(),
			new DefaultTabStripItemLookStateDataActive(),
			new DefaultTabStripItemLookStateDataPushed()
		};

		/// <summary>
		/// Unit.Empty means the size is not set, and MergeIn copies only sizes that are not empty.
		/// </summary>
		private Unit m_uImageWidth = Unit.Empty;
		private Unit m_uImageHeight = Unit.Empty;
		private Unit m_uCloseImageWidth = Unit.Empty;
		private Unit m_uCloseImageHeight = Unit.Empty;

		[DefaultValue(typeof(Unit), "")]
		public Unit ImageWidth
		{
			get { return m_uImageWidth; }
			set { m_uImageWidth = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit ImageHeight
		{
			get { return m_uImageHeight; }
			set { m_uImageHeight = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit CloseImageWidth
		{
			get { return m_uCloseImageWidth; }
			set { m_uCloseImageWidth = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit CloseImageHeight
		{
			get { return m_uCloseImageHeight; }
			set { m_uCloseImageHeight = value; }
		}

		[Browsable(false)]
		public new TabStripItemLookStateData StateDataDefault
		{
			// Casts the base's value, so if base state data of another type was stored, reading it
			// throws InvalidCastException.
			get { return (TabStripItemLookStateData)base.StateDataDefault; }
			set { base.StateDataDefault = value; }
		}

		[Browsable(false)]
		public new TabStripItemLookStateData StateDataHover
		{
			get { return (TabStripItemLookStateData)base.StateDataHover; }
			set { base.StateDataHover = value; }
		}

		[Browsable(false)]
		public new TabStripItemLookStateData StateDataActive
		{
			get { return (TabStripItemLookStateData)base.StateDataActive; }
			set { base.StateDataActive = value; }
		}

		[Browsable(false)]
		public new TabStripItemLookStateData StateDataPushed
		{
			get { return (TabStripItemLookStateData)base.StateDataPushed; }
			set { base.StateDataPushed = value; }
		}

		/// <summary>
		/// The state data of a look state; the pushed (selected) state is kept as the expanded one.
		/// </summary>
		public TabStripItemLookStateData GetStateData(ETabLookState eState)
		{
			// ToItemState returns an ItemState, so this call goes to the base overload rather than
			// recursing into this method.
			return (TabStripItemLookStateData)GetStateData(ToItemState(eState));
		}

		public override void MergeIn(IItemLook ilSource)
		{
			base.MergeIn(ilSource);
			// Throws InvalidCastException when the source is not a tab look; by then the base
			// merge has already run.
			TabStripItemLookBase tilSource = (TabStripItemLookBase)ilSource;
			// Only sizes that are set override: a source ImageWidth of 16px over an own empty
			// width gives 16px, while an empty source over an own 20px keeps 20px.
			if (!tilSource.m_uImageWidth.IsEmpty) m_uImageWidth = tilSource.m_uImageWidth;
			if (!tilSource.m_uImageHeight.IsEmpty) m_uImageHeight = tilSource.m_uImageHeight;
			if (!tilSource.m_uCloseImageWidth.IsEmpty) m_uCloseImageWidth = tilSource.m_uCloseImageWidth;
			if (!tilSource.m_uCloseImageHeight.IsEmpty) m_uCloseImageHeight = tilSource.m_uCloseImageHeight;
		}

		internal static ItemState ToItemState(ETabLookState eState)
		{
			switch (eState)
			{
				case ETabLookState.Hover: return ItemState.Hover;
				case ETabLookState.Active: return ItemState.Active;
				case ETabLookState.Pushed: return ItemState.Expanded;
				// Default, and any value not listed above, maps to ItemState.Default.
				default: return ItemState.Default;
			}
		}

		/// <summary>
		/// The state data a tab of the built-in look has in a look state.
		/// </summary>
		internal static TabStripItemLookStateData GetBuiltinStateData(ETabLookState eState)
		{
			// Returns the shared instance, not a copy, so changing it changes the reference look
			// for every tab; a state outside 0 to 3 throws IndexOutOfRangeException.
			return c_atsdBuiltin[(int)eState];
		}
	}
}

using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The look of an item of a hierarchy control: a state data (CSS classes and side images) for
	/// each state of the item, which the derived look makes, and the sizes of its side images and
	/// text paddings.
	/// </summary>
	[Serializable]
	public abstract class CommonItemLook : ItemLookBase
	{
		private Hashtable m_htStateData = new Hashtable();
		private Unit m_uLeftImageHeight = Unit.Empty;
		private Unit m_uLeftImageWidth = Unit.Empty;
		private Unit m_uRightImageHeight = Unit.Empty;
		private Unit m_uRightImageWidth = Unit.Empty;
		private Unit m_uTextPaddingLeft = Unit.Empty;
		private Unit m_uTextPaddingRight = Unit.Empty;
		private Unit m_uTextPaddingTop = Unit.Empty;
		private Unit m_uTextPaddingBottom = Unit.Empty;

		/// <summary>
		/// Makes the state data of a state of the item; null for a state the look has none for.
		/// </summary>
		protected abstract ICommonItemCSSSet CreateStateData(ItemState state);

		/// <summary>
		/// The state data of a state, made on first use.
		/// </summary>
		public CommonItemLookStateData GetStateData(ItemState state)
		{
			int nKey = (int)state;
			if (!m_htStateData.ContainsKey(nKey))
			{
				m_htStateData[nKey] = CreateStateData(state);
			}
			return m_htStateData[nKey] as CommonItemLookStateData;
		}

		protected void SetStateData(ItemState state, ICommonItemCSSSet iValue)
		{
			m_htStateData[(int)state] = iValue;
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CommonItemLookStateData StateDataDefault
		{
			get { return GetStateData(ItemState.Default); }
			set { SetStateData(ItemState.Default, value); }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CommonItemLookStateData StateDataHover
		{
			get { return GetStateData(ItemState.Hover); }
			set { SetStateData(ItemState.Hover, value); }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CommonItemLookStateData StateDataActive
		{
			get { return GetStateData(ItemState.Active); }
			set { SetStateData(ItemState.Active, value); }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CommonItemLookStateData StateDataExpanded
		{
			get { return GetStateData(ItemState.Expanded); }
			set { SetStateData(ItemState.Expanded, value); }
		}

		/// <summary>
		/// The pushed (selected) state of an item, kept as its expanded state.
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CommonItemLookStateData StateDataPushed
		{
			get { return StateDataExpanded; }
			set { StateDataExpanded = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit LeftImageHeight
		{
			get { return m_uLeftImageHeight; }
			set { m_uLeftImageHeight = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit LeftImageWidth
		{
			get { return m_uLeftImageWidth; }
			set { m_uLeftImageWidth = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit RightImageHeight
		{
			get { return m_uRightImageHeight; }
			set { m_uRightImageHeight = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit RightImageWidth
		{
			get { return m_uRightImageWidth; }
			set { m_uRightImageWidth = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit TextPaddingLeft
		{
			get { return m_uTextPaddingLeft; }
			set { m_uTextPaddingLeft = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit TextPaddingRight
		{
			get { return m_uTextPaddingRight; }
			set { m_uTextPaddingRight = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit TextPaddingTop
		{
			get { return m_uTextPaddingTop; }
			set { m_uTextPaddingTop = value; }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit TextPaddingBottom
		{
			get { return m_uTextPaddingBottom; }
			set { m_uTextPaddingBottom = value; }
		}

		/// <summary>
		/// Resets the state data made so far to their defaults.
		/// </summary>
		public override void Reset()
		{
			foreach (object oStateData in m_htStateData.Values)
			{
				ICommonItemCSSSet iStateData = oStateData as ICommonItemCSSSet;
				if (null != iStateData)
				{
					iStateData.Reset();
				}
			}
		}

		/// <summary>
		/// A copy of the look with copies of its state data.
		/// </summary>
		public override object Clone()
		{
			CommonItemLook cilClone = (CommonItemLook)MemberwiseClone();
			cilClone.m_htStateData = new Hashtable();
			foreach (DictionaryEntry deState in m_htStateData)
			{
				ICloneable icState = deState.Value as ICloneable;
				cilClone.m_htStateData[deState.Key] = (null == icState) ? null : icState.Clone();
			}
			return cilClone;
		}

		/// <summary>
		/// Takes what ilSource sets: its state data merged into this look's, and its sizes that
		/// are not empty.
		/// </summary>
		public override void MergeIn(IItemLook ilSource)
		{
			CommonItemLook cilSource = (CommonItemLook)ilSource;
			foreach (DictionaryEntry deState in cilSource.m_htStateData)
			{
				CommonItemLookStateData cilsdSource = deState.Value as CommonItemLookStateData;
				if (null != cilsdSource)
				{
					CommonItemLookStateData cilsdThis = GetStateData((ItemState)(int)deState.Key);
					if (null != cilsdThis)
					{
						cilsdThis.MergeIn(cilsdSource);
					}
					else
					{
						SetStateData((ItemState)(int)deState.Key, (ICommonItemCSSSet)cilsdSource.Clone());
					}
				}
			}
			if (!cilSource.m_uLeftImageHeight.IsEmpty) m_uLeftImageHeight = cilSource.m_uLeftImageHeight;
			if (!cilSource.m_uLeftImageWidth.IsEmpty) m_uLeftImageWidth = cilSource.m_uLeftImageWidth;
			if (!cilSource.m_uRightImageHeight.IsEmpty) m_uRightImageHeight = cilSource.m_uRightImageHeight;
			if (!cilSource.m_uRightImageWidth.IsEmpty) m_uRightImageWidth = cilSource.m_uRightImageWidth;
			if (!cilSource.m_uTextPaddingLeft.IsEmpty) m_uTextPaddingLeft = cilSource.m_uTextPaddingLeft;
			if (!cilSource.m_uTextPaddingRight.IsEmpty) m_uTextPaddingRight = cilSource.m_uTextPaddingRight;
			if (!cilSource.m_uTextPaddingTop.IsEmpty) m_uTextPaddingTop = cilSource.m_uTextPaddingTop;
			if (!cilSource.m_uTextPaddingBottom.IsEmpty) m_uTextPaddingBottom = cilSource.m_uTextPaddingBottom;
		}
	}
}

using System;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The looks of a control's items, found by ID, and its two default looks (the look of every
	/// item, and of every disabled item), which the collection itself holds apart from the list.
	/// A collection makes its looks either through the factory it is given or through the
	/// Create... members a derived collection overrides.
	/// </summary>
	[Serializable]
	public abstract class ItemLookCollectionBase : CollectionBase, IItemLookCollection
	{
		/// <summary>
		/// IDs of the default looks, indexed by their default-look state.
		/// </summary>
		public static readonly string[] c_asDefaultLookItemStates = { "DefaultItemLook", "DefaultItemLookDisabled" };

		private IFactory m_iFactory;
		private IItemLook[] m_ailDefaultLooks = new IItemLook[(int)DefaultLookItemState.Max];

		protected ItemLookCollectionBase()
		{
		}

		protected ItemLookCollectionBase(IFactory iFactory)
		{
			m_iFactory = iFactory;
		}

		/// <summary>
		/// The look at an index; typed so the page parser accepts looks as items.
		/// </summary>
		public IItemLook this[int nIndex]
		{
			get { return (IItemLook)List[nIndex]; }
		}

		public IItemLook DefaultItemLook
		{
			get { return GetDefaultItemLook(DefaultLookItemState.Default); }
		}

		public IItemLook DefaultItemLookDisabled
		{
			get { return GetDefaultItemLook(DefaultLookItemState.Disabled); }
		}

		/// <summary>
		/// Takes ilLook as the default look of the given state.
		/// </summary>
		public void SetDefaultItemLook(IItemLook ilLook, EDefaultLookItemState eItemState)
		{
			if (null != ilLook)
			{
				InitDefaultLook(ilLook, eItemState);
				InitDefaultLook(ilLook, (DefaultLookItemState)(int)eItemState);
			}
			m_ailDefaultLooks[(int)eItemState] = ilLook;
		}

		public bool Add(IItemLook ilLook)
		{
			bool bAdded = null != ilLook && IsIDUnique(ilLook.ID);
			if (bAdded)
			{
				List.Add(ilLook);
			}
			return bAdded;
		}

		public bool Remove(IItemLook ilLook)
		{
			bool bRemoved = List.Contains(ilLook);
			if (bRemoved)
			{
				List.Remove(ilLook);
			}
			return bRemoved;
		}

		/// <summary>
		/// The look with the ID sID, or null.
		/// </summary>
		public IItemLook Find(string sID)
		{
			foreach (IItemLook ilLook in List)
			{
				if (ilLook.ID == sID)
				{
					return ilLook;
				}
			}
			return null;
		}

		public bool Contains(string sID)
		{
			return null != Find(sID);
		}

		public string[] GetIDs()
		{
			string[] asIDs = new string[Count];
			for (int i = 0; i < Count; i++)
			{
				asIDs[i] = this[i].ID;
			}
			return asIDs;
		}

		/// <summary>
		/// An ID is unique when it is not empty and names neither a look of the list nor a
		/// default look.
		/// </summary>
		public bool IsIDUnique(string sID)
		{
			return !string.IsNullOrEmpty(sID) && !Contains(sID) && Array.IndexOf(c_asDefaultLookItemStates, sID) < 0;
		}

		/// <summary>
		/// Takes copies of the looks of iSrc, its default looks included, in place of this
		/// collection's.
		/// </summary>
		public void CopyFrom(IItemLookCollection iSrc)
		{
			Clear();
			foreach (IItemLook ilLook in iSrc)
			{
				List.Add(ilLook.Clone());
			}
			SetDefaultItemLook((IItemLook)iSrc.DefaultItemLook.Clone(), EDefaultLookItemState.Default);
			SetDefaultItemLook((IItemLook)iSrc.DefaultItemLookDisabled.Clone(), EDefaultLookItemState.Disabled);
		}

		/// <summary>
		/// Orders the looks by ID.
		/// </summary>
		public void Sort()
		{
			InnerList.Sort(new LookIDComparer());
		}

		public object Clone()
		{
			IItemLookCollection ilcClone = CreateItemLookCollection();
			ilcClone.CopyFrom(this);
			return ilcClone;
		}

		#region Factory

		public virtual IObjectWithID CreateItem()
		{
			return m_iFactory.CreateItem();
		}

		public virtual IItemLook CreateItemLook()
		{
			return m_iFactory.CreateItemLook(DefaultLookItemState.Max);
		}

		public virtual IItemLookCollection CreateItemLookCollection()
		{
			return m_iFactory.CreateItemLookCollection();
		}

		/// <summary>
		/// Prepares a look made to be the default look of a state (its ID, its hidden properties).
		/// </summary>
		protected virtual void InitDefaultLook(IItemLook ilLook, EDefaultLookItemState eItemState)
		{
		}

		protected virtual void InitDefaultLook(IItemLook ilLook, DefaultLookItemState eItemState)
		{
		}

		#endregion

		/// <summary>
		/// The default look of a state, made on first use: by the factory, which makes the look
		/// of that state, or else by CreateItemLook and reset to the defaults of the state.
		/// </summary>
		private IItemLook GetDefaultItemLook(DefaultLookItemState eState)
		{
			IItemLook ilLook = m_ailDefaultLooks[(int)eState];
			if (null == ilLook)
			{
				EDefaultLookItemState eOldState = (EDefaultLookItemState)(int)eState;
				if (null != m_iFactory)
				{
					ilLook = m_iFactory.CreateItemLook(eState);
				}
				else
				{
					ilLook = CreateItemLook();
					ItemLookBase ilbLook = ilLook as ItemLookBase;
					if (null != ilbLook)
					{
						ilbLook.Reset(eOldState);
					}
				}
				SetDefaultItemLook(ilLook, eOldState);
			}
			return ilLook;
		}

		[Serializable]
		private class LookIDComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return string.Compare(((IItemLook)x).ID, ((IItemLook)y).ID, StringComparison.Ordinal);
			}
		}
	}
}

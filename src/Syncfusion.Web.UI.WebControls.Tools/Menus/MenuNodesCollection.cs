/*
 * Ordered list of menu nodes, backed by an ArrayList and tied to the node that owns it. Typed
 * members do the work, and the object-typed IList members cast to MenuNode and forward, so
 * non-node values throw InvalidCastException. Enumeration reads the live list by index. Parent
 * links are not changed here; containers manage them.
 */
using System;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuNodesCollection.
	/// </summary>
	[Serializable]
	public class MenuNodesCollection : IMenuNodesCollection
	{
		private MenuNode		m_mnHost;
		private ArrayList		m_alItems				= new ArrayList ();



		public MenuNodesCollection (MenuNode mnHost)
		{
			m_mnHost	= mnHost;
			
		}
		
		public MenuNode Host
		{
			get
			{
				return m_mnHost;
			}
		}
		
		#region IList Interface Members

		public void CopyTo(Array array, int index)
		{
			m_alItems.CopyTo (array, index);
		}

		
		public int Count
		{
			get
			{
				return m_alItems.Count;
			}
		}


		public MenuNode this[int nIdx]
		{
			get
			{
				object oItem	= m_alItems[nIdx];
				return oItem as MenuNode;
			}
			set
			{
				m_alItems[nIdx]	= value;
			}
		}


		public int Add (MenuNode mnVal)
		{
			return m_alItems.Add (mnVal);
		}


		/// <summary>
		/// An index in [0, Count) inserts there and anything else appends. With 3 items, Insert(x,
		/// 1) returns 1, while Insert(x, -1) or Insert(x, 7) append and return 3.
		/// </summary>
		public int Insert (MenuNode mnVal, int nIdx)
		{
			int nRes						= -1;
			
			if (nIdx >= 0 && nIdx < m_alItems.Count)
			{
				m_alItems.Insert (nIdx, mnVal);
				nRes						= nIdx;
			}
			else
			{
				nRes						= m_alItems.Add (mnVal);
			}
			return nRes;
		}


		public void RemoveAt (int nIdx)
		{
			m_alItems.RemoveAt (nIdx);
		}
		
		
		/// <summary>
		/// ArrayList.Remove returns nothing, so a change in Count shows whether an item was
		/// removed; only the first equal entry is removed.
		/// </summary>
		public bool Remove (MenuNode mnVal)
		{
			int nCount						= m_alItems.Count;
			m_alItems.Remove (mnVal);
			bool bRes						= (nCount != m_alItems.Count);
			return bRes;
		}


		public void Clear()
		{
			m_alItems.Clear ();
		}


		public bool Contains (MenuNode mnVal)
		{
			bool bRes						= m_alItems.Contains (mnVal);
			return bRes;
		}


		public int IndexOf (MenuNode mnVal)
		{
			int nRes						= m_alItems.IndexOf (mnVal);
			return nRes;
		}

		/// <summary>
		/// Both nodes must be non-null and present; swapping a node with itself writes it back and
		/// returns true.
		/// </summary>
		public bool Swap (MenuNode mnVal1, MenuNode mnVal2)
		{
			bool bRes						= false;
			if (mnVal1 != null && mnVal2 != null)
			{
				int nIdx1					= IndexOf (mnVal1);
				int nIdx2					= IndexOf (mnVal2);

				if (nIdx1 >= 0 && nIdx2 >= 0)
				{
					this[nIdx1]				= mnVal2;
					this[nIdx2]				= mnVal1;
					bRes					= true;
				}
			}
			return bRes;
		}


		object System.Collections.IList.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				this[index]					= (MenuNode)value;
			}
		}
		

		public object SyncRoot
		{
			get
			{
				return m_alItems.SyncRoot;
			}
		}

		
		public bool IsSynchronized
		{
			get
			{
				return m_alItems.IsSynchronized;
			}
		}


		public bool IsReadOnly
		{
			get
			{
				return m_alItems.IsReadOnly;
			}
		}



		public bool IsFixedSize
		{
			get
			{
				return m_alItems.IsFixedSize;
			}
		}

		
		public int Add(object oValue)
		{
			return Add ((MenuNode)oValue);
		}


		public bool Contains (object oValue)
		{
			return Contains ((MenuNode)oValue);
		}


		public int IndexOf(object oValue)
		{
			return IndexOf ((MenuNode)oValue);
		}


		public void Insert (int nIdx, object oValue)
		{
			Insert ((MenuNode)oValue, nIdx);
		}


		public void Remove (object oValue)
		{
			Remove ((MenuNode)oValue);
		}
		#endregion

		#region IEnumerable Interface Members

		public IEnumerator GetEnumerator()
		{
			return new MenuNodesCollectionEnumerator (this);
		}

		#endregion

		
		/// <summary>
		/// Starts before the first item, and MoveNext increments first, so the first call moves to
		/// index 0. It reads the collection by index, so changes made during enumeration are seen
		/// rather than detected. Current before MoveNext or past the end throws from the ArrayList
		/// indexer.
		/// </summary>
		private class MenuNodesCollectionEnumerator : IEnumerator
		{
			private IMenuNodesCollection		m_imncCollection;
			private int				m_nIdx				= -1;
			
			public MenuNodesCollectionEnumerator (IMenuNodesCollection imncCollection)
			{
				m_imncCollection		= imncCollection;
			}

			#region IEnumerator Interface Members

			public void Reset()
			{
				m_nIdx					= -1;
			}

			public object Current
			{
				get
				{
					return m_imncCollection[m_nIdx];
				}
			}

			public bool MoveNext()
			{
				return ++m_nIdx < m_imncCollection.Count;
			}

			#endregion
		}
	}
}

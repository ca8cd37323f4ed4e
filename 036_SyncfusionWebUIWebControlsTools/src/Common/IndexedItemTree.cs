using System;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// An item tree that numbers its nodes: ReIndex starts the count over, and the derived trees
	/// then let their nodes take the next numbers, one after another.
	/// </summary>
	[Serializable]
	public abstract class IndexedItemTree : ItemTree, IIndexingProvider
	{
		private int m_nCurrent = -1;

		/// <summary>
		/// The nodes at the top of the tree.
		/// </summary>
		public abstract IList Items { get; }

		public virtual void ReIndex()
		{
			Reset();
		}

		public void Reset()
		{
			m_nCurrent = -1;
		}

		public void Increment()
		{
			m_nCurrent++;
		}

		public int Current
		{
			get { return m_nCurrent; }
		}
	}
}

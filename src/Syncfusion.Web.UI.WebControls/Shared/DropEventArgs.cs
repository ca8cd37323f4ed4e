using System;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Represents the arguments used by the DragDropManager's drop event.
	/// </summary>
	public class DropEventArgs : EventArgs
	{
        #region Member Variables
		/// <summary>
		/// Fields are set once in the constructor and never changed, so handlers all see the same
		/// drop data.
		/// </summary>
		private DragDropManager m_oDragDropMgr;
		private int m_nOffsetX;
		private int m_nOffsetY;
		/// <summary>
		/// Defaults to empty, but the constructor assigns it unconditionally, so a null sElID stays
		/// null.
		/// </summary>
		private string m_sElID = "";
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for the DropEventArgs object
		/// </summary>
		public DropEventArgs(DragDropManager DragDropMgr, string sElID,int nOffsetX, int nOffsetY) 
		{
			// Arguments are stored as given with no validation; offsets may be negative or zero.
			m_oDragDropMgr = DragDropMgr;
			m_sElID = sElID;
			m_nOffsetX = nOffsetX;
			m_nOffsetY = nOffsetY;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Read-only property. Returns reference to the DragDropManager object that is raising the event.
		/// </summary>
		public DragDropManager DragDropManagerObject
		{
			get { return m_oDragDropMgr; }
		}

		/// <summary>
		/// Read-only property. Returns the client ID of the dragged element.
		/// </summary>
		public string DragElementClientID
		{
			get { return m_sElID; }
		}

		/// <summary>
		/// Read-only property. Returns the x-coordinate offset of the element to be dragged.
		/// </summary>
		public int OffsetX
		{
			get { return m_nOffsetX; }
		}

		/// <summary>
		/// Read-only property. Returns the y-coordinate offset of the element to be dragged.
		/// </summary>
		public int OffsetY
		{
			get { return m_nOffsetY; }
		}
		#endregion
	}
}

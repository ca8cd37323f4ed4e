/*
 * Carries the details of a drop to event handlers: the drag-and-drop manager passed in, the client
 * ID of the dragged element, and its X and Y offsets, all fixed at construction and read-only.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	public class DropEventArgs:EventArgs
	{
		private DragDropManager m_oDragDropMgr=null;

		private string m_sElID="";
		private int m_nOffsetX=0;
		private int m_nOffsetY=0;

		public DropEventArgs(DragDropManager DragDropMgr,string sElID,int nOffsetX,int nOffsetY)
		{
			m_oDragDropMgr=DragDropMgr;

			m_sElID=sElID;
			m_nOffsetX=nOffsetX;
			m_nOffsetY=nOffsetY;
		}

		public DragDropManager DragDropManagerObject
		{
			get{return m_oDragDropMgr;}
		}

		public string DragElementClientID
		{
			get{return m_sElID;}
		}

		public int OffsetX
		{
			get{return m_nOffsetX;}
		}

		public int OffsetY
		{
			get{return m_nOffsetY;}
		}
	}
}

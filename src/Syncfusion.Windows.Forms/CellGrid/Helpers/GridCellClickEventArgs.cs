/*
 * Holds a clicked cell's row and column and the raw triggering event arguments, all fixed at
 * construction and read-only afterwards.
 */
namespace Syncfusion.Windows.Forms.CellGrid.Helpers
{
	public class GridCellClickEventArgs : GridCancelEventArgs
	{
		private int row;
		private int col;
		private object args;
		public GridCellClickEventArgs(int row, int col, object args)
		{
			this.row = row;
			this.col = col;
			this.args = args;
		}

		public int RowIndex
		{
			get
			{
				return this.row;
			}
		}

		public int ColumnIndex
		{
			get
			{
				return this.col;
			}
		}

		/// <summary>
		/// Typed as object, so handlers must cast it to the event type they expect.
		/// </summary>
		public object OriginalEventArgs
		{
			get
			{
				return this.args;
			}
		}
	}
}

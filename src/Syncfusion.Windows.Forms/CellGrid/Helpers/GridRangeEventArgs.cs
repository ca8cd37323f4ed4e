namespace Syncfusion.Windows.Forms.CellGrid.Helpers
{
	/// <summary>
	/// Data of the RowsInserted and ColumnsInserted events: where the lines were inserted and how many.
	/// </summary>
	public class GridRangeInsertedEventArgs : GridEventArgs
	{
		public GridRangeInsertedEventArgs(int insertAt, int count)
		{
			this.InsertAt = insertAt;
			this.Count = count;
		}

		public int InsertAt { get; private set; }

		public int Count { get; private set; }
	}

	/// <summary>
	/// Data of the RowsRemoved and ColumnsRemoved events: where the lines were removed and how many.
	/// </summary>
	public class GridRangeRemovedEventArgs : GridEventArgs
	{
		public GridRangeRemovedEventArgs(int removeAt, int count)
		{
			this.RemoveAt = removeAt;
			this.Count = count;
		}

		public int RemoveAt { get; private set; }

		public int Count { get; private set; }
	}
}

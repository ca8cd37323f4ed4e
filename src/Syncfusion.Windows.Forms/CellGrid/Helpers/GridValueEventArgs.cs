namespace Syncfusion.Windows.Forms.CellGrid.Helpers
{
    using System;
    
    internal class NamespaceDoc
	{}
	/// <summary>
	/// A generic GridEventArgs that indicates when a cell's value has changed.
	/// </summary>
	public class GridValueEventArgs<T>:System.EventArgs
	{
		public GridValueEventArgs()
		{}

		public GridValueEventArgs(T value)
		{
			// Value can later be changed only from inside this assembly.
			this.Value=value;
		}

		public T Value{get; internal set;}
	}
}

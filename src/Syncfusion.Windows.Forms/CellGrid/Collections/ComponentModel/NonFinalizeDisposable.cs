namespace Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel
{
	internal class NamespaceDoc
	{}
	/// <summary>
	/// Implements the <see cref="System.IDisposable"/> interface and does not contain a destructor.
	/// </summary>
	public class NonFinalizeDisposable : System.IDisposable
	{
		#region Implementation of IDisposable
		/// <summary>
		/// Implements IDisposable.Dispose and free's all resources allocated via Dispose(bool)
		/// </summary>
		public void Dispose()
		{
			// Dispose(true) runs before SuppressFinalize, so an override that throws leaves the
			// finalizer registered for types that have one.
			this.Dispose(true);
			// No finalizer is declared here, so this only matters for subclasses such as
			// Disposable that add one.
			System.GC.SuppressFinalize(this);
		}
		#endregion

		/// <summary>
		/// Override this method to free up resources allocated by this instance.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{}
	}
}

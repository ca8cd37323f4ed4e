namespace Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel
{
	/// <summary>
	/// Implements the <see cref="System.IDisposable"/> interface and contains a destructor
	/// </summary>
	/// <remarks>
	/// This class implements the Dispose pattern so that destructors for derived objects
	/// do not have to be written.
	/// </remarks>
	/// <seealso cref="NonFinalizeDisposable"/>
	public class Disposable : NonFinalizeDisposable
	{
		/// <summary>
		/// Frees unmanaged resources allocated by the type
		/// </summary>
		~Disposable()
		{
			// Passes false so overrides skip managed cleanup; on the finalizer thread other
			// managed objects may already be finalized.
			this.Dispose(false);
		}
	}
}

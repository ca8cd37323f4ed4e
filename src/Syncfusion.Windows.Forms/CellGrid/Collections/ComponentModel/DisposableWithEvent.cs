using System;

namespace Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel
{
	/// <summary>
	/// Implements the <see cref="System.IDisposable"/> interface with a destructor and raises a Disposed event 
	/// just before the Dispose method is called.
	/// </summary>
	public class DisposableWithEvent : System.IDisposable
	{
		#region Fields

		private bool inDispose = false;
		private bool isDisposed = false;

		#endregion Fields

		#region Implementation of IDisposable

		/// <summary>
		/// Implements IDisposable.Dispose and free's all resources allocated via Dispose(bool)
		/// </summary>
		public void Dispose()
		{
			if ( this.isDisposed || this.inDispose )
				return;

			// Set before calling Dispose(true) so a handler of Disposed that calls Dispose again
			// returns at once instead of recursing.
			this.inDispose = true;
			this.Dispose(true);
			// If Dispose(bool) throws, inDispose stays true and every later Dispose call becomes a
			// no-op.
			this.inDispose = false;
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Implementation of DisposableWithEvents

		/// <summary>
		/// Disposable provides explicit disposal functionality via the IDisposable interface 
		/// by defining a virtual Dispose( bool ) method that is called by the IDisposable interface
		/// method and the type's destructor.  You should override Dispose( bool ) to free any unmanaged resources.
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			// The finalizer path does nothing here: no flag is set and Disposed is not raised from
			// the finalizer thread.
			if ( disposing != true)
				return;
			
			if ( this.isDisposed )
				return;

			// Set before raising Disposed so handlers already see IsDisposed as true and a repeat
			// Dispose(true) is ignored.
			this.isDisposed = true;
		
			// Raised at most once, because isDisposed is checked and set just above.
			this.OnDisposed( EventArgs.Empty );
		}

		/// <summary>
		/// IDispose is true if the object has been disposed or is disposing and "IsDisposing" is false.
		/// </summary>
		protected bool IsDisposed
		{
			get{ return this.isDisposed;}
		}

		public bool IsDisposing
		{
			// True only while the public Dispose() is running Dispose(true).
			get{ return this.inDispose;}
		}


		/// <summary>
		/// Raised immediately after Dispose() is called.
		/// </summary>
		public event EventHandler Disposed;

		/// <summary>
		/// Override this method to handle the Dispose event
		/// </summary>
		protected virtual void OnDisposed( EventArgs e ) 
		{ 
			// Invokes the delegates.
			if (this.Disposed != null)
			{
				this.Disposed(this, e);
			}			
		}

		#endregion
	}
}

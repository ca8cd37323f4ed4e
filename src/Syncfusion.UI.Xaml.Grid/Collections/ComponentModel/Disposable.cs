using System;

namespace Syncfusion.UI.Xaml.Grid.Collections.ComponentModel
{
    /// <summary>
    /// IDisposable with a virtual Dispose(bool) and no finalizer.
    /// </summary>
    public class NonFinalizeDisposable : IDisposable
    {
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// NonFinalizeDisposable with a finalizer that calls Dispose(false).
    /// </summary>
    public class Disposable : NonFinalizeDisposable
    {
        ~Disposable()
        {
            this.Dispose(false);
        }
    }

    /// <summary>
    /// Event data a handler marks as handled.
    /// </summary>
    public class SyncfusionHandledEventArgs : EventArgs
    {
        public SyncfusionHandledEventArgs()
        {
        }

        public SyncfusionHandledEventArgs(bool handled)
        {
            this.Handled = handled;
        }

        public bool Handled { get; set; }
    }
}

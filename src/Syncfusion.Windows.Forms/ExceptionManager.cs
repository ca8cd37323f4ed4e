using System;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Gives the application a say about exceptions the controls catch: when a handler of
    /// <see cref="ExceptionCatched"/> marks one handled the control goes on, else it rethrows.
    /// </summary>
    public static class ExceptionManager
    {
        public static event EventHandler<ExceptionCatchedEventArgs> ExceptionCatched;

        /// <summary>
        /// Raises <see cref="ExceptionCatched"/> and returns whether a handler took the exception.
        /// </summary>
        public static bool RaiseExceptionCatched(object sender, Exception exception)
        {
            EventHandler<ExceptionCatchedEventArgs> handler = ExceptionCatched;
            if (handler == null)
            {
                return false;
            }
            ExceptionCatchedEventArgs e = new ExceptionCatchedEventArgs(exception);
            handler(sender, e);
            return e.Handled;
        }
    }

    /// <summary>
    /// The exception a control caught; set <see cref="Handled"/> to let the control go on.
    /// </summary>
    public class ExceptionCatchedEventArgs : EventArgs
    {
        public ExceptionCatchedEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }

        public bool Handled { get; set; }
    }
}

using System;

namespace Syncfusion.Diagnostics
{
    /// <summary>
    /// Traces what the controls meet on their way: exceptions they catch go to the trace listeners.
    /// </summary>
    public static class TraceUtil
    {
        public static void TraceExceptionCatched(Exception exception)
        {
            ExceptionsLogger.LogError(exception);
        }
    }
}

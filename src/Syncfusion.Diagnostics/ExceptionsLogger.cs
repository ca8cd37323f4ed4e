using System;
using System.Diagnostics;

namespace Syncfusion.Diagnostics
{
    /// <summary>
    /// Writes exceptions the controls catch and go on from to the trace listeners.
    /// </summary>
    public static class ExceptionsLogger
    {
        public static void LogError(Exception exception)
        {
            if (exception != null)
            {
                Trace.WriteLine(exception.ToString(), "Error");
            }
        }
    }
}

namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// Internal, so only code in this assembly can create or receive this argument.
    /// </summary>
    internal class UpdateNamedRangeEventArgs : EventArgs
    {
        internal UpdateNamedRangeEventArgs(string Name)
        {
        }
    }
}

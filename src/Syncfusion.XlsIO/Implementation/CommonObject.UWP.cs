#if UWP
using System;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// The base of the objects of the UWP object model that a caller disposes when it lets them
    /// go (the shapes).
    /// </summary>
    public abstract class CommonObject : IDisposable
    {
        public abstract void Dispose();
    }
}
#endif

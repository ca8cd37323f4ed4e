/*
 * Carries one value of any type through an event; the value is fixed by the constructor and
 * exposed read-only through Data.
 */
using System;

#pragma warning disable 1591

namespace Syncfusion.Windows.Forms.Tools
{
    public class CustomEventArgs<T> : EventArgs
    {
        // Fields
        private T _data;

        // Methods
        public CustomEventArgs(T data)
        {
            _data = data;
        }

        // Properties
        public T Data
        {
            get
            {
                return _data;
            }
        }
    }
}
#pragma warning restore 1591

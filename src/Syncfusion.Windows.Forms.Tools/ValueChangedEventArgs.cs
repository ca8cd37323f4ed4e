using System;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A value changed: the value before and the value now.
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
        private readonly object oldValue;
        private readonly object newValue;

        public ValueChangedEventArgs(object oldValue, object newValue)
        {
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        public object OldValue
        {
            get { return oldValue; }
        }

        public object NewValue
        {
            get { return newValue; }
        }
    }
}

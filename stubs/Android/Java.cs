// Stand-in for the Java interop types of the Android platform (Java.Lang, Java.Util, Java.Nio): the platform
// is a host program, not rebuilt; only the members the parts call are here.
using System;

namespace Java.Lang
{
    /// <summary>The base of objects handed to the platform.</summary>
    public class Object : IDisposable
    {
        static long lastHandle;

        /// <summary>A live object has a handle of its own; a disposed one has none.</summary>
        public Object()
        {
            Handle = new IntPtr(System.Threading.Interlocked.Increment(ref lastHandle));
        }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; protected set; }

        public static implicit operator Object(int value) => new Boxed(value);

        public static implicit operator Object(string value) => new Boxed(value);

        public static explicit operator int(Object value) => (int)((Boxed)value).Value;

        /// <summary>A value handed to the platform as an object.</summary>
        class Boxed : Object
        {
            internal Boxed(object value)
            {
                Value = value;
            }

            internal object Value { get; }

            public override bool Equals(object obj) => obj is Boxed other && Equals(Value, other.Value);

            public override int GetHashCode() => Value?.GetHashCode() ?? 0;

            public override string ToString() => Value?.ToString();
        }

        public void Dispose()
        {
            Handle = IntPtr.Zero;
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public interface IIterable
    {
        Java.Util.IIterator Iterator();
    }

    public interface IRunnable
    {
        void Run();
    }

    /// <summary>A runnable that calls the action it is given.</summary>
    public class Runnable : Object, IRunnable
    {
        readonly Action action;

        public Runnable(Action action)
        {
            this.action = action;
        }

        public void Run()
        {
            action?.Invoke();
        }
    }
}

namespace Java.Util
{
    public interface IIterator
    {
        bool HasNext { get; }

        Java.Lang.Object Next();
    }
}

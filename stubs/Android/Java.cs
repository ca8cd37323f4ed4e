// Stand-in for the Java interop types of the Android platform (Java.Lang, Java.Util, Java.Nio): the platform
// is a host program, not rebuilt; only the members the parts call are here.
using System;

namespace Java.Lang
{
    /// <summary>The base of objects handed to the platform.</summary>
    public class Object : IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        public IntPtr Handle { get; protected set; }

        public void Dispose()
        {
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

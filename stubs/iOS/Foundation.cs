// Stand-in for Foundation (the base object, strings, sets, arrays and the export attributes): a host API, not
// rebuilt; only the members the parts call.
using System;
using System.Collections.Generic;
using CoreGraphics;
using UIKit;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string selector)
        {
            Selector = selector;
        }

        public string Selector { get; }
    }

    /// <summary>The base of every platform object.</summary>
    public class NSObject : IDisposable
    {
        public NSObject()
        {
        }

        public NSObject(IntPtr handle)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class NSString : NSObject
    {
        readonly string value;

        public NSString(string value)
        {
            this.value = value ?? string.Empty;
        }

        public static explicit operator NSString(string value) => value == null ? null : new NSString(value);

        public static implicit operator string(NSString value) => value?.value;

        /// <summary>
        /// Size of the string in a font: the host has no font metrics, so each character is taken as half the
        /// point size wide and a line as 1.2 times the point size high.
        /// </summary>
        public CGSize StringSize(UIFont font)
        {
            var size = font == null ? UIFont.SystemFontSize : font.PointSize;
            return new CGSize(value.Length * size * 0.5, size * 1.2);
        }

        /// <summary>Draws the string at a point; the host has no screen, so only its size is returned.</summary>
        public CGSize DrawString(CGPoint point, UIStringAttributes attributes) => StringSize(attributes?.Font);

        public override string ToString() => value;
    }

    /// <summary>A set of objects: here, the touches of a touch event.</summary>
    public class NSSet : NSObject
    {
    }

    public class NSMutableArray : NSObject
    {
        readonly List<NSObject> items = new List<NSObject>();

        public nuint Count => (nuint)items.Count;

        public void Add(NSObject obj) => items.Add(obj);

        public void RemoveAllObjects() => items.Clear();

        public T GetItem<T>(nuint index) where T : NSObject => (T)items[(int)index];
    }
}

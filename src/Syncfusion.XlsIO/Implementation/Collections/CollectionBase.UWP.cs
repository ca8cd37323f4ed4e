#if UWP
namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// The base of the UWP object model's collections that tell the position of an item.
    /// </summary>
    public abstract class CollectionBase<T>
    {
        /// <summary>
        /// The position of the item in the collection, or -1.
        /// </summary>
        public abstract int IndexOf(T item);
    }
}
#endif

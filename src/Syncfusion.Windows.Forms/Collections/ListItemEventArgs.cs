namespace Syncfusion.Windows.Forms.Collections
{
    /// <summary>
    /// Provides data for list item events.
    /// </summary>
    public class ListItemEventArgs<T> : System.EventArgs
    {
        /// <summary>
        /// A public writable field, so any handler can reassign Item.
        /// </summary>
        public T Item;

        public ListItemEventArgs( T item )
        {
            Item = item;
        }
    }
}

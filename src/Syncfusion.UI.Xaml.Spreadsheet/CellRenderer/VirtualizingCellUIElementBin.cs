namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    using System.Collections.Generic;
    using Windows.UI;
    using Windows.UI.Xaml;

    /// <summary>
    /// Represents the UI element based on type.
    /// </summary>
    /// <typeparam name="T">UI element</typeparam>
    public class VirtualizingCellUIElementBin<T> : Dictionary<ISpreadsheetCellRenderer, Queue<System.WeakReference>> where T : UIElement
    {
        /// <summary>
        /// Gets the queue that corresponds to current cell renderer.
        /// </summary>
        /// <param name="renderer">current cell renderer.</param>
        /// <returns>returns the queue </returns>
        public Queue<System.WeakReference> this[ISpreadsheetCellRenderer renderer]
        {
            get
            {
                // A renderer's queue is created the first time it is read, so Enqueue never needs
                // a separate check.
                if (this.ContainsKey(renderer))
                {
                    return base[renderer];
                }

                return base[renderer] = new Queue<System.WeakReference>();
            }
        }

        /// <summary>
        /// Enqueues the specified renderer.
        /// </summary>
        /// <param name="renderer">The renderer.</param>
        /// <param name="uiElement">The UI element.</param>
        public void Enqueue(ISpreadsheetCellRenderer renderer, T uiElement)
        {
            // The pool holds elements only weakly, so pooled elements can still be garbage
            // collected; they are collapsed while waiting so they are not drawn.
            this[renderer].Enqueue(new System.WeakReference(uiElement));
            uiElement.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
        }

        /// <summary>
        /// Dequeues the specified renderer.
        /// </summary>
        /// <param name="renderer">The renderer.</param>
        /// <returns></returns>
        public T Dequeue(ISpreadsheetCellRenderer renderer)
        {
            if (!this.ContainsKey(renderer))
            {
                return null;
            }

            var queue = base[renderer];

            if (queue.Count == 0)
            {
                return null;
            }

            // A collected element returns null without trying the next queue entry, so the caller
            // creates a new one.
            var element = queue.Dequeue().Target as T;

            if (element == null)
            {
                return null;
            }

            // Made visible again because Enqueue collapsed the element when it was pooled.
            element.Visibility = Visibility.Visible;

            return element;
        }
    }
}

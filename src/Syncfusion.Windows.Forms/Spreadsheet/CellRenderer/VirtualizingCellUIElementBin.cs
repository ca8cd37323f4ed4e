/*
 * Pools the editor controls a renderer stops using, in one queue per renderer. Enqueue hides the
 * control and stores only a weak reference to it, so the pool does not keep it alive. Dequeue
 * shows the control again, or returns null when the queue is empty or the control has been
 * collected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet.CellRenderer
{
    /// <summary>
    /// Keeps the editors a renderer no longer shows, so they can be used again.
    /// </summary>
    public class VirtualizingCellUIElementBin<T> : Dictionary<ISpreadsheetCellRenderer, Queue<WeakReference>> where T : Control
    {
        public new Queue<WeakReference> this[ISpreadsheetCellRenderer renderer]
        {
            get
            {
                Queue<WeakReference> queue;
                if (TryGetValue(renderer, out queue))
                    return queue;
                // The first access for a renderer creates and stores an empty queue, so reading
                // the indexer always adds a key.
                return base[renderer] = new Queue<WeakReference>();
            }
        }

        public void Enqueue(ISpreadsheetCellRenderer renderer, T uiElement)
        {
            this[renderer].Enqueue(new WeakReference(uiElement));
            uiElement.Visible = false;
        }

        public T Dequeue(ISpreadsheetCellRenderer renderer)
        {
            Queue<WeakReference> queue;
            if (!TryGetValue(renderer, out queue) || queue.Count == 0)
                return null;
            // A collected control's reference is still removed from the queue. The caller gets
            // null, even if later entries are alive.
            T element = queue.Dequeue().Target as T;
            if (element == null)
                return null;
            element.Visible = true;
            return element;
        }
    }
}

/*
 * Keeps a tooltip's items in order on top of CollectionBase's untyped List, and gives typed add,
 * insert, remove and lookup methods plus a read-only indexer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;

namespace Syncfusion.WinForms.Controls
{
    /// <summary>
    /// The items of a tooltip, shown one under the other. Disposing it disposes the styles of
    /// the items and empties it.
    /// </summary>
    [Editor(typeof(ToolTipItemCollectionEditor), typeof(UITypeEditor))]
    public class ToolTipItemCollection : CollectionBase, IDisposable
    {
        /// <summary>
        /// Styles are disposed in one pass and the list is cleared only afterwards, because
        /// clearing inside the foreach would invalidate the enumerator. Items whose Style is null
        /// are skipped.
        /// </summary>
        public void Dispose()
        {
            foreach (ToolTipItem item in List)
            {
                if (item.Style != null)
                {
                    item.Style.Dispose();
                }
            }
            Clear();
        }

        public ToolTipItem this[int index]
        {
            // Casts the stored object back to ToolTipItem. An index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException.
            get { return (ToolTipItem)List[index]; }
        }

        public int Add(ToolTipItem item)
        {
            return List.Add(item);
        }

        public void Insert(int index, ToolTipItem item)
        {
            List.Insert(index, item);
        }

        public void Remove(ToolTipItem item)
        {
            List.Remove(item);
        }

        public bool Contains(ToolTipItem item)
        {
            return List.Contains(item);
        }

        public int IndexOf(ToolTipItem item)
        {
            return List.IndexOf(item);
        }
    }
}

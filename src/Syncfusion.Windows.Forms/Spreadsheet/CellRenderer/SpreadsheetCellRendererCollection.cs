/*
 * Keeps the cell renderers of one grid in a Hashtable keyed by cell-type name. Every renderer that
 * is added, or handed out by the indexer, has its Grid set to this collection's grid. The indexer
 * remembers the last key it looked up and the renderer it found, which saves a hash lookup on
 * repeated reads. Remove and Clear dispose the renderers they drop and reset that remembered pair.
 * Dispose clears everything and drops the table and the grid.
 */
using System;
using System.Collections;
using Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel;

namespace Syncfusion.Windows.Forms.Spreadsheet.CellRenderer
{
    /// <summary>
    /// The renderers of a grid by cell type; the renderer handed out is given the grid.
    /// </summary>
    public class SpreadsheetCellRendererCollection : Disposable, ICollection
    {
        internal Hashtable content = new Hashtable();
        /// <summary>
        /// One-entry memo of the last successful lookup. Remove and Clear reset it.
        /// </summary>
        private ISpreadsheetCellRenderer cachedRenderer;
        private string cachedKey = string.Empty;
        private SpreadsheetGrid cellgrid;

        public SpreadsheetCellRendererCollection(SpreadsheetGrid cellgrid)
        {
            this.cellgrid = cellgrid;
        }

        /// <summary>
        /// Clear returns early when content is null, so a second Dispose call returns without
        /// error.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Clear();
                content = null;
            }
            cellgrid = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The renderer of the cell type, or null.
        /// </summary>
        public ISpreadsheetCellRenderer this[string key]
        {
            get
            {
                // A null result is never kept, so a key with no renderer is looked up again on
                // every read. A Hashtable lookup of a missing key gives null; a null key makes the
                // Hashtable throw.
                if (key != cachedKey || cachedRenderer == null)
                {
                    cachedKey = key;
                    cachedRenderer = content[key] as ISpreadsheetCellRenderer;
                }
                // Grid is assigned again on every read, whether or not the renderer came from the
                // memo.
                if (cachedRenderer != null)
                    cachedRenderer.Grid = cellgrid;
                return cachedRenderer;
            }
            set
            {
                // A different renderer under the same key is disposed through Remove before the
                // new one is stored. Assigning the same instance skips Remove, so it is not
                // disposed.
                if (ContainsKey(key) && content[key] != value)
                    Remove(key);
                Add(key, value);
            }
        }

        public void Add(string key, ISpreadsheetCellRenderer renderer)
        {
            // Overwrites an existing entry without disposing the renderer it replaces. The indexer
            // setter is the path that disposes the old renderer.
            content[key] = renderer;
            if (renderer != null)
                renderer.Grid = cellgrid;
        }

        public void Remove(string key)
        {
            if (ContainsKey(key))
            {
                ISpreadsheetCellRenderer renderer = content[key] as ISpreadsheetCellRenderer;
                if (renderer != null)
                    renderer.Dispose();
                content.Remove(key);
            }
            // The memo is reset even when the key was absent.
            cachedKey = string.Empty;
            cachedRenderer = null;
        }

        public bool ContainsKey(string key)
        {
            return content.ContainsKey(key);
        }

        public bool ContainsValue(ISpreadsheetCellRenderer cellRenderer)
        {
            return content.ContainsValue(cellRenderer);
        }

        public void Clear()
        {
            if (content == null)
                return;
            // Disposes each value that is a renderer; null entries are skipped.
            foreach (object renderer in content.Values)
            {
                ISpreadsheetCellRenderer spreadsheetRenderer = renderer as ISpreadsheetCellRenderer;
                if (spreadsheetRenderer != null)
                    spreadsheetRenderer.Dispose();
            }
            content.Clear();
            cachedKey = string.Empty;
            cachedRenderer = null;
        }

        public ICollection Values
        {
            get { return content.Values; }
        }

        public ICollection Keys
        {
            get { return content.Keys; }
        }

        public int Count
        {
            get { return content.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return null; }
        }

        public void CopyTo(Array array, int index)
        {
            // Copies only the renderers, not the keys.
            content.Values.CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates DictionaryEntry key/value pairs, unlike CopyTo, which yields only
            // renderers.
            return content.GetEnumerator();
        }
    }
}

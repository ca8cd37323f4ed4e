using Syncfusion.UI.Xaml.Grid.Collections.ComponentModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.Grid.Utility;

namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    /// <summary>
    /// String-keyed store of renderers; it disposes renderers on removal and gives each returned
    /// renderer this collection's grid.
    /// </summary>
    public class SpreadsheetCellRendererCollection : Disposable, ICollection
    {
        #region Fields

            /// <summary>
            /// Values are ISpreadsheetCellRenderer instances; a null value may also be stored.
            /// </summary>
            internal Hashtable content = new Hashtable();
            private ISpreadsheetCellRenderer cachedRenderer;
            /// <summary>
            /// The last looked-up key and renderer are cached so repeated lookups skip the
            /// hashtable.
            /// </summary>
            private string cachedKey = "";
            private SpreadsheetGrid cellgrid;

        #endregion

        #region Ctor

            public SpreadsheetCellRendererCollection(SpreadsheetGrid cellgrid)
            {
                this.cellgrid = cellgrid;
            }

        #endregion

            /// <summary>
            /// Clear disposes every renderer before content is dropped; after that, any use of the
            /// collection throws.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    Clear();
                    this.content = null;
                }
                this.cellgrid = null;
                base.Dispose(disposing);
            }

            #region Overrides

            /// <summary>
            /// Gets and  Sets the value with the specified key.
            /// </summary>
            /// <value>The value is associated with the specified key</value>
            public ISpreadsheetCellRenderer this[string key]
            {
                get
                {
                    // A cache hit re-attaches the grid, because a renderer may have been assigned
                    // another grid elsewhere.
                    if (key == this.cachedKey)
                    {
                        if (this.cachedRenderer != null)
                            this.cachedRenderer.Grid = this.cellgrid;
                        return cachedRenderer; 
                    }
                    this.cachedKey = key;
                    // An unknown key is added with a null renderer, so the lookup returns null
                    // and the key now exists.
                    if (!this.ContainsKey(key))
                    {
                        cachedKey = key;
                        cachedRenderer = null;
                        this.Add(cachedKey, cachedRenderer);
                    }
                    else
                        cachedRenderer = this.content[key] as ISpreadsheetCellRenderer;
                    if (this.cachedRenderer != null)
                        this.cachedRenderer.Grid = this.cellgrid;
                    return this.cachedRenderer; 
                }
                set
                {
                    // Replacing a different renderer disposes the old one; assigning the same
                    // instance falls through to Add, which throws on the duplicate key.
                    if (this.ContainsKey(key) && this.content[key] != value)
                        Remove(key);
                    Add(key, value);
                }
            }
            #endregion

            #region Methods

            /// <summary>
            /// Adds the specified renderer to the collection
            /// </summary>
            /// <param name="key">The key to specify the renderer</param>
            /// <param name="renderer">Object that specify the renderer</param>
            public void Add(string key, ISpreadsheetCellRenderer renderer)
            {
                // Hashtable.Add throws if the key already exists; the cache is not updated here.
                this.content.Add(key, renderer);
            }

            /// <summary>
            /// Removes the specified renderer to the collection
            /// </summary>
            /// <param name="key">The key to specify the renderer to remove</param>
            public void Remove(string key)
            {
                // The stored renderer is disposed before it is removed, so it must not be used
                // afterwards.
                if (this.ContainsKey(key))
                {
                    var ui = this.content[key] as ISpreadsheetCellRenderer;
                    if (ui != null)
                        ui.Dispose();
                    this.content.Remove(key);

                }
                // The cache is always cleared, even for a missing key, so no disposed renderer is
                // returned from it.
                cachedKey = "";
                cachedRenderer = null;
            }

            /// <summary>
            /// Checks whether the key is present in the collection.
            /// </summary>
            /// <param name="key">The key to specify the renderer to check</param>
            public bool ContainsKey(string key)
            {
                return this.content.ContainsKey(key);
            }

            /// <summary>
            /// Checks whether the renderer is present in the collection.
            /// </summary>
            /// <param name="cellRenderer">Object that specifies the renderer to check</param>
            public bool ContainsValue(ISpreadsheetCellRenderer cellRenderer)
            {
                return this.content.ContainsValue(cellRenderer);
            }

            /// <summary>
            /// Copies the elements of the Collection to an Array, starting at a particular Array index.
            /// </summary>
            /// <param name="array">The one-dimensional Array that is the destination of the elements copied from Collection</param>
            /// <param name="index">The key to specify the starting index in array at which copying begins</param>
            public void CopyTo(ISpreadsheetCellRenderer[] array, int index)
            {
                ((System.Collections.Generic.Dictionary<object, object>.ValueCollection)this.content.Values).CopyTo(array, index);
            }

            /// <summary>
            /// Disposes the renderers and clears the collection
            /// </summary>
            public void Clear()
            {
                // Every renderer is disposed first, then the table and the cache are cleared.
                foreach (var ui in this.content.Values)
                {
                    var spreadsheetUI = ui as ISpreadsheetCellRenderer;
                    if (spreadsheetUI != null)
                        spreadsheetUI.Dispose();
                }
                this.content.Clear();
                cachedKey = "";
                cachedRenderer = null;
            }
            #endregion

            #region ICollection Members

            /// <summary>
            /// Copies the renderers of the Collection to an Array, starting at a particular Array index
            /// </summary>
            /// <param name="array">The one-dimensional Array that is the destination of the renderers copied from Collection</param>
            /// <param name="index">The key to specify the starting index in array at which copying begins</param>
            public void CopyTo(Array array, int index)
            {
                // The array must be an ISpreadsheetCellRenderer array, or the cast throws.
                this.CopyTo((ISpreadsheetCellRenderer[])array, index);
            }

            /// <summary>
            ///  Gets the collection of renderers.
            /// </summary>
            public ICollection Values
            {
                get
                {
                    return this.content.Values;
                }

            }

            /// <summary>
            ///  Gets the collection of keys.
            /// </summary>
            public ICollection Keys
            {
                get
                {
                    return this.content.Keys;
                }

            }

            /// <summary>
            /// Gets the number of renderers contained in the Collection
            /// </summary>
            public int Count
            {
                get
                {
                    return this.content.Count;
                }
            }

            /// <summary>
            /// Gets a Boolean value indicatiog whether the Collection is synchronized 
            /// </summary>
            public bool IsSynchronized
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Gets a object that can be used to synchronize access to the Collection
            /// </summary>
            public object SyncRoot
            {
                get
                {
                    // Returns null, so callers cannot lock on it.
                    return null;
                }
            }

            /// <summary>
            /// Returns an enumerator to iterate through the Collection
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                // Enumerates DictionaryEntry pairs of key and renderer, not renderers alone.
                return this.content.GetEnumerator();
            }
            #endregion

        }
}

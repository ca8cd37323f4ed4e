/*
 * Keeps the graphic cell renderers by string key and owns them. Each renderer added through Add or
 * the indexer is handed the collection's graphic model. Remove and Dispose dispose the renderers
 * they drop.
 */
using System;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// The renderers of the graphic cells by kind ("Image", "RichTextBox", "CheckBox", "Chart",
    /// "3DChart"); each renderer added is given the graphic model.
    /// </summary>
    public class GraphicCellRendererCollection : IDisposable
    {
        private readonly Dictionary<string, IGraphicCellRenderer> renderers = new Dictionary<string, IGraphicCellRenderer>();
        private GraphicModel model;

        public GraphicCellRendererCollection(GraphicModel model)
        {
            this.model = model;
        }

        public IGraphicCellRenderer this[string key]
        {
            get
            {
                IGraphicCellRenderer renderer;
                // A missing key gives null rather than throwing.
                return renderers.TryGetValue(key, out renderer) ? renderer : null;
            }
            set
            {
                // Setting goes through Add, so the renderer still gets the model.
                Add(key, value);
            }
        }

        public int Count
        {
            get { return renderers.Count; }
        }

        public void Add(string key, IGraphicCellRenderer renderer)
        {
            if (renderer != null)
                renderer.GraphicModel = model;
            // An existing key is overwritten, and a null renderer is stored as given.
            renderers[key] = renderer;
        }

        public bool ContainsKey(string key)
        {
            return renderers.ContainsKey(key);
        }

        public void Remove(string key)
        {
            IGraphicCellRenderer renderer;
            if (renderers.TryGetValue(key, out renderer))
            {
                renderers.Remove(key);
                // The entry is removed before it is disposed; a stored null is simply removed.
                if (renderer != null)
                    renderer.Dispose();
            }
        }

        public void Dispose()
        {
            foreach (IGraphicCellRenderer renderer in renderers.Values)
            {
                if (renderer != null)
                    renderer.Dispose();
            }
            renderers.Clear();
            // After disposal the model is dropped, so renderers added later get a null model.
            model = null;
        }
    }
}

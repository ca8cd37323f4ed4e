using System;
using System.Collections.Generic;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// The renderers of the graphic cells by kind ("Image", "RichTextBox", "CheckBox", "Chart");
    /// each renderer added is given the graphic model.
    /// </summary>
    public class GraphicCellRendererCollection : IDisposable
    {
        private readonly Dictionary<string, IGraphicCellRenderer> renderers = new Dictionary<string, IGraphicCellRenderer>();
        private GraphicModel model;

        public GraphicCellRendererCollection(GraphicModel model)
        {
            this.model = model;
        }

        /// <summary>
        /// The renderer of a kind, or null when none was added for it.
        /// </summary>
        public IGraphicCellRenderer this[string key]
        {
            get
            {
                IGraphicCellRenderer renderer;
                return renderers.TryGetValue(key, out renderer) ? renderer : null;
            }
        }

        public void Add(string key, IGraphicCellRenderer renderer)
        {
            if (renderer != null)
                renderer.GraphicModel = model;
            renderers[key] = renderer;
        }

        public void Dispose()
        {
            foreach (IGraphicCellRenderer renderer in renderers.Values)
            {
                if (renderer != null)
                    renderer.Dispose();
            }
            renderers.Clear();
            model = null;
        }
    }
}

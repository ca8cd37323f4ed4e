using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Base of the renderers of the graphic cells (pictures, text boxes, form controls): creates
    /// the control of type T shown in a <see cref="GraphicCellControl"/>, and keeps unloaded
    /// controls for reuse.
    /// </summary>
    public class GraphicCellRendererBase<T> : IGraphicCellRenderer, IDisposable
        where T : Control, new()
    {
        private GraphicCellUIElementBin<T> recycleElementsBin;

        public GraphicCellRendererBase()
        {
            // Each renderer owns its bin, and the bin is also keyed by renderer, so recycled
            // elements return only to the renderer that unloaded them.
            recycleElementsBin = new GraphicCellUIElementBin<T>();
        }

        public Control CurrentRendererElement { get; set; }

        public GraphicObject CurrentGraphicObject { get; set; }

        public bool IsEditable { get; set; }

        public GraphicModel GraphicModel { get; set; }

        /// <summary>
        /// Hands the value of the control to the model of the graphic.
        /// </summary>
        public virtual void RaiseSaveChanges()
        {
            object value = GetControlValue();
            GraphicModel.CommitValue(CurrentGraphicObject, value);
        }

        public virtual object GetControlValue()
        {
            return null;
        }

        public virtual bool ShouldTryToHandleKeyDown(GraphicCellControl control, PreviewKeyDownEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Gives the container (a new one when null) the control of the graphic.
        /// </summary>
        public GraphicCellControl PrepareUIElements(GraphicCellControl cellContainer, GraphicObject graphicObject)
        {
            if (cellContainer == null)
                cellContainer = new GraphicCellControl();
            cellContainer.Content = CreateOrRecycleElement(graphicObject);
            return cellContainer;
        }

        public void InitializeElement(GraphicCellControl cellcontainer, GraphicObject graphicObject)
        {
            CurrentGraphicObject = graphicObject;
            OnInitializeElement(cellcontainer, cellcontainer.Content as T, graphicObject);
        }

        protected virtual void OnInitializeElement(GraphicCellControl container, T element, GraphicObject graphicObject)
        {
            CurrentRendererElement = element;
        }

        private Control CreateOrRecycleElement(GraphicObject graphicObject)
        {
            if (recycleElementsBin != null)
            {
                T recycled = recycleElementsBin.Dequeue(this);
                if (recycled != null)
                {
                    WireUIElement(recycled);
                    return recycled;
                }
            }
            T element = OnCreateElement(graphicObject);
            WireUIElement(element);
            return element;
        }

        protected virtual T OnCreateElement(GraphicObject graphicObject)
        {
            return new T();
        }

        protected virtual void WireUIElement(T element)
        {
        }

        protected virtual void UnWireUIElement(T element)
        {
        }

        /// <summary>
        /// Takes the control out of the container and keeps it for reuse.
        /// </summary>
        public void UnloadUIElements(GraphicCellControl uiElement)
        {
            T element = uiElement != null ? uiElement.Content as T : null;
            if (element != null && recycleElementsBin != null)
            {
                UnWireUIElement(element);
                recycleElementsBin.Enqueue(this, element);
                uiElement.Content = null;
            }
        }

        public virtual bool HandlePointerOperations(GraphicCellControl control, GridPointerEventArgs args)
        {
            return false;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            CurrentRendererElement = null;
            CurrentGraphicObject = null;
            if (recycleElementsBin != null)
            {
                recycleElementsBin.Clear();
                recycleElementsBin = null;
            }
            GraphicModel = null;
        }
    }

    /// <summary>
    /// The controls a graphic renderer unloaded, kept weakly for reuse.
    /// </summary>
    public class GraphicCellUIElementBin<T> : Dictionary<IGraphicCellRenderer, Queue<WeakReference>>
        where T : Control
    {
        public new Queue<WeakReference> this[IGraphicCellRenderer renderer]
        {
            get
            {
                Queue<WeakReference> queue;
                if (TryGetValue(renderer, out queue))
                    return queue;
                return base[renderer] = new Queue<WeakReference>();
            }
        }

        public void Enqueue(IGraphicCellRenderer renderer, T uiElement)
        {
            this[renderer].Enqueue(new WeakReference(uiElement));
            uiElement.Visible = false;
        }

        public T Dequeue(IGraphicCellRenderer renderer)
        {
            Queue<WeakReference> queue;
            if (!TryGetValue(renderer, out queue) || queue.Count == 0)
                return null;
            T element = queue.Dequeue().Target as T;
            if (element == null)
                return null;
            element.Visible = true;
            return element;
        }
    }
}

using System;

using Windows.Foundation;
using Windows.UI.Xaml;
using System.Threading.Tasks;
using Windows.UI.Core;
using Windows.System;
using System.Collections.Generic;
using Windows.UI.Xaml.Input;
using Syncfusion.UI.Xaml.CellGrid;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// GraphicCellRenderer represents the base layer for implementing custom graphic cell.
    /// Derived classes need to override methods OnCreateElement, WireUIElement and 
    /// UnwireUIElement. Depending on the purpose you might override GetControlValue.
    /// </summary>
    /// <typeparam name="T">
    /// Type of the actual UIElement which implements IGraphicCellUIElement interface.
    /// </typeparam>
    public class GraphicCellRendererBase<T>
        : IGraphicCellRenderer, IDisposable

       where T : FrameworkElement, new()
    {
        /// <summary>
        /// To create the new instance of BodyRendererBase with initailize the RecycleElementsBin.
        /// </summary>
        public GraphicCellRendererBase()
        {
            // Each renderer owns its bin, and the bin is also keyed by renderer, so recycled
            // elements return only to the renderer that unloaded them.
            this.RecycleElementsBin = new GraphicCellUIElementBin<T>();
        }

        /// <summary>
        /// Get or set the GraphiCellControl.
        /// </summary>
        UIElement currentRendererElement;

        /// <summary>
        /// Visual representation of the current data.
        /// </summary>
        public UIElement CurrentRendererElement
        {
            get 
            {
                return this.currentRendererElement; 
            }
            set 
            {
                this.currentRendererElement = value; 
            }
        }

        /// <summary>
        /// Stores the current shape object
        /// </summary>
        public GraphicObject CurrentGraphicObject { get; set; }

        /// <summary>
        /// Gets or sets the value indicating whether the graphicObject can be edited.
        /// </summary>
        private bool isEditable;

        /// <summary>
        /// Value indicating whether the graphicObject can be edited.
        /// </summary>
        public bool IsEditable
        {
            get 
            {
                return this.isEditable; 
            }
            set 
            {
                this.isEditable = value; 
            }
        }
        
        private GraphicModel model;
        /// <summary>
        /// Gets or sets the model that contains this
        /// layer
        /// </summary>
        public GraphicModel GraphicModel
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
            }
        }

        /// <summary>
        /// To Raise the Save Changes
        /// </summary>
        public virtual void RaiseSaveChanges()
        {
            // GraphicModel must be set before this call. The value is null unless a derived class
            // overrides GetControlValue.
            object obj = GetControlValue();
            this.GraphicModel.CommitValue(this.CurrentGraphicObject, obj);
        }

        /// <summary>
        /// To Get control value
        /// </summary>
        public virtual object GetControlValue()
        {
            return null;
        }

        /// <summary>
        /// Arranges the controls of graphic cell
        /// </summary>
        /// <param name="uiElement">Instance of the graphic cell control.</param>
        /// <param name="cellRect">Rect which holds the graphic visual</param>
        public virtual void Arrange(UIElement uiElement, Rect cellRect)
        {
            uiElement.Arrange(cellRect);
        }

        /// <summary>
        /// Measures the controls of graphic cell.
        /// </summary>
        /// <param name="uiElement">Instance of graphic cell control.</param>
        /// <param name="availableSize">A <see cref="T:System.Windows.Size"/> object.</param> 
        public virtual void Measure(UIElement uiElement, Size availableSize)
        {
            uiElement.Measure(availableSize);
        }


        /// <summary>
        /// Determines whether the specified control should try to handle
        /// <see cref="E:System.Windows.UIElement.PreviewKeyDown"/> event.
        /// </summary>
        /// <param name="control">Type of GraphicCellControl.</param>
        /// <param name="e">A <see cref="T:System.Windows.Input.KeyEventArgs"/>.</param>
        /// <returns>Returns true when the specified control should handle key.</returns>
        public virtual bool ShouldTryToHandleKeyDown(GraphicCellControl control, KeyRoutedEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Prepare the UIElement for the display as a recyclable manner. this method should
        /// be called only within the OnInitializeElement of a PanelItem. 
        /// </summary>
        public GraphicCellControl PrepareUIElements(GraphicCellControl cellContainer, GraphicObject graphicObject)
        {
            // A null container gets a new GraphicCellControl. An existing one keeps its identity
            // and only has its Content replaced.
            if (cellContainer == null)
                cellContainer = new GraphicCellControl();

            cellContainer.Content = this.CreateOrRecycleElement(graphicObject);
            return cellContainer;
        }

        /// <summary>
        /// To initialize the Graphic Cell Element
        /// </summary>
        /// <param name="cellcontainer">Graphic Cell Control</param>
        /// <param name="graphicObject">GraphicObject</param>
        public void InitializeElement(GraphicCellControl cellcontainer, GraphicObject graphicObject)
        {
            // Content that is not of type T reaches OnInitializeElement as null.
            this.OnInitializeElement(cellcontainer, cellcontainer.Content as T, graphicObject);
        }

        /// <summary>
        /// When overridden by a derived, borrows the hack to cause the specified element to the
        /// edited.  
        /// </summary>
        /// <param name="container">UIElement of GraphicCell.</param>
        /// <param name="element">UIElement of type T.</param>
        /// <param name="graphicObject"></param>
        protected virtual void OnInitializeElement(GraphicCellControl container, T element, GraphicObject graphicObject)
        {
        }

        /// <summary>
        /// To creates the new element from and wired with event or recycle the UIElement
        /// from RecycleElementsBin.
        /// </summary>
        /// <param name="obj">GraphicObject object</param>
        private UIElement CreateOrRecycleElement(GraphicObject obj)
        {
            if (this.RecycleElementsBin != null)
            {
                // Only the head of the queue is tried. If that element has been collected, a new
                // one is created instead.
                T recycleElement = RecycleElementsBin.Dequeue(this);
                if (recycleElement != null)
                {
                    this.WireUIElement(recycleElement);
                    return recycleElement;
                }
            }

            // A new element is wired here, and a recycled one is wired again above; UnloadUIElements
            // unwires it before it goes into the bin.
            T element = this.OnCreateElement(obj);
            this.WireUIElement(element);
            return element;
        }

        /// <summary>
        /// Called when a new element is required to paint cell.
        /// </summary>
        protected virtual T OnCreateElement(GraphicObject obj)
        {
            // The new() constraint on T guarantees a parameterless constructor.
            return Activator.CreateInstance<T>();
        }

        /// <summary>
        /// Called when an new element created to retrieved from RecycleElementBin
        /// to paint cell has been wired with event.
        /// </summary>
        protected virtual void WireUIElement(T element)
        {
        }

        /// <summary>
        /// Called when an element is store to RecycleElementBin from 
        /// CellElementContainer.
        /// </summary>
        protected virtual void UnWireUIElement(T element)
        {
        }

        /// <summary>
        /// To Unloads the UIElement from GraphicCell.
        /// </summary>
        /// <param name="uiElement">GraphicCell's UIElement</param>
        public void UnloadUIElements(GraphicCellControl uiElement)
        {
            // Only content of type T is recycled. Other content, or a null container, is left
            // untouched.
            T element = default(T);
            if (uiElement != null)
                element = uiElement.Content as T;

            if (element != null && this.RecycleElementsBin != null)
            {
                this.UnWireUIElement(element);
                this.RecycleElementsBin.Enqueue(this, element);
                // Content is cleared after enqueueing so the element has no parent and can be
                // placed in another container.
                uiElement.Content=null;
            }
        }
        
        #region Implementers Area
        /// <summary>
        /// Recylable UI element bin which gets the unloaded content
        /// and retrives repectively.
        /// </summary>
        private GraphicCellUIElementBin<T> RecycleElementsBin;
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if(this.CurrentRendererElement!=null)
                this.CurrentRendererElement = null;
            if(this.CurrentGraphicObject!=null)
                this.CurrentGraphicObject =null;
            // Once the bin is null, CreateOrRecycleElement always creates fresh elements and
            // UnloadUIElements leaves content in place.
            if(this.RecycleElementsBin!=null)
            {
                this.RecycleElementsBin.Clear();
                this.RecycleElementsBin = null;
            }
            this.GraphicModel = null;
        }
        #endregion

        #region Pointer Operations Region
        /// <summary>
        /// Pointer down in grid, we have to check in that ranges for particular spreadsheet alone.
        /// </summary>
        /// <param name="control">Instance of grid control.</param>
        /// <param name="args">Instance of GridPointerEventArgs.</param>
        /// <returns>Value specifies level of execution of any spreadsheet commands.</returns>
        public virtual async Task<bool> HandlePointerOperations(GraphicCellControl control, GridPointerEventArgs args)
        {
            // The default reports the pointer as not handled; Task.FromResult completes
            // synchronously.
            return await Task.FromResult(false);
        }
        #endregion
    }
    /// <summary>
    /// GraphicCellUIElementBin is used to holds the GraphicCell UIElement to be reused.
    /// GraphicsPanel makes use of this for visual representation.
    /// </summary>
    /// <typeparam name="T">
    /// Type of the actual UIElement which implements IGraphicCellUIElement interface.
    /// </typeparam>
    public class GraphicCellUIElementBin<T> : Dictionary<IGraphicCellRenderer, Queue<WeakReference>>
        where T : UIElement
    {
        /// <summary>
        /// This indexer creates an empty queue for an unknown renderer, so Enqueue needs no
        /// separate check. It hides the Dictionary indexer, so a caller holding the base type gets
        /// the throwing lookup instead.
        /// </summary>
        public new Queue<WeakReference> this[IGraphicCellRenderer renderer]
        {
            get
            {
                if (base.ContainsKey(renderer))
                {
                    return base[renderer];
                }
                else
                {
                    return base[renderer] = new Queue<WeakReference>();
                }
            }
        }

        /// <summary>
        /// To Enqueue the UIElement
        /// </summary>
        /// <param name="renderer">IGraphicCellRenderer Object</param>
        /// <param name="uiElement">UIElement</param>
        public void Enqueue(IGraphicCellRenderer renderer, T uiElement)
        {
            // Entries are held weakly, so a queued element that nothing else references can be
            // collected. It stays collapsed while it waits.
            this[renderer].Enqueue(new WeakReference(uiElement));
            uiElement.Visibility=Visibility.Collapsed;
        }

        /// <summary>
        /// To Dequeue the UIElement
        /// </summary>
        /// <param name="renderer">IGraphicCellRenderer Object</param>
        public T Dequeue(IGraphicCellRenderer renderer)
        {
            if (!base.ContainsKey(renderer))
                return null;

            Queue<WeakReference> weakref = base[renderer];
            if (weakref.Count == 0)
                return null;

            // Target is null once the element has been collected; that entry is discarded and null
            // is returned.
            T element = weakref.Dequeue().Target as T;
            if (element == null)
                return null;

            // This undoes the collapse applied in Enqueue.
            element.Visibility = Visibility.Visible;
            return element;
        }
    }
}

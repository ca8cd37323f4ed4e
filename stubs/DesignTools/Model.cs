// Stand-in for the XAML designer's model API (not served): the model items that stand for the objects
// of a document, their properties and collections, and the initializer that fills a new control.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.VisualStudio.DesignTools.Extensibility.Metadata;
using Microsoft.VisualStudio.DesignTools.Extensibility.Properties;

namespace Microsoft.VisualStudio.DesignTools.Extensibility.Model
{
    /// <summary>
    /// One object of the document: its type, the editing context it belongs to and its properties.
    /// </summary>
    public class ModelItem
    {
        internal ModelItem(EditingContext context, TypeIdentifier itemType)
        {
            Context = context;
            ItemType = itemType;
            Properties = new ModelPropertyCollection(this);
        }

        public EditingContext Context { get; }

        public TypeIdentifier ItemType { get; }

        public ModelPropertyCollection Properties { get; }
    }

    /// <summary>
    /// Creates model items for new objects of a document.
    /// </summary>
    public static class ModelFactory
    {
        public static ModelItem CreateItem(EditingContext context, TypeIdentifier typeIdentifier)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));
            return new ModelItem(context, typeIdentifier ?? throw new ArgumentNullException(nameof(typeIdentifier)));
        }
    }

    /// <summary>
    /// One property of a model item: a set value, or the items of a collection property.
    /// </summary>
    public class ModelProperty
    {
        private ModelItemCollection collection;

        internal ModelProperty(ModelItem parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public ModelItem Parent { get; }

        public string Name { get; }

        /// <summary>
        /// The value last set, as given (a string is written to the markup as is).
        /// </summary>
        public object Value { get; private set; }

        public bool IsSet { get; private set; }

        public void SetValue(object value)
        {
            ModelItem item = value as ModelItem;
            if (item != null && item.Context != Parent.Context)
                throw new InvalidOperationException("The item belongs to another editing context.");
            Value = value;
            IsSet = true;
        }

        /// <summary>
        /// The items of a collection property, such as Items or Nodes.
        /// </summary>
        public ModelItemCollection Collection => collection ?? (collection = new ModelItemCollection(Parent));
    }

    /// <summary>
    /// The items of a collection property, in the order they were added.
    /// </summary>
    public class ModelItemCollection : IEnumerable<ModelItem>
    {
        private readonly ModelItem parent;
        private readonly List<ModelItem> items = new List<ModelItem>();

        internal ModelItemCollection(ModelItem parent)
        {
            this.parent = parent;
        }

        public int Count => items.Count;

        public ModelItem this[int index] => items[index];

        /// <summary>
        /// Adds an item made in the same editing context as the collection's owner.
        /// </summary>
        public void Add(ModelItem item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            if (item.Context != parent.Context)
                throw new InvalidOperationException("The item belongs to another editing context.");
            items.Add(item);
        }

        public IEnumerator<ModelItem> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// A feature provider that the designer runs once when a control is dropped on the design surface,
    /// to give the new control its starting values.
    /// </summary>
    public abstract class DefaultInitializer
    {
        public virtual void InitializeDefaults(ModelItem item)
        {
        }
    }
}

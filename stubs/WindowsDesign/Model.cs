// Stand-in for the WPF designer's model API (not served): model items that stand for the objects of a
// document, their properties and collections, editing scopes that commit or revert a set of changes as
// one undo step, and the initializer that fills a new control.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Metadata;

namespace Microsoft.Windows.Design.Model
{
    /// <summary>
    /// One object of the document: its type, the editing context it belongs to and its properties.
    /// </summary>
    public class ModelItem
    {
        internal ModelItem(EditingContext context, Type itemType, object instance)
        {
            Context = context;
            ItemType = itemType;
            Instance = instance;
            Properties = new ModelPropertyCollection(this);
        }

        public EditingContext Context { get; }

        public Type ItemType { get; }

        /// <summary>
        /// The object this item was made for, when it was added as an object.
        /// </summary>
        public object Instance { get; }

        public ModelPropertyCollection Properties { get; }

        /// <summary>
        /// Opens a scope: the changes made until it is completed form one undo step, and disposing it
        /// uncompleted reverts them.
        /// </summary>
        public ModelEditingScope BeginEdit()
        {
            return new ModelEditingScope(Context);
        }
    }

    /// <summary>
    /// Creates model items for the objects of a document.
    /// </summary>
    public static class ModelFactory
    {
        public static ModelItem CreateItem(EditingContext context, Type itemType)
        {
            if (context == null)
                throw new ArgumentNullException(nameof(context));
            return new ModelItem(context, itemType ?? throw new ArgumentNullException(nameof(itemType)), null);
        }
    }

    /// <summary>
    /// A set of changes made together: Complete keeps them, disposing without Complete reverts them.
    /// </summary>
    public class ModelEditingScope : IDisposable
    {
        private readonly EditingContext context;
        private readonly ModelEditingScope parent;
        private readonly List<Action> undo = new List<Action>();
        private bool closed;

        internal ModelEditingScope(EditingContext context)
        {
            this.context = context;
            parent = context.OpenScope;
            context.OpenScope = this;
        }

        internal static void Record(EditingContext context, Action revert)
        {
            context.OpenScope?.undo.Add(revert);
        }

        public void Complete()
        {
            if (closed)
                throw new InvalidOperationException("The scope is already closed.");
            closed = true;
            parent?.undo.AddRange(undo);
            context.OpenScope = parent;
        }

        public void Revert()
        {
            if (closed)
                return;
            closed = true;
            context.OpenScope = parent;
            for (int i = undo.Count - 1; i >= 0; i--)
                undo[i]();
        }

        public void Dispose()
        {
            Revert();
        }
    }

    /// <summary>
    /// The members of a model item, found by name or by identifier.
    /// </summary>
    public abstract class ModelMemberCollection<TItemType, TFindType> : IEnumerable<TItemType>
    {
        public abstract TItemType this[string name] { get; }

        public abstract TItemType this[TFindType identifier] { get; }

        public abstract IEnumerator<TItemType> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// The properties of one model item; a property is made the first time it is asked for.
    /// </summary>
    public class ModelPropertyCollection : ModelMemberCollection<ModelProperty, PropertyIdentifier>
    {
        private readonly ModelItem owner;
        private readonly Dictionary<string, ModelProperty> properties = new Dictionary<string, ModelProperty>();

        internal ModelPropertyCollection(ModelItem owner)
        {
            this.owner = owner;
        }

        public override ModelProperty this[string name]
        {
            get
            {
                if (!properties.TryGetValue(name, out ModelProperty property))
                {
                    property = new ModelProperty(owner, name);
                    properties.Add(name, property);
                }
                return property;
            }
        }

        public override ModelProperty this[PropertyIdentifier identifier] => this[identifier.Name];

        public override IEnumerator<ModelProperty> GetEnumerator() => properties.Values.GetEnumerator();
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

        public object Value { get; private set; }

        public bool IsSet { get; private set; }

        public void SetValue(object value)
        {
            object oldValue = Value;
            bool wasSet = IsSet;
            ModelEditingScope.Record(Parent.Context, () => { Value = oldValue; IsSet = wasSet; });
            Value = value;
            IsSet = true;
        }

        public ModelItemCollection Collection => collection ?? (collection = new ModelItemCollection(Parent));
    }

    /// <summary>
    /// The items of a collection property, in the order they were added.
    /// </summary>
    public class ModelItemCollection : IEnumerable<ModelItem>
    {
        private readonly ModelItem owner;
        private readonly List<ModelItem> items = new List<ModelItem>();

        internal ModelItemCollection(ModelItem owner)
        {
            this.owner = owner;
        }

        public int Count => items.Count;

        public ModelItem this[int index] => items[index];

        /// <summary>
        /// Adds an object (it gets a model item of its own) or a model item of the same context.
        /// </summary>
        public ModelItem Add(object value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            ModelItem item = value as ModelItem;
            if (item == null)
                item = new ModelItem(owner.Context, value.GetType(), value);
            else if (item.Context != owner.Context)
                throw new InvalidOperationException("The item belongs to another editing context.");
            items.Add(item);
            ModelEditingScope.Record(owner.Context, () => items.Remove(item));
            return item;
        }

        public IEnumerator<ModelItem> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// A feature that the designer runs once when a control is dropped, to give it its starting values.
    /// </summary>
    public abstract class DefaultInitializer : FeatureProvider
    {
        public virtual void InitializeDefaults(ModelItem item)
        {
        }
    }
}

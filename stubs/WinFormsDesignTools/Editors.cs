// Stand-in for the designer SDK's collection editors (not served): the server-side editor that decides
// how items of a collection are made and removed, the view model that the editing dialog drives, the
// factory exported under the editor's name, and the client-side type editor paired with it by that name.
// The editing dialog itself belongs to the designer and is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Composition;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;

namespace Microsoft.DotNet.DesignTools.Editors
{
    /// <summary>
    /// Edits a collection property of a designed object in the server process.
    /// </summary>
    public class CollectionEditor
    {
        private Type collectionItemType;

        public CollectionEditor(IServiceProvider serviceProvider, Type collectionType)
        {
            ServiceProvider = serviceProvider;
            CollectionType = collectionType;
        }

        public IServiceProvider ServiceProvider { get; }

        public Type CollectionType { get; }

        /// <summary>
        /// The type of the items that Add makes.
        /// </summary>
        public Type CollectionItemType => collectionItemType ??= CreateCollectionItemType();

        /// <summary>
        /// The context of the edit in progress: the edited object and property.
        /// </summary>
        public ITypeDescriptorContext Context { get; private set; }

        internal CollectionEditorViewModel BeginEdit(ITypeDescriptorContext context, object value) => BeginEditValue(context, value);

        protected virtual CollectionEditorViewModel BeginEditValue(ITypeDescriptorContext context, object value)
        {
            Context = context;
            return new CollectionEditorViewModel(this, value as IList);
        }

        /// <summary>
        /// Makes a new item; a component is made by the designer host so that it is sited.
        /// </summary>
        protected virtual object CreateInstance(Type itemType)
        {
            if (typeof(IComponent).IsAssignableFrom(itemType) && ServiceProvider?.GetService(typeof(IDesignerHost)) is IDesignerHost host)
                return host.CreateComponent(itemType);
            return Activator.CreateInstance(itemType);
        }

        /// <summary>
        /// The item type of the collection: the type of its integer indexer.
        /// </summary>
        protected virtual Type CreateCollectionItemType()
        {
            PropertyInfo indexer = CollectionType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => p.Name == "Item" && p.GetIndexParameters().Length == 1 && p.GetIndexParameters()[0].ParameterType == typeof(int));
            return indexer?.PropertyType ?? typeof(object);
        }

        /// <summary>
        /// The item types the dialog offers to add.
        /// </summary>
        protected virtual Type[] CreateNewItemTypes() => new[] { CollectionItemType };

        /// <summary>
        /// The text that names an item in the dialog's list.
        /// </summary>
        protected virtual string GetDisplayText(object value) => value == null ? string.Empty : value.ToString();

        protected virtual bool CanRemoveInstance(object value) => true;

        protected virtual bool CanSelectMultipleInstances() => true;

        internal object Create(Type itemType) => CreateInstance(itemType);

        internal Type[] NewItemTypes() => CreateNewItemTypes();

        internal string DisplayText(object value) => GetDisplayText(value);

        internal bool CanRemove(object value) => CanRemoveInstance(value);

        internal bool CanSelectMultiple() => CanSelectMultipleInstances();
    }

    /// <summary>
    /// What the editing dialog works on: a copy of the items, committed back to the collection at the
    /// end.
    /// </summary>
    public class CollectionEditorViewModel
    {
        private readonly CollectionEditor editor;
        private readonly IList collection;

        public CollectionEditorViewModel(CollectionEditor editor, IList collection)
        {
            this.editor = editor;
            this.collection = collection;
            Items = collection == null ? new List<object>() : collection.Cast<object>().ToList();
        }

        public IList<object> Items { get; }

        public bool CanSelectMultipleItems => editor.CanSelectMultiple();

        /// <summary>
        /// The item types the dialog offers to add.
        /// </summary>
        public IList<Type> NewItemTypes => editor.NewItemTypes();

        /// <summary>
        /// Adds a new item of the collection's item type, or of the type picked among NewItemTypes.
        /// </summary>
        public object AddNewItem(Type itemType = null)
        {
            object item = editor.Create(itemType ?? editor.CollectionItemType);
            Items.Add(item);
            return item;
        }

        public string GetDisplayText(object item) => editor.DisplayText(item);

        public bool RemoveItem(object item)
        {
            return editor.CanRemove(item) && Items.Remove(item);
        }

        public void Commit()
        {
            if (collection == null)
                return;
            editor.Context?.OnComponentChanging();
            collection.Clear();
            foreach (object item in Items)
                collection.Add(item);
            editor.Context?.OnComponentChanged();
        }
    }

    public abstract class CollectionEditorFactory
    {
        internal abstract CollectionEditor Create(IServiceProvider serviceProvider, Type collectionType);
    }

    public abstract class CollectionEditorFactory<TEditor> : CollectionEditorFactory where TEditor : CollectionEditor
    {
        protected abstract TEditor CreateCollectionEditor(IServiceProvider serviceProvider, Type collectionType);

        internal override CollectionEditor Create(IServiceProvider serviceProvider, Type collectionType) => CreateCollectionEditor(serviceProvider, collectionType);
    }

    /// <summary>
    /// Exports a collection editor factory under the name that the client-side editor sends.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportCollectionEditorFactoryAttribute : ExportAttribute
    {
        public ExportCollectionEditorFactoryAttribute(string name) : base(name, typeof(CollectionEditorFactory))
        {
        }
    }
}

namespace Microsoft.DotNet.DesignTools.Client.Editors
{
    using Microsoft.DotNet.DesignTools.Client.Proxies;

    /// <summary>
    /// The client-side type editor of a collection property: it opens the server-side editor exported
    /// under Name for the property being edited.
    /// </summary>
    public abstract class CollectionEditor : UITypeEditor
    {
        protected CollectionEditor(Type collectionType)
        {
            CollectionType = collectionType;
        }

        public Type CollectionType { get; }

        protected abstract string Name { get; }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        /// <summary>
        /// Opens the paired server-side editor; the designer's editing dialog then works on the view
        /// model. Without that dialog here, the collection is handed back as it was.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            DesignToolsClient client = provider?.GetService(typeof(DesignToolsClient)) as DesignToolsClient
                ?? (context?.Instance as ObjectProxy)?.Client
                ?? throw new InvalidOperationException("No designer client is connected.");
            BeginEdit(client, context, value);
            return value;
        }

        /// <summary>
        /// The view model of the server-side editor of this name, for the dialog to drive.
        /// </summary>
        public Microsoft.DotNet.DesignTools.Editors.CollectionEditorViewModel BeginEdit(DesignToolsClient client, ITypeDescriptorContext context, object value)
        {
            return client.BeginCollectionEdit(Name, CollectionType, context, value);
        }
    }
}

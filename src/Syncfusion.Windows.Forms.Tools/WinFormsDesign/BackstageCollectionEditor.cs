/*
 * Design-time collection editor that lets the designer open a collection but not change which
 * items it holds: creating an item throws, removing any item is refused, and only one item can be
 * selected at a time. The nested factory is exported under the editor's class name and builds a
 * new editor for each service provider and collection type it is given.
 */
using System;
using System.ComponentModel;
using Microsoft.DotNet.DesignTools.Editors;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class BackstageCollectionEditor : CollectionEditor
    {
        #region Constructor

        public BackstageCollectionEditor(IServiceProvider serviceProvider, Type collectionType)
            : base(serviceProvider, collectionType)
        {
        }

        #endregion

        protected override CollectionEditorViewModel BeginEditValue(ITypeDescriptorContext context, object value)
        {
            return base.BeginEditValue(context, value);
            }

        /// <summary>
        /// Throwing here makes any add request fail with InvalidOperationException instead of
        /// producing a new item.
        /// </summary>
        protected override object CreateInstance(Type itemType)
        {
            // Block adding new items.
            throw new InvalidOperationException("Add is disabled for this collection.");
        }

        /// <summary>
        /// Returning false for every value means no existing item can be removed.
        /// </summary>
        protected override bool CanRemoveInstance(object value)
        {
            return false;
        }

        protected override bool CanSelectMultipleInstances() => false;

        #region Factory
        [ExportCollectionEditorFactory(nameof(BackstageCollectionEditor))]
        class Factory : CollectionEditorFactory<BackstageCollectionEditor>
        {
            protected override BackstageCollectionEditor CreateCollectionEditor(IServiceProvider serviceProvider, Type collectionType)
                => new BackstageCollectionEditor(serviceProvider, collectionType);
        }
        #endregion
    }
}

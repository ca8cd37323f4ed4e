/*
 * Client-side CollectionEditor that passes the collection type to its base and adds only a Name
 * equal to its class name.
 */
using Microsoft.DotNet.DesignTools.Client.Editors;
using System;
namespace Syncfusion.Tools.Windows.Client
{
    public class BackstageCollectionEditor : CollectionEditor
    {
        public BackstageCollectionEditor(Type collectionType) : base(collectionType)
        {
        }

        protected override string Name => nameof(BackstageCollectionEditor);
    }
}

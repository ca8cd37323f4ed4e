/*
 * Client-side CollectionEditor that forwards the collection type to its base and reports its own
 * class name as Name.
 */
namespace Syncfusion.Tools.Windows.Client
{
    using Microsoft.DotNet.DesignTools.Client.Editors;
    using System;
    public class ColorItemCollectionEditor : CollectionEditor
    {
        public ColorItemCollectionEditor(Type collectionType) : base(collectionType)
        {
        }
        protected override string Name => "ColorItemCollectionEditor";
    }
}

/*
 * Client-side CollectionEditor that forwards the collection type to its base and reports its own
 * class name as Name.
 */
namespace Syncfusion.Tools.Windows.Client
{
    using Microsoft.DotNet.DesignTools.Client.Editors;
    public class XPToolBarCollectionEditor : CollectionEditor
    {
        public XPToolBarCollectionEditor(System.Type collectionType)
            : base(collectionType)
        {
        }
        protected override string Name => "XPToolBarCollectionEditor";
    }
}

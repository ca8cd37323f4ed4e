/*
 * Client-side CollectionEditor that hands the collection type to its base and reports its own
 * class name as Name.
 */
namespace Syncfusion.Tools.Windows.Client
{
    using Microsoft.DotNet.DesignTools.Client.Editors;
    public class ToolStripItemsEditor : CollectionEditor
    {
        public ToolStripItemsEditor(System.Type collectionType) : base(collectionType)
        {
        }
        protected override string Name => nameof(ToolStripItemsEditor);
    }
}

/*
 * Holds editor names as string constants, each value spelled the same as its identifier. Because
 * they are const, the values are copied into any assembly that references them when it compiles.
 * Changing one therefore requires rebuilding those assemblies too, or the two sides will compare
 * different strings.
 */
namespace Syncfusion.Tools.Windows.Protocol;

public class EditorNames
{
    public const string ItemCustomCollectionEditor = "ItemCustomCollectionEditor";
    public const string SelectedBarEditor = "SelectedBarEditor";
    public const string BarCollectionEditor = "BarCollectionEditor";
    public const string CustDlgEditor = "CustDlgEditor";
    public const string ButtonEditTypeEditor = "ButtonEditTypeEditor";
    public const string CalculatorCultureEditor = "CalculatorCultureEditor";
    public const string ImageExtEditor = "ImageExtEditor";
    public const string TabStyleEditor = "TabStyleEditor";
    public const string DockAbilityEditor = "DockAbilityEditor";
    /// <summary>
    /// This and the next three names share the ImageIndexEditor ending and differ only in their
    /// first word.
    /// </summary>
    public const string BarItemImageIndexEditor = "BarItemImageIndexEditor";
    public const string HighlightedImageIndexEditor = "HighlightedImageIndexEditor";
    public const string DisabledImageIndexEditor = "DisabledImageIndexEditor";
    public const string PressedImageIndexEditor = "PressedImageIndexEditor";
    public const string TreeNodeAdvCollectionEditor = "TreeNodeAdvCollectionEditor";
    public const string TreeColumnAdvCollectionEditor = "TreeColumnAdvCollectionEditor";
    public const string TreeNodeAdvBaseStylesEditor = "TreeNodeAdvBaseStylesEditor";
    /// <summary>
    /// These two lack the Editor suffix and are separate values from TreeNodeAdvCollectionEditor
    /// and TreeNodeAdvBaseStylesEditor, so string equality treats them as different.
    /// </summary>
    public const string TreeNodeAdvCollection = "TreeNodeAdvCollection";
    public const string TreeNodeAdvBaseStyles = "TreeNodeAdvBaseStyles";
    public const string NavigationDrawerItemCollectionEditor = "NavigationDrawerItemCollectionEditor";
    public const string RadialMenuCustomCollectionEditor = "RadialMenuCustomCollectionEditor";
    public const string TreeViewStateImageListUITypeEditor = "TreeViewStateImageListUITypeEditor";
    public const string TreeViewNodeStateImageListUITypeEditor = "TreeViewNodeStateImageListUITypeEditor";
    public const string CustomMultilineStringEditor = "CustomMultilineStringEditor";
}

/*
 * Holds the strings that endpoint classes return from Name, each value spelled like its
 * identifier. Because they are const, callers compile the value in, so a change must be rebuilt on
 * every side that uses it.
 */
namespace Syncfusion.Tools.Windows.Protocol;

public class EndpointNames
{
    public const string ItemCollectionEditorForm = "ItemCollectionEditorForm";
    public const string SelectedBarEditorForm = "SelectedBarEditorForm";
    public const string BarCollectionEditorForm = "BarCollectionEditorForm";
    public const string BarCustomizationDialog = "BarCustomizationDialog";
    /// <summary>
    /// This value and BarItemImageIndexEndPoint keep a capital P in EndPoint, so an ordinal
    /// comparison against an Endpoint spelling would not match.
    /// </summary>
    public const string ButtonEditTypeEditorEndPoint = "ButtonEditTypeEditorEndPoint";
    public const string CalculatorCultureEditorDialog = "CalculatorCultureEditorDialog";
    public const string SetCalculatorCultureEditor = "SetCalculatorCultureEditor";
    public const string BarItemImageIndexEndPoint = "BarItemImageIndexEndPoint";
    public const string ImageExtEditorDialog = "ImageExtEditorDialog";
    public const string TabStyleEditorDialog = "TabStyleEditorDialog";
    public const string SetTabStyleEditorDialog = "SetTabStyleEditorDialog";
    public const string TreeViewAdvEditorForm = "TreeViewAdvEditorForm";
    public const string ColumnsEditorForm = "ColumnsEditorForm";
    public const string TreeViewAdvBaseStylesEditorForm = "TreeViewAdvBaseStylesEditorForm";
    public const string NodeEditorForm = "NodeEditorForm";
    /// <summary>
    /// BaseStyleEditorForm and TreeViewAdvBaseStylesEditorForm above are distinct strings.
    /// </summary>
    public const string BaseStyleEditorForm = "BaseStyleEditorForm";
    public const string NavigationDrawerItemCollectionEditorForm = "NavigationDrawerItemCollectionEditorForm";
    public const string RadialMenuCustomCollectionEditorForm = "RadialMenuCustomCollectionEditorForm";
    public const string StateAndNodeImageList = "StateAndNodeImageList";
}

namespace Syncfusion.UI.Xaml.Grid
{
    /// <summary>
    /// Marker type for namespace-level documentation of the grid's shared types; it holds no
    /// members.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    class NamespaceDoc
    {
    }
}

namespace Syncfusion.UI.Xaml.Grid.Utility
{
    /// <summary>
    /// Marker type for namespace-level documentation; it holds no members.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    class NamespaceDoc
    {
    }
}

namespace Syncfusion.UI.Xaml.Grid.Helpers
{
    /// <summary>
    /// Marker type for namespace-level documentation; it holds no members.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    class NamespaceDoc
    {
    }
}

namespace Syncfusion.UI.Xaml.CellGrid.Input
{
    /// <summary>
    /// Marker type for namespace-level documentation of the cell grid's input handling; it
    /// holds no members.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    class NamespaceDoc
    {
    }
}

namespace Syncfusion.UI.Xaml.CellGrid.DragAndDrop
{
    /// <summary>
    /// Marker type for namespace-level documentation; it holds no members.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    class NamespaceDoc
    {
    }
}

namespace Syncfusion.UI.Xaml.CellGrid.Interactivity
{
    /// <summary>
    /// Marker type for namespace-level documentation; it holds no members.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    class NamespaceDoc
    {
    }
}

namespace Syncfusion.UI.Xaml.CellGrid.Renderers
{
    /// <summary>
    /// Marker type for namespace-level documentation; it holds no members.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    class NamespaceDoc
    {
    }
}

namespace Syncfusion.UI.Xaml.CellGrid.Utility
{
    /// <summary>
    /// Marker type for namespace-level documentation; it holds no members.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGenerated]
    class NamespaceDoc
    {
    }
}

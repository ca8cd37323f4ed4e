using Microsoft.Windows.Design.Interaction;

namespace Syncfusion.Windows.Design
{
    /// <summary>
    /// Base of the task (smart tag) features that the designer shows on the primary selection; the
    /// metadata attaches it to the tree view and to its node and item types.
    /// </summary>
    public class PrimarySelectionTaskProviderBase : PrimarySelectionAdornerProvider
    {
    }
}

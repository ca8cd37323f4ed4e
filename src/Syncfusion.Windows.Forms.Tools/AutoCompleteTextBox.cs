using System.Diagnostics.CodeAnalysis;
#if WINDOWSFORMS
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel.Design;
#endif



namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the delegate to handle AutoComplete filter event.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="args">The arguments contains the event data.</param>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Justification = "Customer asked to do this way")]
    public delegate void AutoCompleteFilterEventHandler(object sender, RetrieveFilteredItemCountEventArgs args);

    /// <summary>
    /// Represents the delegate to handle AutoComplete item selected event.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="args">The arguments contains the event data.</param>
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances", Justification = "Customer asked to do this way")]
    public delegate void AutocompleteItemSelectedEventHandler(object sender, RetriveSelectedItemAndValueEventArgs args);
}

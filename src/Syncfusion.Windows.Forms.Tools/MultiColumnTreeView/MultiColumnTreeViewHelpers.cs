namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    using System.Drawing.Design;
    using System.Windows.Forms.Design;
    using System.Windows.Forms;
    using System.ComponentModel.Design;

    /// <summary>
    ///  Represents the caller method that will handle the TreeColumnSelectedChangedEventHandler delegate
    /// </summary>
    /// <param name="sender">Source of the event</param>
    /// <param name="e">A TreeViewColumnSelectedChangedEventArgs that contains the event data</param>
    public delegate void TreeColumnSelectedChangedEventHandler(object sender, TreeViewColumnSelectedChangedEventArgs e);
}

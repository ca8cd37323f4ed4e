namespace Syncfusion.Windows.Forms.Tools
{
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Drawing.Design;
    using System.ComponentModel.Design;
    using Syncfusion.Documentation;

    /// <summary>
    /// This interface is implemented by any designer that wishes to remove less serializable 
    /// child controls from the ControlCollection of a parent control when initializing or in response
    /// to changes in the designed control.  This must be done since certain types of controls,
    /// when serialized, will cause the ControlCollection it is contained in to become
    /// 'dirtied.'  Any changes in the ControlCollection after InitializeComponent is run
    /// is marked as 'dirty' and thus important.  To avoid this, we must handle the Shown event
    /// of the form and remove these undesired controls.
    /// </summary>
    [DocumentationExclude]
    public interface IButtonEditDesigner
    {
        /// <summary>
        /// This is the actual remove method defined by the interface.
        /// </summary>
        void RemoveUnserializableChildControls();
    }
}

namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event DockContextMenu available in the class DockingManager.
    ///<summary>
    public class DockingManagerDockContextMenuCommand : ControlCommandBase<DockingManagerDockContextMenuCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event DockContextMenu available in the class DockingManager.
    ///</summary>
    public class DockingManagerDockContextMenuCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event DockContextMenu occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event DockContextMenu</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.DockContextMenuEventArgs e)
        {
            // The DockContextMenuEventArgs are ignored, so the command cannot see or adjust the
            // menu being shown. It only learns that the event was raised.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the DockContextMenuEventArgs parameter to match
            // DockContextMenu. Each attach to the same control adds one more command run per
            // raise.
            this.TargetObject.DockContextMenu += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerDockContextMenuCommandBehavior
    ///<summary>
    public class DockingManagerDockContextMenuCommandBehavior<T> :  DockingManagerDockContextMenuCommandBehavior
    {

    }
}

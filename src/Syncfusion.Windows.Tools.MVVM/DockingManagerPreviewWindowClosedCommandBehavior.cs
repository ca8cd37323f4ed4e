namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event PreviewWindowClosed available in the class DockingManager.
    ///<summary>
    public class DockingManagerPreviewWindowClosedCommand : ControlCommandBase<DockingManagerPreviewWindowClosedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event PreviewWindowClosed available in the class DockingManager.
    ///</summary>
    public class DockingManagerPreviewWindowClosedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event PreviewWindowClosed occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event PreviewWindowClosed</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.CloseEventArgs e)
        {
            // The CloseEventArgs are ignored here, so the command only hears of the coming close.
            // Nothing set on the event data in this handler affects whether the window closes.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the CloseEventArgs parameter to match PreviewWindowClosed.
            // Every attach to the same control adds one more subscription, and so one more command
            // run per raise.
            this.TargetObject.PreviewWindowClosed += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerPreviewWindowClosedCommandBehavior
    ///<summary>
    public class DockingManagerPreviewWindowClosedCommandBehavior<T> :  DockingManagerPreviewWindowClosedCommandBehavior
    {

    }
}

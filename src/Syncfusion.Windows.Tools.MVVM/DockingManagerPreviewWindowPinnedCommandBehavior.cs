namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event PreviewWindowPinned available in the class DockingManager.
    ///<summary>
    public class DockingManagerPreviewWindowPinnedCommand : ControlCommandBase<DockingManagerPreviewWindowPinnedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event PreviewWindowPinned available in the class DockingManager.
    ///</summary>
    public class DockingManagerPreviewWindowPinnedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event PreviewWindowPinned occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event PreviewWindowPinned</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.PreviewWindowPinnedEventArgs e)
        {
            // The PreviewWindowPinnedEventArgs are ignored, so the command cannot see or change
            // the pin being announced. It only learns that pinning is about to happen.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the PreviewWindowPinnedEventArgs parameter to match this
            // event. Each attach to the same control adds one more handler, and so one more
            // command run per raise.
            this.TargetObject.PreviewWindowPinned += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerPreviewWindowPinnedCommandBehavior
    ///<summary>
    public class DockingManagerPreviewWindowPinnedCommandBehavior<T> :  DockingManagerPreviewWindowPinnedCommandBehavior
    {

    }
}

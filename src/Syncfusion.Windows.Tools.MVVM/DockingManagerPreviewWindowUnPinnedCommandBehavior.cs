namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event PreviewWindowUnPinned available in the class DockingManager.
    ///<summary>
    public class DockingManagerPreviewWindowUnPinnedCommand : ControlCommandBase<DockingManagerPreviewWindowUnPinnedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event PreviewWindowUnPinned available in the class DockingManager.
    ///</summary>
    public class DockingManagerPreviewWindowUnPinnedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event PreviewWindowUnPinned occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event PreviewWindowUnPinned</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.PreviewWindowUnPinnedEventArgs e)
        {
            // The PreviewWindowUnPinnedEventArgs are ignored, so the command cannot see or change
            // the unpin being announced. It only learns that unpinning is about to happen.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the PreviewWindowUnPinnedEventArgs parameter to match this
            // event. Each attach to the same control adds one more handler, and so one more
            // command run per raise.
            this.TargetObject.PreviewWindowUnPinned += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerPreviewWindowUnPinnedCommandBehavior
    ///<summary>
    public class DockingManagerPreviewWindowUnPinnedCommandBehavior<T> :  DockingManagerPreviewWindowUnPinnedCommandBehavior
    {

    }
}

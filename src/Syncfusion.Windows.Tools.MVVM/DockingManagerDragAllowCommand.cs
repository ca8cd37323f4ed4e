namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event DragAllow available in the class DockingManager.
    ///<summary>
    public class DockingManagerDragAllowCommand : ControlCommandBase<DockingManagerDragAllowCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event DragAllow available in the class DockingManager.
    ///</summary>
    public class DockingManagerDragAllowCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event DragAllow occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event DragAllow</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.DragAllowEventArgs e)
        {
            // The DragAllowEventArgs are not read or changed here, so running the command leaves
            // the drag decision carried in them as it was.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the DragAllowEventArgs parameter to match DragAllow. Each
            // attach to the same control adds another subscription, so the command runs once more
            // per raise.
            this.TargetObject.DragAllow += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerDragAllowCommandBehavior
    ///<summary>
    public class DockingManagerDragAllowCommandBehavior<T> :  DockingManagerDragAllowCommandBehavior
    {

    }
}

namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event DockStateChanging available in the class DockingManager.
    ///<summary>
    public class DockingManagerDockStateChangingCommand : ControlCommandBase<DockingManagerDockStateChangingCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event DockStateChanging available in the class DockingManager.
    ///</summary>
    public class DockingManagerDockStateChangingCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event DockStateChanging occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event DockStateChanging</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.DockStateChangingEventArgs e)
        {
            // The DockStateChangingEventArgs are discarded, so the command cannot inspect or alter
            // the change about to happen. It only learns that a change is coming.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the DockStateChangingEventArgs parameter to match
            // DockStateChanging. Each attach to the same control adds one more command run per
            // raise.
            this.TargetObject.DockStateChanging += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerDockStateChangingCommandBehavior
    ///<summary>
    public class DockingManagerDockStateChangingCommandBehavior<T> :  DockingManagerDockStateChangingCommandBehavior
    {

    }
}

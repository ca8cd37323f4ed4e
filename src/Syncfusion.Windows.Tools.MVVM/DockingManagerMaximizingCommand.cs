namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event Maximizing available in the class DockingManager.
    ///<summary>
    public class DockingManagerMaximizingCommand : ControlCommandBase<DockingManagerMaximizingCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event Maximizing available in the class DockingManager.
    ///</summary>
    public class DockingManagerMaximizingCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event Maximizing occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event Maximizing</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.MaximizingEventArgs e)
        {
            // The MaximizingEventArgs are not read or changed here, so the command cannot affect
            // the maximize about to happen. It only learns that one is coming.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the MaximizingEventArgs parameter to match Maximizing. A
            // repeated attach to the same control repeats the command on each raise.
            this.TargetObject.Maximizing += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerMaximizingCommandBehavior
    ///<summary>
    public class DockingManagerMaximizingCommandBehavior<T> :  DockingManagerMaximizingCommandBehavior
    {

    }
}

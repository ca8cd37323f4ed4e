namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event Maximized available in the class DockingManager.
    ///<summary>
    public class DockingManagerMaximizedCommand : ControlCommandBase<DockingManagerMaximizedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event Maximized available in the class DockingManager.
    ///</summary>
    public class DockingManagerMaximizedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event Maximized occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event Maximized</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.MaximizedEventArgs e)
        {
            // The MaximizedEventArgs are not passed on, so the command runs without knowing which
            // window was maximized. It fires once per raise of Maximized.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the MaximizedEventArgs parameter so this subscription
            // compiles. A repeated attach to the same control repeats the command on each raise.
            this.TargetObject.Maximized += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerMaximizedCommandBehavior
    ///<summary>
    public class DockingManagerMaximizedCommandBehavior<T> :  DockingManagerMaximizedCommandBehavior
    {

    }
}

namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event DockStateChanged available in the class DockingManager.
    ///<summary>
    public class DockingManagerDockStateChangedCommand : ControlCommandBase<DockingManagerDockStateChangedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event DockStateChanged available in the class DockingManager.
    ///</summary>
    public class DockingManagerDockStateChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event DockStateChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event DockStateChanged</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.DockStateChangedEventArgs e)
        {
            // The DockStateChangedEventArgs are discarded, so the command learns only that a dock
            // state changed. It cannot see which window changed or what its new state is.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the DockStateChangedEventArgs parameter so this subscription
            // compiles. A repeated attach to the same control makes one change run the command
            // several times.
            this.TargetObject.DockStateChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerDockStateChangedCommandBehavior
    ///<summary>
    public class DockingManagerDockStateChangedCommandBehavior<T> :  DockingManagerDockStateChangedCommandBehavior
    {

    }
}

namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event ActiveWindowChanged available in the class DockingManager.
    ///<summary>
    public class DockingManagerActiveWindowChangedCommand : ControlCommandBase<DockingManagerActiveWindowChangedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event ActiveWindowChanged available in the class DockingManager.
    ///</summary>
    public class DockingManagerActiveWindowChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event ActiveWindowChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event ActiveWindowChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The old and new windows in the event data are discarded, so the command learns only
            // that the active window changed, not which window became active.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler signature must keep DependencyPropertyChangedEventArgs to match
            // ActiveWindowChanged. Attaching to the same control more than once makes one change
            // run the command several times.
            this.TargetObject.ActiveWindowChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerActiveWindowChangedCommandBehavior
    ///<summary>
    public class DockingManagerActiveWindowChangedCommandBehavior<T> :  DockingManagerActiveWindowChangedCommandBehavior
    {

    }
}

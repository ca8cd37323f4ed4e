namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event CanClosePropertyChanged available in the class DockingManager.
    ///<summary>
    public class DockingManagerCanClosePropertyChangedCommand : ControlCommandBase<DockingManagerCanClosePropertyChangedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event CanClosePropertyChanged available in the class DockingManager.
    ///</summary>
    public class DockingManagerCanClosePropertyChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event CanClosePropertyChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event CanClosePropertyChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The new CanClose value in the event data is not read, so the command fires on any
            // change of that property. The command must look the value up itself if it needs it.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler signature must keep DependencyPropertyChangedEventArgs to match
            // CanClosePropertyChanged. Each attach to the same control adds another subscription,
            // and so another command run per raise.
            this.TargetObject.CanClosePropertyChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerCanClosePropertyChangedCommandBehavior
    ///<summary>
    public class DockingManagerCanClosePropertyChangedCommandBehavior<T> :  DockingManagerCanClosePropertyChangedCommandBehavior
    {

    }
}

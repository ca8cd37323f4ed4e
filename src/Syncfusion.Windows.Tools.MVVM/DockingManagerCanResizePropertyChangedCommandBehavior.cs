namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event CanResizePropertyChanged available in the class DockingManager.
    ///<summary>
    public class DockingManagerCanResizePropertyChangedCommand : ControlCommandBase<DockingManagerCanResizePropertyChangedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event CanResizePropertyChanged available in the class DockingManager.
    ///</summary>
    public class DockingManagerCanResizePropertyChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event CanResizePropertyChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event CanResizePropertyChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The new CanResize value in the event data is not read, so the command fires on any
            // change of that property. The command must look the value up itself if it needs it.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler signature must keep DependencyPropertyChangedEventArgs to match
            // CanResizePropertyChanged. Each attach to the same control adds another subscription,
            // and so another command run per raise.
            this.TargetObject.CanResizePropertyChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerCanResizePropertyChangedCommandBehavior
    ///<summary>
    public class DockingManagerCanResizePropertyChangedCommandBehavior<T> :  DockingManagerCanResizePropertyChangedCommandBehavior
    {

    }
}

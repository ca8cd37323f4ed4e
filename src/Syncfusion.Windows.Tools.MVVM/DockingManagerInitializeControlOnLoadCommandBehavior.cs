namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event InitializeControlOnLoad available in the class DockingManager.
    ///<summary>
    public class DockingManagerInitializeControlOnLoadCommand : ControlCommandBase<DockingManagerInitializeControlOnLoadCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event InitializeControlOnLoad available in the class DockingManager.
    ///</summary>
    public class DockingManagerInitializeControlOnLoadCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event InitializeControlOnLoad occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event InitializeControlOnLoad</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.InitializeControlOnLoadEventArgs e)
        {
            // The InitializeControlOnLoadEventArgs are not read, so the command runs without the
            // event's data. It fires on each raise of InitializeControlOnLoad.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The subscription exists only after a target is attached, so any raise of
            // InitializeControlOnLoad before then is missed. A second attach to the same control
            // runs the command twice.
            this.TargetObject.InitializeControlOnLoad += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerInitializeControlOnLoadCommandBehavior
    ///<summary>
    public class DockingManagerInitializeControlOnLoadCommandBehavior<T> :  DockingManagerInitializeControlOnLoadCommandBehavior
    {

    }
}

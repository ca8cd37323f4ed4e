namespace Syncfusion.Windows.Tools.MVVM
{
using System;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event DockingManager_loaded available in the class DockingManager.
    ///<summary>
    public class DockingManagerDockingManager_loadedCommand : ControlCommandBase<DockingManagerDockingManager_loadedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event DockingManager_loaded available in the class DockingManager.
    ///</summary>
    public class DockingManagerDockingManager_loadedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event DockingManager_loaded occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event DockingManager_loaded</param>
        protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            // This handler takes plain EventArgs, unlike its neighbours, because that is the
            // argument type this event supplies. It carries nothing, so the command runs with no
            // event data.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The subscription is made only when a target is attached. A DockingManager_loaded
            // raised before then never reaches the command, and a second attach to the same
            // control runs it twice per raise.
            this.TargetObject.DockingManager_loaded += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerDockingManager_loadedCommandBehavior
    ///<summary>
    public class DockingManagerDockingManager_loadedCommandBehavior<T> :  DockingManagerDockingManager_loadedCommandBehavior
    {

    }
}
